/*
 * Handles a click on the rod or hair slot and requests that item's details. OnClick takes the room
 * path when a MyInfoManager object exists and the shop path otherwise. It then checks which tab is
 * active and proceeds only when a rod ID or hair name is set. Each click helper writes the
 * category, sequence number and enchant level to the static select-info classes and SharedObject2,
 * then calls SendMyItemDetailInfo on PacketSender with the room or shop scene value.
 */
using UnityEngine;

public class CItemSlot1 : MonoBehaviour
{

    private void OnClick()
    {
        // Without a MyInfoManager object, the code expects MyShopManager and UI objects to exist,
        // since those lookups are not null-checked.
        if (GameObject.Find("MyInfoManager") != null)
        {

			// The equip or use tab leads to the rod path, and the skill or cos tab to the hair
			// path. Each path requires a non-empty rod ID or hair name; otherwise the click does
			// nothing.
			if (GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().OEquip.activeSelf ||
				GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().OUse.activeSelf)
			{
				if (equipSelectInfo.mRodID != string.Empty)
				{
					GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().PopupsNoActive();
					RodClicked();
				}				
			}
			else if (GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().OSkill.activeSelf ||
					 GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().OCos.activeSelf)
			{
				if (cosSelectInfo.mHairName != string.Empty)
				{
					GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().PopupsNoActive();
					HairClicked();
				}
			}
        }
		else
        {
			CMyShopManager CMyShopManagerTemp = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
			ShowMyItemDetailInfo PanelPopupEq = GameObject.Find("MyShopManager").GetComponent<ShowMyItemDetailInfo>();

			// Hides the second package popup and shows the clipped list view before the item popup
			// is opened.
			GameObject.Find("UI").transform.FindChild("PanelItemList").transform.FindChild("Panel_Package_popup2").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera").transform.FindChild("Anchor - Center").transform.FindChild("Window Root").transform.FindChild("UIPanel (Clipped View)").gameObject.SetActive(true);

			// In the shop, the hair path also runs when SharedObject2.m_HairAndAccessory is set,
			// even if neither the skill nor the cos tab is active.
			if (CMyShopManagerTemp.OEquip.activeSelf ||
				CMyShopManagerTemp.OUse.activeSelf)
			{
				if (equipSelectInfo.mRodID != string.Empty)
				{
					PanelPopupEq.m_PanelPopupEq.SetActive(true);
					RodClickInShop();
				}
			}
			else if (CMyShopManagerTemp.OSkill.activeSelf ||
					 CMyShopManagerTemp.OCos.activeSelf ||
					 SharedObject2.GetInstance().m_HairAndAccessory)
			{
				if (cosSelectInfo.mHairName != string.Empty)
				{
					PanelPopupEq.m_PanelPopupEq.SetActive(true);
					HairClickShop();
				}
			}
        }

    }

	void RodClicked()
    {
		cMyRoomPanel CMyRoomPanelTemp  = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();

		// bEquipNoEquip false makes the detail views hide the wear button, and category "0"
		// selects the rod sprite in CEquipDetailInfo.
		CMyRoomPanelTemp.bEquipNoEquip	   = false;
		CMyRoomPanelTemp.mSelectedCategory = "0";

        // mTempSeq is the sequence number sent below, and mPanelTempName holds the rod ID.
        equipSelectInfo.mTempSeq		   = equipSelectInfo.mRodSeq;
		equipSelectInfo.mPanelTempName	   = equipSelectInfo.mRodID;
		
		SharedObject2.GetInstance().SelectMyItemCtg       = CMyRoomPanelTemp.mSelectedCategory;
		SharedObject2.GetInstance().SelectMyItemSeq       = equipSelectInfo.mRodSeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = equipSelectInfo.RodEnchantLv;
		

        PacketSender CNetWorkSceneTotal    = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        // The room helpers pass SCENE_MYITEM_INFO and the shop helpers pass SCENE_SHOP_INFO, each
        // with an empty last argument.
        CNetWorkSceneTotal.SendMyItemDetailInfo(equipSelectInfo.mTempSeq, eScene.SCENE_MYITEM_INFO, string.Empty);

		
    }

    void HairClicked()
    {
		cMyRoomPanel CMyRoomPanelTemp = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();

		CMyRoomPanelTemp.bEquipNoEquip = false;
		// Category "5" selects the hair sprite in CCosDetailInfo.
		CMyRoomPanelTemp.mSelectedCategory = "5";

		cosSelectInfo.mTempSeq     = cosSelectInfo.mHairSeq;
		cosSelectInfo.mPanelTempName = cosSelectInfo.mHairName;
		
		SharedObject2.GetInstance().SelectMyItemCtg       = CMyRoomPanelTemp.mSelectedCategory;
		SharedObject2.GetInstance().SelectMyItemSeq       = cosSelectInfo.mHairSeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = cosSelectInfo.HairEnchantLv;
		
		
      
        PacketSender CNetWorkSceneTotal = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		CNetWorkSceneTotal.SendMyItemDetailInfo(cosSelectInfo.mTempSeq, eScene.SCENE_MYITEM_INFO, string.Empty);


    }


	void RodClickInShop()
	{
		CMyShopManager CMyShopManagerTemp   = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();

		// The shop keeps its category in m_SelectCtg; no bEquipNoEquip flag is set on this path.
		CMyShopManagerTemp.m_SelectCtg		= "0";

		equipSelectInfo.mTempSeq            = equipSelectInfo.mRodSeq;
		equipSelectInfo.mPanelTempName      = equipSelectInfo.mRodID;
		
		SharedObject2.GetInstance().SelectMyItemCtg       = CMyShopManagerTemp.m_SelectCtg;
		SharedObject2.GetInstance().SelectMyItemSeq       = equipSelectInfo.mRodSeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = equipSelectInfo.RodEnchantLv;
      
		PacketSender CNetWorkSceneTotal = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

		CNetWorkSceneTotal.SendMyItemDetailInfo(equipSelectInfo.mTempSeq, eScene.SCENE_SHOP_INFO, string.Empty);
    }

	void HairClickShop()
	{
		CMyShopManager CMyShopManagerTemp = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();

		CMyShopManagerTemp.m_SelectCtg = "5";

		cosSelectInfo.mTempSeq       = cosSelectInfo.mHairSeq;
		cosSelectInfo.mPanelTempName = cosSelectInfo.mHairName;

		// The chained assignment sets m_SelectCtg to "5" again and copies it to SelectMyItemCtg.
		SharedObject2.GetInstance().SelectMyItemCtg		  = CMyShopManagerTemp.m_SelectCtg	 = "5";
		SharedObject2.GetInstance().SelectMyItemSeq       = cosSelectInfo.mHairSeq;
		SharedObject2.GetInstance().SelectMyItemEnchantLv = cosSelectInfo.HairEnchantLv;

		PacketSender CNetWorkSceneTotal = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		CNetWorkSceneTotal.SendMyItemDetailInfo(cosSelectInfo.mTempSeq, eScene.SCENE_SHOP_INFO, string.Empty);
	}
}
