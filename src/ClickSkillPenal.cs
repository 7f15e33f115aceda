/*
 * Maps the clicked object's name to a skill key ("Jerk" to "up", "Lratk" to "lar", "pumping" to
 * "down") and requests that skill's enchant info. Any other name sends nothing.
 */
using UnityEngine;

public class ClickSkillPenal : MonoBehaviour {



	void OnClick()
	{
		PacketSender packetSender = GameObject.Find ( "SceneManager" ).transform.Find ( "PacketSender" ).GetComponent<PacketSender>();
		
		switch( this.name )
		{
		case "Jerk":
			packetSender.SendSkillEnchantInfo ( "up" , eScene.SCENE_MYROOM_SKILL_ENCHANT ) ;
			break ;
		case "Lratk":
			packetSender.SendSkillEnchantInfo ( "lar" , eScene.SCENE_MYROOM_SKILL_ENCHANT ) ;
			break ;
		case "pumping":
			packetSender.SendSkillEnchantInfo ( "down" , eScene.SCENE_MYROOM_SKILL_ENCHANT ) ;
			break ;
		
		default :
			break ;
		}
	}
}
