/*
 * Handles a tap on one equipment or supply slot in the my-room screen. It records the tapped item
 * as the current selection in the SharedObject2 singleton and sets a category string on
 * cMyRoomPanel. It then asks the server for that item's details through PacketSender. The slot
 * name decides the category code and how the request is keyed. Equipment slots (item type 1) send
 * the sequence number, and supply slots (item type 2) send the item name. The three public fields
 * must hold the slot's values before a click arrives.
 */
using UnityEngine;
using System.Collections;

public class ClickMyEquipItemDetail : MonoBehaviour {

	public string m_SlotName = "";
	public string m_ItemSeqNum = "";
	public string m_ItemName = "";
	
	private void 
	OnClick(){
		Debug.Log ( "+++++++++ ClickMyEquipItemDetail.OnClick() +++++++++" );
		Debug.Log ( "+++ m_SlotName:" + m_SlotName );
		Debug.Log ( "+++ m_ItemName:" + m_ItemName );
		Debug.Log ( "+++ m_ItemSeqNum:" + m_ItemSeqNum );
		
		// GameObject.Find returns null when no active object has that name, so a missing
		// SceneManager or PacketSender makes this line throw before any state changes.
		PacketSender packetSender = GameObject.Find ( "SceneManager" ).transform.Find ( "PacketSender" ).GetComponent<PacketSender>();
		
		cMyRoomPanel myRoomPanel = GameObject.Find ( "MyInfoManager" ).GetComponent<cMyRoomPanel>();
		
		Hashtable koreaHashTable = CConvertKorean.KoreaHashTable;
		
		// Cleared before the switch, so even an unrecognised slot name resets this flag, although
		// no request is sent for it.
		myRoomPanel.bEquipNoEquip = false;
		
		// 港裹拌 鸥涝俊 蝶弗 窃荐 龋免. - 按眉利栏肺 绊辫啊瘤
		switch ( m_SlotName ){
		// Equipment slots map to category codes "0" and "4" to "8". For example, tapping "Upper"
		// sets category "6", type 1, and sends m_ItemSeqNum in the request.
		case "Rod":
			myRoomPanel.mSelectedCategory = "0";
			SharedObject2.GetInstance().m_SelectMyItemType = 1; // 纳捞隔
			SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			SharedObject2.GetInstance().SelectItemSeq = m_ItemSeqNum;
			
			packetSender.SendMyItemDetailInfo ( m_ItemSeqNum, eScene.SCENE_MYITEM_INFO, "" );
			break;
		case "Float":
			myRoomPanel.mSelectedCategory = "4";
			SharedObject2.GetInstance().m_SelectMyItemType = 1; // 纳捞隔
			SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			SharedObject2.GetInstance().SelectItemSeq = m_ItemSeqNum;
			
			packetSender.SendMyItemDetailInfo ( m_ItemSeqNum, eScene.SCENE_MYITEM_INFO, "" );
			break;
		case "Hair":
			myRoomPanel.mSelectedCategory = "5";
			SharedObject2.GetInstance().m_SelectMyItemType = 1; // 纳捞隔
			SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			SharedObject2.GetInstance().SelectItemSeq = m_ItemSeqNum;
			
			packetSender.SendMyItemDetailInfo ( m_ItemSeqNum, eScene.SCENE_MYITEM_INFO, "" );
			break;
		case "Upper":
			myRoomPanel.mSelectedCategory = "6";
			SharedObject2.GetInstance().m_SelectMyItemType = 1; // 纳捞隔
			SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			SharedObject2.GetInstance().SelectItemSeq = m_ItemSeqNum;
			
			packetSender.SendMyItemDetailInfo ( m_ItemSeqNum, eScene.SCENE_MYITEM_INFO, "" );
			break;
		case "Pants":
			myRoomPanel.mSelectedCategory = "7";
			SharedObject2.GetInstance().m_SelectMyItemType = 1; // 纳捞隔
			SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			SharedObject2.GetInstance().SelectItemSeq = m_ItemSeqNum;
			
			packetSender.SendMyItemDetailInfo ( m_ItemSeqNum, eScene.SCENE_MYITEM_INFO, "" );
			break;
		case "Acc":
			myRoomPanel.mSelectedCategory = "8";
			SharedObject2.GetInstance().m_SelectMyItemType = 1; // 纳捞隔
			SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			SharedObject2.GetInstance().SelectItemSeq = m_ItemSeqNum;
			
			packetSender.SendMyItemDetailInfo ( m_ItemSeqNum, eScene.SCENE_MYITEM_INFO, "" );
			break;
			
		// Supply slots use codes "1" to "3" and type 2. They do not touch SelectItemSeq, which
		// keeps whatever the last equipment tap stored, and they key the request by m_ItemName.
		case "FishingGut":
			myRoomPanel.mSelectedCategory = "1";
			SharedObject2.GetInstance().m_SelectMyItemType = 2; // 家葛前
			SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			
			packetSender.SendMySupplyItemDetailInfo ( m_ItemName, eScene.SCENE_MYITEM_INFO );
			break;
		case "Bait":
			myRoomPanel.mSelectedCategory = "2";
			SharedObject2.GetInstance().m_SelectMyItemType = 2; // 家葛前
			SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			
			packetSender.SendMySupplyItemDetailInfo ( m_ItemName, eScene.SCENE_MYITEM_INFO );
			break;
		case "GBait":
			myRoomPanel.mSelectedCategory = "3";
			SharedObject2.GetInstance().m_SelectMyItemType = 2; // 家葛前
			SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			
			packetSender.SendMySupplyItemDetailInfo ( m_ItemName, eScene.SCENE_MYITEM_INFO );
			break;
		}
	}
	
	
}
