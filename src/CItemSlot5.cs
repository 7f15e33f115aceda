/*
 * Handles a click on the slot that shows a GBait on the equip or use tab, an accessory on the
 * cosmetic tab, or a down skill on the skill tab. OnClick picks the room view when a MyInfoManager
 * object exists and the shop view otherwise. It acts only when the first active tab's stored name
 * is non-empty. Each helper moves the slot's shared sequence and name into the temp fields,
 * records a category code ("3" GBait, "8" accessory, "10" down skill) and sends a detail request
 * tagged for the room or shop scene. The skill tab is handled only in the room view.
 */
using UnityEngine;

public class CItemSlot5 : MonoBehaviour 
{
	void OnClick () {
	
		if (GameObject.Find("MyInfoManager")!=null)
		{
			cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
			// The equip or use tab wins over the cosmetic and skill tabs. An empty GBait name
			// stops the click there instead of trying later tabs.
			if ((MyInfo.OEquip.activeSelf) || (MyInfo.OUse.activeSelf))
			{
				if (useSelectInfo.mGBaitName!=string.Empty)
				{
					MyInfo.PopupsNoActive();
					GBaitClicked();
				}
			}
			else if (MyInfo.OCos.activeSelf)
			{
				if (cosSelectInfo.mAccessoryName!=string.Empty)
				{
					MyInfo.PopupsNoActive();
					AccesoryClicked();
				}
			}
			else if ( MyInfo.OSkill.activeSelf && skillSelectInfo.mDownSkillName!=string.Empty )
			{
				// Reached only when the skill tab is active and mDownSkillName is set, because
				// both conditions sit in the branch test.
				MyInfo.PopupsNoActive();
				DownSkillClicked();
			}
		}
		else
		{
			CMyShopManager MyShop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
			ShowMyItemDetailInfo ShowMyItem = GameObject.Find("MyShopManager").GetComponent<ShowMyItemDetailInfo>();
			// These toggles run on every shop click before the tab checks, so they apply even when
			// the slot is empty.
			GameObject.Find("UI").transform.FindChild("PanelItemList").FindChild("Panel_Package_popup2").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera").FindChild("Anchor - Center").FindChild("Window Root").FindChild("UIPanel (Clipped View)").gameObject.SetActive(true);
			if ((MyShop.OEquip.activeSelf) || (MyShop.OUse.activeSelf))
			{			
				if (useSelectInfo.mGBaitName!=string.Empty)
				{
					ShowMyItem.m_PanelPopupEq.SetActive(true);
					GBaitClickedInShop();
				}
			}
			else if ((MyShop.OCos.activeSelf) || ( SharedObject2.GetInstance().m_HairAndAccessory )) 
			{
				// Also entered when SharedObject2.m_HairAndAccessory is true, whether or not the
				// cosmetic tab object is active.
				if (cosSelectInfo.mAccessoryName!=string.Empty)
				{
					ShowMyItem.m_PanelPopupEq.SetActive(true);
					AccesoryClickedInShop();
				}
			}
		}
	}
	/// <summary>
	/// GBait details are requested by name through SendMySupplyItemDetailInfo. Unlike the accessory
	/// and skill helpers, this path does not write the SharedObject2 selection.
	/// </summary>
	void GBaitClicked()
	{
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		MyInfo.bEquipNoEquip = false;
		MyInfo.mSelectedCategory = "3";
		useSelectInfo.mTempSeq = useSelectInfo.mGBaitSeq;
		useSelectInfo.mPanelTempName = useSelectInfo.mGBaitName;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMySupplyItemDetailInfo(useSelectInfo.mPanelTempName, eScene.SCENE_MYITEM_INFO);
	}
	/// <summary>
	/// Shop variant: the code goes to m_SelectCtg, bEquipNoEquip is left alone and the request is
	/// tagged SCENE_SHOP_INFO.
	/// </summary>
	void GBaitClickedInShop()
	{
		CMyShopManager MyShop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		MyShop.m_SelectCtg = "3";
		useSelectInfo.mTempSeq = useSelectInfo.mGBaitSeq;
		useSelectInfo.mPanelTempName = useSelectInfo.mGBaitName;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMySupplyItemDetailInfo(useSelectInfo.mPanelTempName,eScene.SCENE_SHOP_INFO);
	}
	/// <summary>
	/// Stores category "8", the accessory sequence and AccessoryEnchantLv in SharedObject2, then
	/// requests details by sequence with an empty third argument for the shop scene.
	/// </summary>
	void AccesoryClickedInShop()
	{
		CMyShopManager MyShop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		MyShop.m_SelectCtg = "8";
		cosSelectInfo.mTempSeq = cosSelectInfo.mAccessorySeq;
		cosSelectInfo.mPanelTempName = cosSelectInfo.mAccessoryName;
		SharedObject2.GetInstance().SelectMyItemCtg = MyShop.m_SelectCtg;
		SharedObject2.GetInstance().SelectMyItemSeq = cosSelectInfo.mAccessorySeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = cosSelectInfo.AccessoryEnchantLv;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMyItemDetailInfo(cosSelectInfo.mTempSeq, eScene.SCENE_SHOP_INFO, string.Empty);
	}
	/// <summary>
	/// Room variant of the accessory path: it also clears bEquipNoEquip and sends
	/// SCENE_MYITEM_INFO.
	/// </summary>
	void AccesoryClicked()
	{
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		MyInfo.bEquipNoEquip = false;
		MyInfo.mSelectedCategory = "8";
		cosSelectInfo.mTempSeq =  cosSelectInfo.mAccessorySeq;
		cosSelectInfo.mPanelTempName = cosSelectInfo.mAccessoryName;
		SharedObject2.GetInstance().SelectMyItemCtg = MyInfo.mSelectedCategory;
		SharedObject2.GetInstance().SelectMyItemSeq = cosSelectInfo.mAccessorySeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = cosSelectInfo.AccessoryEnchantLv;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMyItemDetailInfo(cosSelectInfo.mTempSeq, eScene.SCENE_MYITEM_INFO, string.Empty);
	}
	/// <summary>
	/// Uses the down skill's sequence, name and DownEnchantLv under category "10". Otherwise it
	/// follows the accessory room path.
	/// </summary>
	void DownSkillClicked()
	{
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		MyInfo.bEquipNoEquip = false;
		MyInfo.mSelectedCategory = "10";
		skillSelectInfo.mTempSeq = skillSelectInfo.mDownSkillSeq;
		skillSelectInfo.mPanelTempName = skillSelectInfo.mDownSkillName;
		SharedObject2.GetInstance().SelectMyItemCtg = MyInfo.mSelectedCategory;
		SharedObject2.GetInstance().SelectMyItemSeq = skillSelectInfo.mDownSkillSeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = skillSelectInfo.DownEnchantLv;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMyItemDetailInfo(skillSelectInfo.mTempSeq, eScene.SCENE_MYITEM_INFO, string.Empty);
	}
}
