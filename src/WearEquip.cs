/*
 * On click, sends an equip or unequip packet for the item selected in SharedObject2, using the
 * supply variant when no item seq is given. m_SelectMyItemType chooses the seq: 1 passes
 * SelectItemSeq and 2 passes an empty string. Any other value sends nothing.
 */
using UnityEngine;

public class WearEquip : MonoBehaviour 
{
	int m_UnEquipIndex = -1 ;
	void OnClick()
	{
		cMyRoomPanel myinfo = GameObject.Find( "MyInfoManager" ).GetComponent<cMyRoomPanel>();
		Debug.Log( "SharedObject2.GetInstance().m_SelectMyItemType = " + SharedObject2.GetInstance().m_SelectMyItemType );
		switch( SharedObject2.GetInstance().m_SelectMyItemType )
		{
			case 1://장착
				SendEquipNoEquip( SharedObject2.GetInstance().SelectItemSeq ) ;
	            break;
			case 2://보급품
				SendEquipNoEquip( string.Empty ) ;
	            break;
		}
	}

	//구조적 분리
	void SendEquipNoEquip( string aSeq)
	{
		// bEquipNoEquip decides the direction: true sends equip and false sends unequip.
		// MyInfoManager and SceneManager/PacketSender must exist, or the lookups throw
		// NullReferenceException.
		cMyRoomPanel myroom = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		if( myroom.bEquipNoEquip )
		{
			Debug.Log(" Equip Send");
			PacketSender lPacketSender =  GameObject.Find( "SceneManager" ).transform.Find( "PacketSender" ).GetComponent<PacketSender>();
			// A null or empty seq means a supply item, which is sent by m_SelectMyITemID instead
			// of by seq.
			if (aSeq == null || aSeq == string.Empty)
			{
				lPacketSender.SendSupplyEquipInfo( SharedObject2.GetInstance().m_SelectMyITemID, eScene.SCENE_MY_ROOM_INFO );
			}
			else
			{
				lPacketSender.SendEquipInfo( aSeq, eScene.SCENE_MY_ROOM_INFO );

				// Enchant3 메시지 숨김
				GameObject tutorial = GameObject.Find("Tutorial");
				// The Tutorial object may be absent; Enchant3 is hidden only when both it and that
				// child are found.
				Transform enchant3 = tutorial != null ? tutorial.transform.FindChild("Camera/Anchor/Item_Enchant/Enchant3") : null;
				if (enchant3!=null)
				{
					enchant3.gameObject.SetActive(false);
				}
			}
			
			//장착함수 보냄!!
		}
		else
		{
			Debug.Log(" No Equip");
			PacketSender lPacketSender =  GameObject.Find( "SceneManager" ).transform.Find( "PacketSender" ).GetComponent<PacketSender>();
			if (aSeq == null || aSeq == string.Empty)
			{
				 // Before a supply unequip is sent, both chum ID fields are cleared.
				 SharedObject2.GetInstance ().g_BeforChumID = string.Empty;
				
				 SharedObject2.GetInstance ().g_CurrChumID = string.Empty;
				
				lPacketSender.SendSupplyUnEquipInfo( SharedObject2.GetInstance().m_SelectMyITemID, eScene.SCENE_MY_ROOM_INFO );
			}
			else
			{
				lPacketSender.SendUnEquipInfo( aSeq, eScene.SCENE_MY_ROOM_INFO );
			}
			
			//해제함수 보냄!!
		}
	}
}
