using UnityEngine;

// 내 정보 아이템 칸을 누르면 그 아이템의 상세 정보를 요청한다 (ClickMyEquipItemDetail 과 같은 방식)
public class CMyItemPanelSelect : MonoBehaviour
{
	void OnClick()
	{
		CPrefabInfo info = GetComponent<CPrefabInfo>();
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// 종류가 없으면 시리얼이 있는 것을 장비로 본다
		bool equip = info.m_ItemType == 1 || (info.m_ItemType == 0 && !string.IsNullOrEmpty(info.mSeq));

		// 인벤토리 칸은 장착하지 않은 아이템: 장착/판매를 보이고, 상세 정보는 칸의 종류로 연다 (CItemSlot1-5 와 같이)
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		MyInfo.bEquipNoEquip = true;
		MyInfo.mSelectedCategory = info.mCategory;
		SharedObject2.GetInstance().SelectMyItemCtg = info.mCategory;
		SharedObject2.GetInstance().SelectMyItemSeq = info.mSeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = info.EnchantLv;

		SharedObject2.GetInstance().m_SelectMyITemID = info.mID;
		if (equip)
		{
			SharedObject2.GetInstance().m_SelectMyItemType = 1; // 장비
			SharedObject2.GetInstance().SelectItemSeq = info.mSeq;
			packetSender.SendMyItemDetailInfo(info.mSeq, eScene.SCENE_MYITEM_INFO, "");
		}
		else
		{
			SharedObject2.GetInstance().m_SelectMyItemType = 2; // 소모품
			packetSender.SendMySupplyItemDetailInfo(info.mID, eScene.SCENE_MYITEM_INFO);
		}
	}
}
