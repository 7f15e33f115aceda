/*
 * Requests skill info, then enchant info for the "up" skill by default. During the skill enchant
 * tutorial it also hides step Enchant1.
 */
using UnityEngine;

public class ClickSkillInfo : MonoBehaviour {



	void OnClick()
	{
		PacketSender packetSender = GameObject.Find ( "SceneManager" ).transform.Find ( "PacketSender" ).GetComponent<PacketSender>();
		
		packetSender.SendSkillInfo( ) ;
		
		packetSender.SendSkillEnchantInfo ( "up" , eScene.SCENE_MYROOM_SKILL_ENCHANT ) ;
		
		// 蝶肺款 府胶 功旅老 锭
		if( SharedObject2.GetInstance().g_MyRoomSkillEnchantTutorial )
		{
			GameObject.Find("Tutorial").transform.FindChild ( "Camera/Anchor/Skill_Enchant/Enchant1" ).gameObject.SetActive ( false ) ;
		}
	}
	
	
	
	
}
