/*
 * Handles a click on the slot that shows a bait on the equip or use tab, pants on the cosmetic
 * tab, or a side skill on the skill tab. OnClick chooses the room view when a MyInfoManager object
 * exists and the shop view otherwise. It finds the first active tab and does nothing when that
 * tab's stored name is empty. Each helper copies the slot's shared sequence and name into the temp
 * fields, records a category code ("2" bait, "7" pants, "11" side skill) and sends a detail
 * request for the room or shop scene. The skill tab has no shop branch.
 */
using UnityEngine;

public class CItemSlot4 : MonoBehaviour 
{
	void OnClick () {
	
		if (GameObject.Find("MyInfoManager")!=null)
		{
			cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
			// Tabs are tested in order, and an empty name in the first active tab ends the click
			// without trying later tabs.
			if ((MyInfo.OEquip.activeSelf) || (MyInfo.OUse.activeSelf))
			{
				if (useSelectInfo.mBaitName!=string.Empty)
				{
					MyInfo.PopupsNoActive();
					BaitClicked();
				}
			}
			else if (MyInfo.OCos.activeSelf)
			{
				if (cosSelectInfo.mPantsName!=string.Empty)
				{
					MyInfo.PopupsNoActive();
					PantsClicked();
				}
			}
			else if ( MyInfo.OSkill.activeSelf && skillSelectInfo.mSideSkillName!=string.Empty )
			{
				// Reached only when the skill tab is active and mSideSkillName is set. With an
				// empty name the click does nothing.
				MyInfo.PopupsNoActive();
				SideSkillClicked();
			}
		}
		else
		{
			CMyShopManager MyShop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
			ShowMyItemDetailInfo ShowMyItem = GameObject.Find("MyShopManager").GetComponent<ShowMyItemDetailInfo>();
			// The package popup is hidden and the clipped view is shown on every shop click,
			// before the tab and name checks run.
			GameObject.Find("UI").transform.FindChild("PanelItemList").FindChild("Panel_Package_popup2").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera").FindChild("Anchor - Center").FindChild("Window Root").FindChild("UIPanel (Clipped View)").gameObject.SetActive(true);
			if ((MyShop.OEquip.activeSelf) || (MyShop.OUse.activeSelf))
			{			
				if (useSelectInfo.mBaitName!=string.Empty)
				{
					ShowMyItem.m_PanelPopupEq.SetActive(true);
					BaitClickedInShop();
				}
			}
			else if ((MyShop.OCos.activeSelf) || ( SharedObject2.GetInstance().m_HairAndAccessory )) 
			{
				// The shared m_HairAndAccessory flag also routes here, even if the cosmetic tab
				// object is inactive.
				if (cosSelectInfo.mPantsName!=string.Empty)
				{
					ShowMyItem.m_PanelPopupEq.SetActive(true);
					PantsClickedInShop();
				}
			}
		}
	}

	/// <summary>
	/// Bait is requested by name through SendMySupplyItemDetailInfo, and the SharedObject2
	/// selection fields are not written on this path.
	/// </summary>
	void BaitClicked()
	{
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		MyInfo.bEquipNoEquip = false;
		MyInfo.mSelectedCategory = "2";
		useSelectInfo.mTempSeq = useSelectInfo.mBaitSeq;
		useSelectInfo.mPanelTempName = useSelectInfo.mBaitName;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMySupplyItemDetailInfo(useSelectInfo.mPanelTempName, eScene.SCENE_MYITEM_INFO);
	}
	/// <summary>
	/// Shop version of the bait path: stores the code on m_SelectCtg instead of the room panel and
	/// leaves bEquipNoEquip alone.
	/// </summary>
	void BaitClickedInShop()
	{
		CMyShopManager MyShop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		MyShop.m_SelectCtg = "2";
		useSelectInfo.mTempSeq = useSelectInfo.mBaitSeq;
		useSelectInfo.mPanelTempName = useSelectInfo.mBaitName;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMySupplyItemDetailInfo(useSelectInfo.mPanelTempName,eScene.SCENE_SHOP_INFO);
	}
	/// <summary>
	/// Writes the category, sequence and enchant level into SharedObject2 before requesting details
	/// by sequence with an empty third argument, tagged SCENE_SHOP_INFO.
	/// </summary>
	void PantsClickedInShop()
	{
		CMyShopManager MyShop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		MyShop.m_SelectCtg = "7";
		cosSelectInfo.mTempSeq = cosSelectInfo.mPantsSeq;
		cosSelectInfo.mPanelTempName = cosSelectInfo.mPantsName;
		SharedObject2.GetInstance().SelectMyItemCtg = MyShop.m_SelectCtg;
		SharedObject2.GetInstance().SelectMyItemSeq = cosSelectInfo.mPantsSeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = cosSelectInfo.PantsEnchantLv;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMyItemDetailInfo(cosSelectInfo.mTempSeq, eScene.SCENE_SHOP_INFO, string.Empty);
	}
	/// <summary>
	/// Room version of the pants path: it also clears bEquipNoEquip and tags the request
	/// SCENE_MYITEM_INFO.
	/// </summary>
	void PantsClicked()
	{
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		MyInfo.bEquipNoEquip = false;
		MyInfo.mSelectedCategory = "7";
		cosSelectInfo.mTempSeq =  cosSelectInfo.mPantsSeq;
		cosSelectInfo.mPanelTempName = cosSelectInfo.mPantsName;
		SharedObject2.GetInstance().SelectMyItemCtg = MyInfo.mSelectedCategory;
		SharedObject2.GetInstance().SelectMyItemSeq = cosSelectInfo.mPantsSeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = cosSelectInfo.PantsEnchantLv;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMyItemDetailInfo(cosSelectInfo.mTempSeq, eScene.SCENE_MYITEM_INFO, string.Empty);
	}
	/// <summary>
	/// Uses the side skill's sequence, name and SideEnchantLv under category "11". Otherwise it
	/// follows the same steps as the pants path.
	/// </summary>
	void SideSkillClicked()
	{
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		MyInfo.bEquipNoEquip = false;
		MyInfo.mSelectedCategory = "11";
		skillSelectInfo.mTempSeq = skillSelectInfo.mSideSkillSeq;
		skillSelectInfo.mPanelTempName = skillSelectInfo.mSideSkillName;
		SharedObject2.GetInstance().SelectMyItemCtg = MyInfo.mSelectedCategory;
		SharedObject2.GetInstance().SelectMyItemSeq = skillSelectInfo.mSideSkillSeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = skillSelectInfo.SideEnchantLv;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMyItemDetailInfo(skillSelectInfo.mTempSeq, eScene.SCENE_MYITEM_INFO, string.Empty);
	}
}
