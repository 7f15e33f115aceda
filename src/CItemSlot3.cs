/*
 * Handles a click on the float slot, which responds only on the equip or use tab. In the room
 * view, when MyInfoManager exists, it clears popups and calls FloatClicked. Otherwise it resets
 * the shop's item panels and calls FloatClickedInShop. Both helpers store category "4" and the
 * float's sequence, name and enchant level in the shared selection fields, then request item
 * details by sequence for the matching scene.
 */
using UnityEngine;

public class CItemSlot3 : MonoBehaviour {

	void OnClick () 
	{
		if (GameObject.Find("MyInfoManager")!=null)
		{
			cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
			// There is no cosmetic or skill branch here, so clicks made while those tabs are
			// active do nothing.
			if ((MyInfo.OEquip.activeSelf) || (MyInfo.OUse.activeSelf))
			{
				if (equipSelectInfo.mFloatName!=string.Empty)
				{
					MyInfo.PopupsNoActive();
					FloatClicked();
				}		
			}
		}
		else
		{
			CMyShopManager MyShop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
			ShowMyItemDetailInfo ShowMyItem = GameObject.Find("MyShopManager").GetComponent<ShowMyItemDetailInfo>();
			// These panel toggles run before the tab check, so they happen even when the click
			// does nothing else.
			GameObject.Find("UI").transform.FindChild("PanelItemList").FindChild("Panel_Package_popup2").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera").FindChild("Anchor - Center").FindChild("Window Root").FindChild("UIPanel (Clipped View)").gameObject.SetActive(true);
			if ((MyShop.OEquip.activeSelf) || (MyShop.OUse.activeSelf))
			{			
				if (equipSelectInfo.mFloatName!=string.Empty)
				{
					ShowMyItem.m_PanelPopupEq.SetActive(true);
					FloatClickedInShop();
				}
			}
		}
	}
	/// <summary>
	/// Unlike the other use-tab slots, the float is requested by sequence through
	/// SendMyItemDetailInfo rather than by name, and it also fills the SharedObject2 selection.
	/// </summary>
	void FloatClicked()
	{
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		MyInfo.bEquipNoEquip = false;
		MyInfo.mSelectedCategory = "4";
		equipSelectInfo.mTempSeq = equipSelectInfo.mFloatSeq;
		equipSelectInfo.mPanelTempName = equipSelectInfo.mFloatName;
		SharedObject2.GetInstance().SelectMyItemCtg = MyInfo.mSelectedCategory;
		SharedObject2.GetInstance().SelectMyItemSeq = equipSelectInfo.mFloatSeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = equipSelectInfo.FloatEnchantLv;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMyItemDetailInfo(equipSelectInfo.mTempSeq, eScene.SCENE_MYITEM_INFO, string.Empty);
	}
	void FloatClickedInShop()
	{
		CMyShopManager MyShop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		MyShop.m_SelectCtg = "4";
		equipSelectInfo.mTempSeq = equipSelectInfo.mFloatSeq;
		equipSelectInfo.mPanelTempName = equipSelectInfo.mFloatName;
		SharedObject2.GetInstance().SelectMyItemCtg = MyShop.m_SelectCtg;
		SharedObject2.GetInstance().SelectMyItemSeq = equipSelectInfo.mFloatSeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = equipSelectInfo.FloatEnchantLv;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMyItemDetailInfo(equipSelectInfo.mTempSeq, eScene.SCENE_SHOP_INFO, string.Empty);
	}
}
