/*
 * Records which of the player's own items was clicked and requests its details for the shop
 * screen. Equipment and costume slots are looked up by sequence number and also store it in
 * SelectItemSeq. Supply slots (line, bait, GBait) are looked up by item name only and leave
 * SelectItemSeq unchanged. A slot name matching no case still stores g_ClickPeanlName, but sends
 * no request.
 */
using UnityEngine;

public class ClickMyItemInShop : MonoBehaviour {
   
	public string m_SlotName;
	public string m_ItemSeqNum;
	public string m_ItemName;
	

	void OnClick()
	{
		PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// The slot name is stored before the switch, so it is saved even when no case matches.
		SharedObject2.GetInstance().g_ClickPeanlName = m_SlotName;
		
		Debug.Log("SharedObject2.GetInstance().g_ClickPeanlName = " + SharedObject2.GetInstance().g_ClickPeanlName);
        switch(m_SlotName)
		{
			case "Rod":
			  SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			  SharedObject2.GetInstance().SelectItemSeq = m_ItemSeqNum;
			  ps.SendMyItemDetailInfo(m_ItemSeqNum, eScene.SCENE_SHOP_INFO, string.Empty);
			break;
			
			case "Float":
			  SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			  SharedObject2.GetInstance().SelectItemSeq = m_ItemSeqNum;
			  ps.SendMyItemDetailInfo(m_ItemSeqNum, eScene.SCENE_SHOP_INFO, string.Empty);
			break;
			
			case "Hair":
			  SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			  SharedObject2.GetInstance().SelectItemSeq = m_ItemSeqNum;
			  ps.SendMyItemDetailInfo(m_ItemSeqNum, eScene.SCENE_SHOP_INFO, string.Empty);
			break;
			
			case "Upper":
			  SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			  SharedObject2.GetInstance().SelectItemSeq = m_ItemSeqNum;
			  ps.SendMyItemDetailInfo(m_ItemSeqNum, eScene.SCENE_SHOP_INFO, string.Empty);
			break;
			
			case "Pants":
			  SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			  SharedObject2.GetInstance().SelectItemSeq = m_ItemSeqNum;
			  ps.SendMyItemDetailInfo(m_ItemSeqNum, eScene.SCENE_SHOP_INFO, string.Empty);
			break;
			
			case "Acc":
			  SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			  SharedObject2.GetInstance().SelectItemSeq = m_ItemSeqNum;
			  ps.SendMyItemDetailInfo(m_ItemSeqNum, eScene.SCENE_SHOP_INFO, string.Empty);
			break;
			
			// Supply items send the item name, not the sequence number, and SelectItemSeq keeps
			// its previous value.
			case "FishingGut":
			  SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			  ps.SendMySupplyItemDetailInfo(m_ItemName, eScene.SCENE_SHOP_INFO);
			break;
			
			case "Bait":
			  SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			  ps.SendMySupplyItemDetailInfo(m_ItemName, eScene.SCENE_SHOP_INFO);
			break;
			
			case "GBait":
			  SharedObject2.GetInstance().m_SelectMyITemID = m_ItemName;
			  ps.SendMySupplyItemDetailInfo(m_ItemName, eScene.SCENE_SHOP_INFO);
			break;
			
			
		}
		
	}
}
