/*
 * On click, sends an in-game unequip request for the selected item: category "8" is sent by
 * sequence number, any other category as a supply item by ID.
 */
using UnityEngine;

public class ClickIngameUnWear : MonoBehaviour
{
	void OnClick( )
	{
		
		PacketSender packetsender = GameObject.Find( "SceneManager" ).transform.Find("PacketSender").GetComponent<PacketSender>( );
		
		if( SharedObject2.GetInstance( ).SelectItemCtg == "8" )
		{
			packetsender.SendUnEquipInfo( SharedObject2.GetInstance( ).SelectItemSeq, eScene.SCENE_IN_GAME );
		}
		else
		{
			// The supply path clears both chum IDs before sending and sets m_GBaitUnWear
			// afterward.
			SharedObject2.GetInstance().g_BeforChumID = string.Empty;
			SharedObject2.GetInstance().g_CurrChumID = string.Empty;
			
			packetsender.SendSupplyUnEquipInfo( SharedObject2.GetInstance( ).SelectItemID, eScene.SCENE_IN_GAME );
			SharedObject2.GetInstance().m_GBaitUnWear = true;
		}	
	}
}
