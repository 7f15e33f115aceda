/*
 * Sells the currently selected item on click. It first resets the grade frame sprite of the icon
 * slot that matches the room panel's selected category and calls
 * CCharacterStatusInfo.InitRevisionPenal. It then sends an equip sell by sequence or a supply sell
 * by item ID, depending on the item type stored in SharedObject2.
 */
using UnityEngine;
using System.Collections.Generic;

public class CMyInfoSellItem : MonoBehaviour 
{
	private static Dictionary<string, int> ki;
	
	void OnClick () 
	{		
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		InitItemIconSlot();
		//캐릭터 스테이터스의 수치보정 페널을 초기화 해준다.
		CCharacterStatusInfo.InitRevisionPenal();

		// Item types other than equip and supply send nothing, but the icon reset above has
		// already run by this point.
		switch (SharedObject2.GetInstance().m_SelectMyItemType)
		{
			case (int)eItemType.eIT_Equip:
			{
				packetSender.SendSellMyItem(SharedObject2.GetInstance().SelectItemSeq);
				break;
			}
	
			case (int)eItemType.eIT_Supply:	
			{  				
				packetSender.SendSupplyItemSell( SharedObject2.GetInstance().m_SelectMyITemID );
				break;	
			}	
			
			default:
				break;
			
		}
	}
	void InitItemIconSlot()
	{
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();

		// Codes five apart share a frame: "0" and "5" reset m_IconGrade1, "1" and "6"
		// m_IconGrade2, "2" and "7" m_IconGrade4, and "3" and "8" m_IconGrade5. Code "4" alone
		// resets m_IconGrade3. Any other code, such as the skill codes "9" to "11", changes
		// nothing.
		switch (MyInfo.mSelectedCategory)
		{
			case "0":
			{
				MyInfo.m_IconGrade1.GetComponent<UISprite>().spriteName = "itembox_normal";
				break;
			}
			
			case "1":
			{
				MyInfo.m_IconGrade2.GetComponent<UISprite>().spriteName = "itembox_normal";
				break;
			}
			
			case "2":
			{
				MyInfo.m_IconGrade4.GetComponent<UISprite>().spriteName = "itembox_normal";
				break;
			}
			
			case "3":
			{
				MyInfo.m_IconGrade5.GetComponent<UISprite>().spriteName = "itembox_normal";
				break;
			}
			
			case "4":
			{
				MyInfo.m_IconGrade3.GetComponent<UISprite>().spriteName = "itembox_normal";
				break;
			}
			
			case "5":
			{
				MyInfo.m_IconGrade1.GetComponent<UISprite>().spriteName = "itembox_normal";
				break;
			}
			
			case "6":
			{
				MyInfo.m_IconGrade2.GetComponent<UISprite>().spriteName = "itembox_normal";
				break;
			}
			
			case "7":
			{
				MyInfo.m_IconGrade4.GetComponent<UISprite>().spriteName = "itembox_normal";
				break;
			}
			
			case "8":
			{
				MyInfo.m_IconGrade5.GetComponent<UISprite>().spriteName = "itembox_normal";
				break;
			}
		}
	}
}
