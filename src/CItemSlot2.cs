/*
 * Handles a click on the inventory slot that holds a line on the equip or use tab, an upper
 * cosmetic on the cosmetic tab, or an up skill on the skill tab. OnClick chooses the room view
 * when a MyInfoManager object exists and the shop view otherwise. It finds the first active tab
 * and calls one of five helpers only when that tab's stored name is non-empty. Each helper copies
 * the slot's shared sequence and name into the temp fields, records a category code ("1" line, "6"
 * upper, "9" up skill) and sends a detail request tagged with the room or shop scene. The skill
 * tab has no shop branch.
 */
using UnityEngine;

public class CItemSlot2 : MonoBehaviour {

    void OnClick ()
    {
	    // GameObject.Find returns null when no active object has that name, so the presence of
	    // MyInfoManager is what separates the room view from the shop view.
	    if (GameObject.Find("MyInfoManager")!=null)
	    {
		    cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		    // Tabs are tested in order: equip or use first, then cosmetic, then skill. An empty
		    // name in the first active tab ends the click without trying later tabs.
		    if ((MyInfo.OEquip.activeSelf) || (MyInfo.OUse.activeSelf))
		    {
			    if (useSelectInfo.mLineName != string.Empty)
			    {
				    MyInfo.PopupsNoActive();
				    LineClicked();
			    }
		    }
		    else if (MyInfo.OCos.activeSelf)
		    {
			    if (cosSelectInfo.mUpperName != string.Empty)
			    {
				    MyInfo.PopupsNoActive();
				    UpperClicked();
			    }
		    }
		    else if ( MyInfo.OSkill.activeSelf && skillSelectInfo.mUpSkillName!=string.Empty )
		    {
			    // Reached only when the skill tab is active and mUpSkillName is set, because the
			    // name check sits in the branch condition itself.
			    MyInfo.PopupsNoActive();
			    UpSkillClicked();
		    }
	    }
	    else
	    {
		    // This branch expects an object named MyShopManager that carries both CMyShopManager
		    // and ShowMyItemDetailInfo.
		    CMyShopManager MyShop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		    ShowMyItemDetailInfo ShowMyItem = GameObject.Find("MyShopManager").GetComponent<ShowMyItemDetailInfo>();
		    // These two panel toggles run on every shop click, before the tab and name checks, so
		    // they happen even when the slot turns out empty.
		    GameObject.Find("UI").transform.FindChild("PanelItemList").FindChild("Panel_Package_popup2").gameObject.SetActive(false);
		    GameObject.Find("UI").transform.FindChild("Camera").FindChild("Anchor - Center").FindChild("Window Root").FindChild("UIPanel (Clipped View)").gameObject.SetActive(true);
		    if ((MyShop.OEquip.activeSelf) || (MyShop.OUse.activeSelf))
		    {
			    if (useSelectInfo.mLineName != string.Empty)
			    {
				    ShowMyItem.m_PanelPopupEq.SetActive(true);
				    LineClickedInShop();
			    }
		    }
		    else if ((MyShop.OCos.activeSelf) || ( SharedObject2.GetInstance().m_HairAndAccessory )) 
		    {
			    // The shared m_HairAndAccessory flag also routes the click here, even if the
			    // cosmetic tab object is inactive.
			    if(cosSelectInfo.mUpperName !=string.Empty)
			    {
				    ShowMyItem.m_PanelPopupEq.SetActive(true);
				    UpperClickedInShop();
			    }
		    }
	    }
    }
    /// <summary>
    /// Use-tab items are requested by name through SendMySupplyItemDetailInfo rather than by
    /// sequence. This path leaves the SharedObject2 selection fields untouched.
    /// </summary>
    void LineClicked()
    {
	    cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
	    MyInfo.bEquipNoEquip = false;
	    MyInfo.mSelectedCategory = "1";
	    useSelectInfo.mTempSeq = useSelectInfo.mLineSeq;
	    useSelectInfo.mPanelTempName = useSelectInfo.mLineName;
	    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
	    packetSender.SendMySupplyItemDetailInfo(useSelectInfo.mPanelTempName, eScene.SCENE_MYITEM_INFO);
    }
    /// <summary>
    /// Writes category "6", the upper sequence and its enchant level into SharedObject2 so the
    /// selection is available outside this panel, then requests details by mTempSeq with an empty
    /// third argument.
    /// </summary>
    void UpperClicked()
    {
	    cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
	    MyInfo.bEquipNoEquip = false;
	    MyInfo.mSelectedCategory = "6";
	    cosSelectInfo.mTempSeq =  cosSelectInfo.mUpperSeq;
	    cosSelectInfo.mPanelTempName = cosSelectInfo.mUpperName;
	    SharedObject2.GetInstance().SelectMyItemCtg = MyInfo.mSelectedCategory;
	    SharedObject2.GetInstance().SelectMyItemSeq = cosSelectInfo.mUpperSeq;
	    SharedObject2.GetInstance().SelectMyItemEnchantLv = cosSelectInfo.UpperEnchantLv;
	    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
	    packetSender.SendMyItemDetailInfo(cosSelectInfo.mTempSeq, eScene.SCENE_MYITEM_INFO, string.Empty);
    }
    /// <summary>
    /// Same steps as UpperClicked, but uses the up skill's sequence, name and UpEnchantLv under
    /// category "9".
    /// </summary>
    void UpSkillClicked()
    {
	    cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
	    MyInfo.bEquipNoEquip = false;
	    MyInfo.mSelectedCategory = "9";
	    skillSelectInfo.mTempSeq = skillSelectInfo.mUpSkillSeq;
	    skillSelectInfo.mPanelTempName = skillSelectInfo.mUpSkillName;
	    SharedObject2.GetInstance().SelectMyItemCtg = MyInfo.mSelectedCategory;
	    SharedObject2.GetInstance().SelectMyItemSeq = skillSelectInfo.mUpSkillSeq;
	    SharedObject2.GetInstance().SelectMyItemEnchantLv = skillSelectInfo.UpEnchantLv;
	    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
	    packetSender.SendMyItemDetailInfo(skillSelectInfo.mTempSeq, eScene.SCENE_MYITEM_INFO, string.Empty);
    }
    /// <summary>
    /// Shop counterpart of LineClicked: stores the code on m_SelectCtg instead of the room panel,
    /// leaves bEquipNoEquip alone and tags the request SCENE_SHOP_INFO.
    /// </summary>
    void LineClickedInShop()
    {
	    CMyShopManager MyShop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
	    MyShop.m_SelectCtg = "1";
	    useSelectInfo.mTempSeq = useSelectInfo.mLineSeq;
	    useSelectInfo.mPanelTempName = useSelectInfo.mLineName;
	    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
	    packetSender.SendMySupplyItemDetailInfo(useSelectInfo.mPanelTempName,eScene.SCENE_SHOP_INFO);
    }
    /// <summary>
    /// Shop counterpart of UpperClicked, writing the same SharedObject2 fields but tagging the
    /// request SCENE_SHOP_INFO.
    /// </summary>
    void UpperClickedInShop()
    {
	    CMyShopManager MyShop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
	    MyShop.m_SelectCtg = "6";
	    cosSelectInfo.mTempSeq = cosSelectInfo.mUpperSeq;
	    cosSelectInfo.mPanelTempName = cosSelectInfo.mUpperName;
	    SharedObject2.GetInstance().SelectMyItemCtg = MyShop.m_SelectCtg;
	    SharedObject2.GetInstance().SelectMyItemSeq = cosSelectInfo.mUpperSeq;
	    SharedObject2.GetInstance().SelectMyItemEnchantLv = cosSelectInfo.UpperEnchantLv;
	    PacketSender packetSender= GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
	    packetSender.SendMyItemDetailInfo(cosSelectInfo.mTempSeq, eScene.SCENE_SHOP_INFO, string.Empty);
    }
}
