/*
 * Drives the shop scene's UI. Start asks the server for main, equipment, supply, stat, shop and
 * equipped-item data through PacketSender. The public methods then paint widgets from
 * SharedObject2 tables, static selection objects and the public LShopInfo and LShopDetail lists,
 * which this class reads and clears but never adds to. To rebuild the shop list, CreateItemPenal
 * destroys the old blocks and sets a flag. Update then starts the ResourceLoading coroutine, and a
 * second flag re-shows the grid one second after the build. The detail methods load item stats
 * into CCharacterStatusInfo.Operand before asking CCharacterStatusInfo to draw a stat grid, so the
 * operand must be filled first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Almost every method locates widgets by child name with FindChild or Find. A missing child gives
/// null, and the following .gameObject or GetComponent call then throws NullReferenceException, so
/// prefab child names are part of this class's contract.
/// </summary>
public class CMyShopManager : MonoBehaviour
{
    /// <summary>
    /// Compared in ShowPackageDetailList and ResourceLoading: only the Costume and Skill values
    /// make Label_num and Label_text visible on each created block. Awake starts it at
    /// FishingEquip.
    /// </summary>
    public CMyShopManager.MyRoomPanel eNowSelectPanel;
    public CMyShopManager.MyRoomPanel eOldSelectPanel;
	public GameObject ItemHair;
	public GameObject ItemRod;
	public GameObject ItemFishinggut;
	public GameObject ItemSkill1;

	public GameObject ItemUpper;
	public GameObject ItemFloat;	
	public GameObject ItemBait;
	public GameObject ItemPants;
	public GameObject ItemSkill2;
	
	public GameObject ItemAccesory;
	public GameObject ItemGbait;
	public GameObject ItemSkill3;

	
	public GameObject OEquip;
	public GameObject ONoEquip;
	
	public GameObject OUse;
	public GameObject ONoUse;
	
	public GameObject OCos;
	public GameObject ONoCos;
	
	public GameObject OSkill;
	public GameObject ONoSkill;
	
	/// <summary>
	/// Its UIDraggablePanel is reset to the start position after ResourceLoading has filled the
	/// list.
	/// </summary>
	public GameObject mPanel;
	
	public GameObject OscrollBar;//Shop
	public string m_SelectCtg;
	
	public GameObject PackagePopup;
	public GameObject BuyPopupOk;

    public GameObject EquipPopup;

	public GameObject PackageListInfo;
	/// <summary>
	/// Holds the STAT and TEXT children that ShowShopItemDetail draws into when g_IsPackage is
	/// false.
	/// </summary>
	public GameObject PackageGrid;
	public GameObject PackageDetail;
	public GameObject PackageDetailGrid;
	/// <summary>
	/// Set to true by CreateItemPenal whenever a list rebuild is requested.
	/// </summary>
	public bool bNeedReset = false;
	/// <summary>
	/// Frame-time accumulator for WaitShopItemListShow. It is cleared back to 0 each time the 1.7
	/// second threshold fires.
	/// </summary>
	float m_WaitingTime = 0;
	
	/// <summary>
	/// Loading indicator that ShowShopItemList hides once the list is made visible.
	/// </summary>
	public GameObject m_Circle;
	/// <summary>
	/// Parent of the shop list blocks. Its UIGrid arranges the children, and its grandparent is the
	/// object that ShowShopItemList activates.
	/// </summary>
	public GameObject m_ItemListPenal;
	
	/// <summary>
	/// Equipped-slot widgets painted by SetEquipPenal (rod, float, hair, upper, pants, accessory)
	/// and SetSupplyItemPenal (line, bait, chum). Each must contain the children those methods look
	/// up, such as Icon_grade, Item, PanelDur and Icon_repair.
	/// </summary>
	public GameObject m_ItemSlotAcc;
	public GameObject m_ItemSlotBait;
	public GameObject m_ItemSlotLine;
	public GameObject m_ItemSlotFloat;
	public GameObject m_ItemSlotGbait;
	public GameObject m_ItemSlotHair;
	public GameObject m_ItemSlotPants;
	public GameObject m_ItemSlotRod;
	public GameObject m_ItemSlotUpper;

    /// <summary>
    /// Single-item detail popup. MyEquipItemDetailInfo and SetSingleDetailInfo fill it, and
    /// ShowShopItemDetail sets its grow button for package items.
    /// </summary>
    public GameObject m_ItemDetailSingleItem;
    /// <summary>
    /// Package popup: ShowPackageDetailList rebuilds its item list under m_PackageItemParent and
    /// fills its price rows.
    /// </summary>
    public GameObject m_ItemDetailPakageItem;
    public GameObject m_SingleItemGrid;
    public GameObject m_PackageItemGrid;
    public GameObject m_PackageItemParent;

    public GameObject m_ShowUpgradeDetailPopup;

    public GameObject m_GrowItem;
    public GameObject m_NoGrowItem;

    /// <summary>
    /// Chooses between the quantity layout and the durability layout in SetSingleDetailInfo.
    /// MyEquipItemDetailInfo sets it just before that call.
    /// </summary>
    private bool m_IsSupply = false;
    /// <summary>
    /// Cached display name of the clicked item, copied into the grow-info button by the non-supply
    /// branch of SetSingleDetailInfo.
    /// </summary>
    private string m_ItemKorName;
	
	/// <summary>
	/// Unity calls this after a level loads. It arms the loading-screen timer that Update counts
	/// down; the wait length is read from SettingTable under the "Loading_Time" key.
	/// </summary>
	void OnLevelWasLoaded(int level) {
		m_SceneLoadDone=true;
		m_LoadingStaticTime = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetCameraSpeed("Loading_Time");
	}
	
	/// <summary>
	/// Resets the selected tab to FishingEquip and shows the character model that matches
	/// CharacterGender. GameObject.Find only returns active objects, so both "Male" and "Female"
	/// must be active when Awake runs or the SetActive call on the null result throws. A gender
	/// other than "M" or "F" leaves both models untouched.
	/// </summary>
	void Awake()
	{
        CCharacterStatusInfo.bCanShow = false;
		eNowSelectPanel = MyRoomPanel.FishingEquip;
		eOldSelectPanel = MyRoomPanel.FishingEquip;
		
		string aGender = SharedObject2.GetInstance().CharacterGender;
		
		if (aGender == "M") {
            GameObject.Find("Male").SetActive(true);
            GameObject.Find("Female").SetActive(false);
		}
		else if (aGender == "F") {
            GameObject.Find("Female").SetActive(true);
            GameObject.Find("Male").SetActive(false);
		}
	}
	
	// Use this for initialization
	void Start () {
		
        // Refreshes the tab button images through ChangeBtnImg before any data request goes out.
        GameObject.Find("SceneManager").GetComponent<ChangeBtnImg>().SetShopBtn();

		EquipPanelInit();
		
		
        // PacketSender is found as a child of SceneManager. Every request below goes through this
        // instance and is tagged with the scene it belongs to.
        PacketSender aPacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
        // Main info, equipped supplies and stats are requested first, whichever tab is chosen
        // below, so the player data those answers carry are requested before the list request.
        aPacketSender.SendMainInfo(eScene.SCENE_SHOP_INFO);
        aPacketSender.SendMyEquipSupplyInfo(eScene.SCENE_SHOP_INFO);
        aPacketSender.SendStatInfo();
      // With currentAuto not true, category 0 is requested and the tab bar is left as it is.
      // Otherwise the tab bar is switched to the use-item look and category 1 is requested
      // instead.
      if (SharedObject2.GetInstance().currentAuto != true) 
      {	
        aPacketSender.SendShopInfo(0, eScene.SCENE_DEFAULT);
      } 
      else 
      {
        // ==================== Category Image Change ! ! ! =================================
        GameObject.Find("Panel_tap").transform.FindChild("CostumeSelect").gameObject.SetActive(false);
        // Each tab has a Select/NoSelect pair plus a text sprite off/on pair. This block leaves
        // only UseItemSelect and the supplies "on" text active, and turns every other tab to its
        // unselected state.
        GameObject.Find("Panel_tap").transform.FindChild("CostumeNoSelect").gameObject.SetActive(true);
        GameObject.Find("Panel_tap").transform.FindChild("CouponSelect").gameObject.SetActive(false);
        GameObject.Find("Panel_tap").transform.FindChild("CouponNoSelect").gameObject.SetActive(true);
        GameObject.Find("Panel_tap").transform.FindChild("EquipSelect").gameObject.SetActive(false);
        GameObject.Find("Panel_tap").transform.FindChild("EquipNoSelect").gameObject.SetActive(true);
        GameObject.Find("Panel_tap").transform.FindChild("SkillSelect").gameObject.SetActive(false);
        GameObject.Find("Panel_tap").transform.FindChild("SkillNoSelect").gameObject.SetActive(true);
        GameObject.Find("Panel_tap").transform.FindChild("UseItemSelect").gameObject.SetActive(true);
        GameObject.Find("Panel_tap").transform.FindChild("UseItemNoSelect").gameObject.SetActive(false);
        GameObject.Find("Panel_tap").transform.FindChild("Sprite (txt_cloth_off)").gameObject.SetActive(true);
        GameObject.Find("Panel_tap").transform.FindChild("Sprite (txt_cloth_on)").gameObject.SetActive(false);
        GameObject.Find("Panel_tap").transform.FindChild("Sprite (txt_coupon_off)").gameObject.SetActive(true);
        GameObject.Find("Panel_tap").transform.FindChild("Sprite (txt_coupon_on)").gameObject.SetActive(false);
        GameObject.Find("Panel_tap").transform.FindChild("Sprite (txt_equipment_off)").gameObject.SetActive(true);
        GameObject.Find("Panel_tap").transform.FindChild("Sprite (txt_equipment_on)").gameObject.SetActive(false);
        GameObject.Find("Panel_tap").transform.FindChild("Sprite (txt_skill_off)").gameObject.SetActive(true);
        GameObject.Find("Panel_tap").transform.FindChild("Sprite (txt_skill_on)").gameObject.SetActive(false);
        GameObject.Find("Panel_tap").transform.FindChild("Sprite (txt_supplies_off)").gameObject.SetActive(false);
        GameObject.Find("Panel_tap").transform.FindChild("Sprite (txt_supplies_on)").gameObject.SetActive(true);
        // Category 1 matches the use-item tab that the sprites above were switched to.
        aPacketSender.SendShopInfo(1, eScene.SCENE_DEFAULT);
      }
		// The equipped-item request is sent last on both branches.
		aPacketSender.SendMyEquipInfo(eScene.SCENE_SHOP_INFO);
	}
	
	/// <summary>
	/// Set by OnLevelWasLoaded, then cleared by Update once the loading overlay has been hidden.
	/// </summary>
	bool m_SceneLoadDone = false;
	/// <summary>
	/// Required wait in seconds, read from SettingTable on each level load.
	/// </summary>
	float m_LoadingStaticTime = 0.0f;
	/// <summary>
	/// Time counted so far. It is reset to 0 together with m_SceneLoadDone so the next load starts
	/// from zero.
	/// </summary>
	float m_LoadingTime = 0.0f;
    // Update is called once per frame
	void Update () {

        // Time only accumulates while g_FakeLoadingFlag is false, so a fake loading phase
        // postpones hiding the overlay. Example: with Loading_Time 1.5 and a steady deltaTime of
        // 0.016, the overlay hides on about the 94th counted frame.
        if (m_SceneLoadDone && SharedObject2.GetInstance().g_FakeLoadingFlag == false) {
            m_LoadingTime += Time.deltaTime;
            
            if (m_LoadingStaticTime <= m_LoadingTime) {
                // The WaitLoading camera is turned off, the showwaitloadingback flag cleared and
                // the Android indicator hidden together, so the overlay and the native spinner
                // disappear on the same frame.
                GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(false);
                SharedObject2.GetInstance().showwaitloadingback = false;
                GameObject.Find("UnityCom").GetComponent<AndroidComBase>().HideAndroidIndicator();
                // Clearing the flag makes this block run once per level load, not every frame
                // afterwards.
                m_SceneLoadDone = false;
                m_LoadingTime = 0.0f;
            }

        }

		// CreateItemPenal only sets wait. The build then runs from this Update call through
		// StartCoroutine by name, after the old blocks were given to Destroy, which Unity carries
		// out at the end of the frame in which it was called.
		if( wait == true )
		{
			StartCoroutine( "ResourceLoading" );
			wait = false;
		}
		
		// Set by ResourceLoading together with waittime. The list panel stays hidden until one
		// second of game time has passed. Example: waittime 10.0 re-enables the panel on the first
		// frame where Time.time exceeds 11.0, then ResetGrid lays it out again.
		if( wait2 == true )
		{
			if( waittime + 1.0f < Time.time )
			{
				m_ItemListPenal.SetActive( true );
				SharedObject2.GetInstance().ResetGrid( m_ItemListPenal );
				wait2 = false;
			}
		}
	}
	
	/// <summary>
	/// Paints the six equip and costume slots from equipSelectInfo and cosSelectInfo. For each
	/// slot, the item ID is looked up in a SharedObject2 hashtable to get a list index, and that
	/// entry's icon becomes the slot sprite. Durability, enchant or growth and the synth star come
	/// from the selection fields. Each slot also gets a ClickMyItemInShop whose slot name is later
	/// matched by MyEquipItemDetailInfo.
	/// </summary>
	public void SetEquipPenal()
	{
		// Prints every rod, float and temporary selection field to the log before the slots are
		// painted.
		Debug.Log( "mRodID : " + equipSelectInfo.mRodID );
		Debug.Log( "mRodSeq : " + equipSelectInfo.mRodSeq );
		Debug.Log( "mRodDur : " + equipSelectInfo.mRodDur );
		Debug.Log( "mRodMaxDur : " + equipSelectInfo.mRodMaxDur );
		Debug.Log( "RodEnchantLv : " + equipSelectInfo.RodEnchantLv );
		Debug.Log( "m_RodGrade : " + equipSelectInfo.m_RodGrade );
		Debug.Log( "m_RodMaxGrowth : " + equipSelectInfo.m_RodMaxGrowth );
		Debug.Log( "m_RodGrowOrEnch : " + equipSelectInfo.m_RodGrowOrEnch );

		Debug.Log( "mFloatName : " + equipSelectInfo.mFloatName );
		Debug.Log( "mFloatSeq : " + equipSelectInfo.mFloatSeq );
		Debug.Log( "mFloatDur : " + equipSelectInfo.mFloatDur );
		Debug.Log( "mFloatMaxDur : " + equipSelectInfo.mFloatMaxDur );
		Debug.Log( "FloatEnchantLv : " + equipSelectInfo.FloatEnchantLv );
		Debug.Log( "m_FloatGreade : " + equipSelectInfo.m_FloatGreade );
		Debug.Log( "m_FloatMaxGrowth : " + equipSelectInfo.m_FloatMaxGrowth );
		Debug.Log( "m_FloatGrowOrEnch : " + equipSelectInfo.m_FloatGrowOrEnch );

		Debug.Log( "mPanelTempName : " + equipSelectInfo.mPanelTempName );
		Debug.Log( "mTempEquipName : " + equipSelectInfo.mTempEquipName );
		Debug.Log( "mTempSeq : " + equipSelectInfo.mTempSeq );

		// Equipment IDs resolve through HashTableEquip into equipList, and costume IDs through
		// HashTableCos into costumeList.
		System.Collections.Hashtable ht = SharedObject2.GetInstance().HashTableEquip;
		System.Collections.Hashtable htCos = SharedObject2.GetInstance().HashTableCos;
		List<EquipInfo> liEquip = SharedObject2.GetInstance().equipList;
		List<CostumeInfo> liCostume = SharedObject2.GetInstance().costumeList;
		
		int temp = 0;
		
		// A Hashtable returns null for a missing key, and Convert.ToInt32(null) is 0. An ID that
		// is not in the table therefore shows the icon of the first equipList entry instead of
		// failing.
		temp = Convert.ToInt32(ht[equipSelectInfo.mRodID]);
        m_ItemSlotRod.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(equipSelectInfo.m_RodGrade);
        m_ItemSlotRod.transform.FindChild("Item").FindChild( "ItemRod" ).GetComponent<UISprite>().spriteName = liEquip[temp].Item_Icon;
		// Convert.ToInt32 throws FormatException on an empty string, so an empty durability is
		// first written back as "0". This also makes the label below show "0".
		if ( equipSelectInfo.mRodDur == string.Empty ) 
		{
			equipSelectInfo.mRodDur = "0";
		}

		int aRodDur = Convert.ToInt32(equipSelectInfo.mRodDur);
		// Durability of 3 or less shows the repair icon. Example: "3" shows it, "4" hides it.
		// Every later slot repeats this threshold, reusing the same aRodDur and count locals.
		int count = 3;
		if ( aRodDur <= count )
		{
			 m_ItemSlotRod.transform.FindChild("Icon_repair").gameObject.SetActive(true);
		}
		else
		{
			 m_ItemSlotRod.transform.FindChild("Icon_repair").gameObject.SetActive(false);
		}
        m_ItemSlotRod.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = equipSelectInfo.mRodDur;
        m_ItemSlotRod.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = equipSelectInfo.mRodMaxDur;
        // Compared as a string: any value other than exactly "0" is shown with a plus sign, so "5"
        // becomes "+5".
        if ( equipSelectInfo.RodEnchantLv != "0"	)
        {
            m_ItemSlotRod.transform.FindChild("Enchant").gameObject.SetActive(true);
            m_ItemSlotRod.transform.FindChild("Enchant").GetComponent<UILabel>().text = "+" + equipSelectInfo.RodEnchantLv;
        }
        else
        {
            m_ItemSlotRod.transform.FindChild("Enchant").gameObject.SetActive(false);
        }

        // The click component is added only on the first call. Later calls reuse it and overwrite
        // its slot name, item ID and sequence number, so a slot never carries two handlers.
        if (m_ItemSlotRod.GetComponent<ClickMyItemInShop>() == null)
        {
            m_ItemSlotRod.AddComponent<ClickMyItemInShop>();
        }
        m_ItemSlotRod.GetComponent<ClickMyItemInShop>().m_SlotName = "Rod";
        m_ItemSlotRod.GetComponent<ClickMyItemInShop>().m_ItemName = equipSelectInfo.mRodID;
        m_ItemSlotRod.GetComponent<ClickMyItemInShop>().m_ItemSeqNum = equipSelectInfo.mRodSeq;

        // The synth star's sprite name is built from the level. Example: m_RodSynthLv "2" gives
        // "Icon_GlobalSynth2". A level of "0" hides the star.
        GameObject obj_rod = m_ItemSlotRod.transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
        if (equipSelectInfo.m_RodSynthLv != "0")
		{
			obj_rod.SetActive(true);
			obj_rod.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + equipSelectInfo.m_RodSynthLv;  
		}
		else
		{
            obj_rod.SetActive(false);
		}
		
		// The float slot follows the rod's steps exactly, against the same equipment table and
		// list.
		temp = Convert.ToInt32(ht[equipSelectInfo.mFloatName]);
        m_ItemSlotFloat.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(equipSelectInfo.m_FloatGreade);
        m_ItemSlotFloat.transform.FindChild("Item").FindChild("ItemFloat").GetComponent<UISprite>().spriteName = liEquip[temp].Item_Icon;
		Debug.Log("equipSelectInfo.mFloatDur : " + equipSelectInfo.mFloatDur );
		if ( equipSelectInfo.mFloatDur == string.Empty ) 
		{
			equipSelectInfo.mFloatDur = "0";
		}
		aRodDur = Convert.ToInt32(equipSelectInfo.mFloatDur);
		count = 3;

		if ( aRodDur <= count )
		{
			m_ItemSlotFloat.transform.FindChild("Icon_repair").gameObject.SetActive(true);
		}
		else
		{
			m_ItemSlotFloat.transform.FindChild("Icon_repair").gameObject.SetActive(false);
		}
        m_ItemSlotFloat.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = equipSelectInfo.mFloatDur;
        m_ItemSlotFloat.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = equipSelectInfo.mFloatMaxDur;
        if ( equipSelectInfo.FloatEnchantLv != "0"	)
        {
            m_ItemSlotFloat.transform.FindChild("Enchant").gameObject.SetActive(true);
            m_ItemSlotFloat.transform.FindChild("Enchant").GetComponent<UILabel>().text = "+" + equipSelectInfo.FloatEnchantLv;
        }
        else
        {
            m_ItemSlotFloat.transform.FindChild("Enchant").gameObject.SetActive(false);
        }

        if (m_ItemSlotFloat.GetComponent<ClickMyItemInShop>() == null)
        {
            m_ItemSlotFloat.AddComponent<ClickMyItemInShop>();
        }
        m_ItemSlotFloat.GetComponent<ClickMyItemInShop>().m_SlotName = "Float";
        m_ItemSlotFloat.GetComponent<ClickMyItemInShop>().m_ItemName = equipSelectInfo.mFloatName;
        m_ItemSlotFloat.GetComponent<ClickMyItemInShop>().m_ItemSeqNum = equipSelectInfo.mFloatSeq;

        GameObject obj_float = m_ItemSlotFloat.transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
        if (equipSelectInfo.m_FloatSynthLv != "0")
        {
            obj_float.SetActive(true);
            obj_float.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + equipSelectInfo.m_FloatSynthLv;  
        }
        else
        {
            obj_float.SetActive(false);
        }
		
		////////////////////////////////////////////////////////
		
		temp = Convert.ToInt32(htCos[cosSelectInfo.mHairName]);
        // Costume slots resolve through htCos and costumeList, whose entries expose ItemIcon
        // rather than Item_Icon. A missing ID again falls back to index 0.
        m_ItemSlotHair.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(cosSelectInfo.m_HairGrade);
        m_ItemSlotHair.transform.FindChild("Item").FindChild("ItemHair").GetComponent<UISprite>().spriteName = liCostume[temp].ItemIcon;
		if ( cosSelectInfo.mHairDur == string.Empty ) 
		{
			cosSelectInfo.mHairDur = "0";
		}
		aRodDur = Convert.ToInt32(cosSelectInfo.mHairDur);
		count = 3;
	
		if ( aRodDur <= count )
		{
			m_ItemSlotHair.transform.FindChild("Icon_repair").gameObject.SetActive(true);
		}
		else
		{
			m_ItemSlotHair.transform.FindChild("Icon_repair").gameObject.SetActive(false);
		}
        m_ItemSlotHair.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = cosSelectInfo.mHairDur;
        m_ItemSlotHair.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = cosSelectInfo.mHairMaxDur;
        // Growth and its maximum are compared as strings. When they are equal, the max badge
        // replaces the upgrade panel. Otherwise the panel shows the current growth, e.g. "3" out
        // of a maximum of "5" shows "3".
        if (cosSelectInfo.m_HairGrowth == cosSelectInfo.m_HairMaxGrow)
        {
            m_ItemSlotHair.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
            m_ItemSlotHair.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
        }
        else
        {
            m_ItemSlotHair.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
            m_ItemSlotHair.transform.FindChild("Panel_upgrade").FindChild("Label_num").GetComponent<UILabel>().text = cosSelectInfo.m_HairGrowth;
            m_ItemSlotHair.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
        }

        

        if (m_ItemSlotHair.GetComponent<ClickMyItemInShop>() == null)
        {
            m_ItemSlotHair.AddComponent<ClickMyItemInShop>();
        }
        m_ItemSlotHair.GetComponent<ClickMyItemInShop>().m_SlotName = "Hair";
        m_ItemSlotHair.GetComponent<ClickMyItemInShop>().m_ItemName = cosSelectInfo.mHairName;
        m_ItemSlotHair.GetComponent<ClickMyItemInShop>().m_ItemSeqNum = cosSelectInfo.mHairSeq;

		////////////////////////////////////////////////////////
		
		temp = Convert.ToInt32(htCos[cosSelectInfo.mUpperName]);
        // Upper slot: the same steps as hair, applied to the upper fields of cosSelectInfo.
        m_ItemSlotUpper.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(cosSelectInfo.m_UpperGrade);
        m_ItemSlotUpper.transform.FindChild("Item").FindChild("ItemUpper").GetComponent<UISprite>().spriteName = liCostume[temp].ItemIcon;
		if ( cosSelectInfo.mUpperDur == string.Empty ) 
		{
			cosSelectInfo.mUpperDur = "0";
		}
		aRodDur = Convert.ToInt32(cosSelectInfo.mUpperDur);
		count = 3;
	
		if ( aRodDur <= count )
		{
			m_ItemSlotUpper.transform.FindChild("Icon_repair").gameObject.SetActive(true);
		}
		else
		{
			m_ItemSlotUpper.transform.FindChild("Icon_repair").gameObject.SetActive(false);
		}
        m_ItemSlotUpper.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = cosSelectInfo.mUpperDur;
        m_ItemSlotUpper.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = cosSelectInfo.mUpperMaxDur;
        if (cosSelectInfo.m_UpperGrowth == cosSelectInfo.m_UpperMaxGrow)
        {
            m_ItemSlotUpper.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
            m_ItemSlotUpper.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
        }
        else
        {
            m_ItemSlotUpper.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
            m_ItemSlotUpper.transform.FindChild("Panel_upgrade").FindChild("Label_num").GetComponent<UILabel>().text = cosSelectInfo.m_UpperGrowth;
            m_ItemSlotUpper.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
        }

        if (m_ItemSlotUpper.GetComponent<ClickMyItemInShop>() == null)
        {
            m_ItemSlotUpper.AddComponent<ClickMyItemInShop>();
        }
        m_ItemSlotUpper.GetComponent<ClickMyItemInShop>().m_SlotName = "Upper";
        m_ItemSlotUpper.GetComponent<ClickMyItemInShop>().m_ItemName = cosSelectInfo.mUpperName;
        m_ItemSlotUpper.GetComponent<ClickMyItemInShop>().m_ItemSeqNum = cosSelectInfo.mUpperSeq;

		////////////////////////////////////////////////////////
		temp = Convert.ToInt32(htCos[cosSelectInfo.mPantsName]);
        // Pants slot: the same steps again, except that the maximum is read from m_PantsMaxGrowth.
        m_ItemSlotPants.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(cosSelectInfo.m_PantsGrade);
        m_ItemSlotPants.transform.FindChild("Item").FindChild("ItemPants").GetComponent<UISprite>().spriteName = liCostume[temp].ItemIcon;
		if ( cosSelectInfo.mPantsDur == string.Empty ) 
		{
			cosSelectInfo.mPantsDur = "0";
		}
		aRodDur = Convert.ToInt32(cosSelectInfo.mPantsDur);
		count = 3;
		if ( aRodDur <= count )
		{ 
		  m_ItemSlotPants.transform.FindChild("Icon_repair").gameObject.SetActive(true);
		}
		else
		{
			m_ItemSlotPants.transform.FindChild("Icon_repair").gameObject.SetActive(false);
		}
        m_ItemSlotPants.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = cosSelectInfo.mPantsDur;
        m_ItemSlotPants.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = cosSelectInfo.mPantsMaxDur;
        if (cosSelectInfo.m_PantsGrowth == cosSelectInfo.m_PantsMaxGrowth)
        {
            m_ItemSlotPants.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
            m_ItemSlotPants.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
        }
        else
        {
            m_ItemSlotPants.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
            m_ItemSlotPants.transform.FindChild("Panel_upgrade").FindChild("Label_num").GetComponent<UILabel>().text = cosSelectInfo.m_PantsGrowth;
            m_ItemSlotPants.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
        }

        if (m_ItemSlotPants.GetComponent<ClickMyItemInShop>() == null)
        {
            m_ItemSlotPants.AddComponent<ClickMyItemInShop>();
        }
        m_ItemSlotPants.GetComponent<ClickMyItemInShop>().m_SlotName = "Pants";
        m_ItemSlotPants.GetComponent<ClickMyItemInShop>().m_ItemName = cosSelectInfo.mPantsName;
        m_ItemSlotPants.GetComponent<ClickMyItemInShop>().m_ItemSeqNum = cosSelectInfo.mPantsSeq;

		////////////////////////////////////////////////////////
		temp = Convert.ToInt32(htCos[cosSelectInfo.mAccessoryName]);
		// An accessory grade outside "0"–"3" maps to "noEquip", and the grade frame is hidden. The
		// max and upgrade widgets are only updated inside the graded branch, so for an ungraded
		// accessory they keep whatever state they had.
		if ( GetGradeIcon(cosSelectInfo.m_AccessoryGrade) == "noEquip" )
		{
            m_ItemSlotAcc.transform.FindChild("Icon_grade").gameObject.SetActive(false);
		}
		else 
		{
			m_ItemSlotAcc.transform.FindChild("Icon_grade").gameObject.SetActive(true);
            m_ItemSlotAcc.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(cosSelectInfo.m_AccessoryGrade);
			
			if(cosSelectInfo.m_AccessoryGrowth == cosSelectInfo.m_AccessoryMaxGrow)
            {
                m_ItemSlotAcc.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
                m_ItemSlotAcc.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
            }
            else
            {
                m_ItemSlotAcc.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
                m_ItemSlotAcc.transform.FindChild("Panel_upgrade").FindChild("Label_num").GetComponent<UILabel>().text = cosSelectInfo.m_AccessoryGrowth;
                m_ItemSlotAcc.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
            }
		}
        // The icon is set whatever the grade, using the index found above.
        m_ItemSlotAcc.transform.FindChild("Item").FindChild("ItemAccessory").GetComponent<UISprite>().spriteName = liCostume[temp].ItemIcon;
		// The repair check only runs when the accessory has a durability value. When it is empty,
		// the repair icon keeps its previous state, and the two labels below are set to empty
		// text. DurSlash is hidden in both branches.
		if ( cosSelectInfo.mAccessoryDur != string.Empty ) 
		{
			m_ItemSlotAcc.transform.FindChild("PanelDur").FindChild("DurSlash").gameObject.SetActive(false);
			if ( cosSelectInfo.mAccessoryDur == string.Empty ) 
			{
				cosSelectInfo.mAccessoryDur = "0";
			}
		    aRodDur = Convert.ToInt32(cosSelectInfo.mAccessoryDur);
		    count = 3;
	    
		    if ( aRodDur <= count )
		    {
			    m_ItemSlotAcc.transform.FindChild("Icon_repair").gameObject.SetActive(true);
		    }
		    else
		    {
			    m_ItemSlotAcc.transform.FindChild("Icon_repair").gameObject.SetActive(false);
		    }
		}
		else
		{
			m_ItemSlotAcc.transform.FindChild("PanelDur").FindChild("DurSlash").gameObject.SetActive(false);
		}
        // Written after the branch above, so these labels show the raw durability strings,
        // including empty ones.
        m_ItemSlotAcc.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = cosSelectInfo.mAccessoryDur;
        m_ItemSlotAcc.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = cosSelectInfo.mAccessoryMaxDur;

        if (m_ItemSlotAcc.GetComponent<ClickMyItemInShop>() == null)
        {
            m_ItemSlotAcc.AddComponent<ClickMyItemInShop>();
        }
        m_ItemSlotAcc.GetComponent<ClickMyItemInShop>().m_SlotName = "Acc";
        m_ItemSlotAcc.GetComponent<ClickMyItemInShop>().m_ItemName = cosSelectInfo.mAccessoryName;
        m_ItemSlotAcc.GetComponent<ClickMyItemInShop>().m_ItemSeqNum = cosSelectInfo.mAccessorySeq;
	}
	
	/// <summary>
	/// Paints the line, bait and chum slots from FishingSupplyInfo. Unlike the equip slots, these
	/// show a single count in the DurSlash label with NowDur and MaxDur hidden. A count of "-1" is
	/// replaced by the text stored under key "14" in CConvertKorean.KoreaHashTable.
	/// </summary>
	public void SetSupplyItemPenal()
	{
		System.Collections.Hashtable htUse = SharedObject2.GetInstance().HashTableUse;
		System.Collections.Hashtable htBait = SharedObject2.GetInstance().HashTableBait;
		List<UseInfo> liUse = SharedObject2.GetInstance().useList;
		List<BaitInfo> liBait = SharedObject2.GetInstance().baitList;
        System.Collections.Hashtable htKorean = CConvertKorean.KoreaHashTable;
		
		int aTemp = 0;
		
		// Line and chum IDs both resolve through HashTableUse into useList, while bait uses
		// HashTableBait and baitList. A missing ID falls back to index 0.
		aTemp = Convert.ToInt32(htUse[FishingSupplyInfo.m_LineID]);
		// An unknown grade hides both the item sprite and the grade frame for this slot.
		if ( GetGradeIcon(FishingSupplyInfo.m_LineGrade) == "noEquip" )
		{
            m_ItemSlotLine.transform.FindChild("Item").FindChild("ItemFishinggut").gameObject.SetActive(false);
            m_ItemSlotLine.transform.FindChild("Icon_grade").gameObject.SetActive(false);
		}
		else
		{
            m_ItemSlotLine.transform.FindChild("Icon_grade").gameObject.SetActive(true);
            m_ItemSlotLine.transform.FindChild("Item").FindChild("ItemFishinggut").gameObject.SetActive(true);
            m_ItemSlotLine.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(FishingSupplyInfo.m_LineGrade);
		}
        // The sprite name is assigned even when the sprite was just hidden, so it is already
        // correct if a later call shows it.
        m_ItemSlotLine.transform.FindChild("Item").FindChild("ItemFishinggut").GetComponent<UISprite>().spriteName = liUse[aTemp].Item_Icon;
		// "-1" is compared as a string; any other value, such as "12", is copied into the label as
		// is.
		if( FishingSupplyInfo.m_LineQty == "-1")
		{
            m_ItemSlotLine.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = htKorean["14"].ToString();
		}
		else
		{
            m_ItemSlotLine.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = FishingSupplyInfo.m_LineQty;
		}
		
        // Hiding NowDur and MaxDur leaves DurSlash as the only visible number, and Enchant is
        // hidden because supplies carry no enchant level.
        m_ItemSlotLine.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(false);
        m_ItemSlotLine.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(false);
        m_ItemSlotLine.transform.FindChild("Enchant").gameObject.SetActive(false);

        if (m_ItemSlotLine.GetComponent<ClickMyItemInShop>() == null)
        {
            m_ItemSlotLine.AddComponent<ClickMyItemInShop>();
        }
        m_ItemSlotLine.GetComponent<ClickMyItemInShop>().m_SlotName = "FishingGut";
        // Supply slots set only the slot name and item ID on the click component; no sequence
        // number is assigned.
        m_ItemSlotLine.GetComponent<ClickMyItemInShop>().m_ItemName = FishingSupplyInfo.m_LineID;


		aTemp = Convert.ToInt32(htBait[FishingSupplyInfo.m_BaitID]);
		if ( GetGradeIcon(FishingSupplyInfo.m_BaitGrade) == "noEquip" )
		{
            m_ItemSlotBait.transform.FindChild("Item").FindChild("ItemBait").gameObject.SetActive(false);
            m_ItemSlotBait.transform.FindChild("Icon_grade").gameObject.SetActive(false);
		}
		else
		{
            m_ItemSlotBait.transform.FindChild("Icon_grade").gameObject.SetActive(true);
            m_ItemSlotBait.transform.FindChild("Item").FindChild("ItemBait").gameObject.SetActive(true);
            m_ItemSlotBait.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(FishingSupplyInfo.m_BaitGrade);
		}
        m_ItemSlotBait.transform.FindChild("Item").FindChild("ItemBait").GetComponent<UISprite>().spriteName = liBait[aTemp].Item_Icon;
		if( FishingSupplyInfo.m_BaitQty == "-1")
		{
            m_ItemSlotBait.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = htKorean["14"].ToString();
		}
		else
		{
            m_ItemSlotBait.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = FishingSupplyInfo.m_BaitQty;
		}
		
        m_ItemSlotBait.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(false);
        m_ItemSlotBait.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(false);
        m_ItemSlotBait.transform.FindChild("Enchant").gameObject.SetActive(false);

        if (m_ItemSlotBait.GetComponent<ClickMyItemInShop>() == null)
        {
            m_ItemSlotBait.AddComponent<ClickMyItemInShop>();
        }
        m_ItemSlotBait.GetComponent<ClickMyItemInShop>().m_SlotName = "Bait";
        m_ItemSlotBait.GetComponent<ClickMyItemInShop>().m_ItemName = FishingSupplyInfo.m_BaitID;


		aTemp = Convert.ToInt32(htUse[FishingSupplyInfo.m_ChumID]);
		// For chum, an unknown grade hides only the grade frame. Whether the item sprite is
		// visible depends on the empty-ID check below.
		if ( GetGradeIcon(FishingSupplyInfo.m_ChumGrade) == "noEquip" )
		{
            m_ItemSlotGbait.transform.FindChild("Icon_grade").gameObject.SetActive(false);
		}
		else
		{
            m_ItemSlotGbait.transform.FindChild("Icon_grade").gameObject.SetActive(true);
            m_ItemSlotGbait.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(FishingSupplyInfo.m_ChumGrade);
		}
		
		// An empty chum ID hides the item sprite. Otherwise the sprite is shown with the icon
		// found above.
		if ( FishingSupplyInfo.m_ChumID == string.Empty || FishingSupplyInfo.m_ChumID == string.Empty )
		{
            m_ItemSlotGbait.transform.FindChild("Item").FindChild("ItemGbait").gameObject.SetActive(false);
		}
		else
		{
            m_ItemSlotGbait.transform.FindChild("Item").FindChild("ItemGbait").gameObject.SetActive(true);
            m_ItemSlotGbait.transform.FindChild("Item").FindChild("ItemGbait").GetComponent<UISprite>().spriteName = liUse[aTemp].Item_Icon;
		}
		if( FishingSupplyInfo.m_ChumQty == "-1")
		{
			m_ItemSlotGbait.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = htKorean["14"].ToString();
		}
		else
		{
			m_ItemSlotGbait.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = FishingSupplyInfo.m_ChumQty;
		}
		
		m_ItemSlotGbait.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(false);
		m_ItemSlotGbait.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(false);
		m_ItemSlotGbait.transform.FindChild("Enchant").gameObject.SetActive(false);

        if (m_ItemSlotGbait.GetComponent<ClickMyItemInShop>() == null)
        {
            m_ItemSlotGbait.AddComponent<ClickMyItemInShop>();
        }
        m_ItemSlotGbait.GetComponent<ClickMyItemInShop>().m_SlotName = "GBait";
        m_ItemSlotGbait.GetComponent<ClickMyItemInShop>().m_ItemName = FishingSupplyInfo.m_ChumID;
	}
	
    public void ActiveFalse()
    {
    }

    /// <summary>
    /// Maps a grade code to an item-frame sprite name: "0" normal, "1" legend, "2" rare, "3"
    /// unique. Anything else, including null (a string switch on null goes to default), returns
    /// "noEquip", which the slot painters test to hide the frame. Example: "2" returns
    /// "itembox_rare".
    /// </summary>
    public string GetGradeIcon( string greade )
    {
        string gratdeIcon = "noEquip";
    
         switch( greade )
         {
         case "0":
             gratdeIcon = "itembox_normal";
             break;
         case "1":
             gratdeIcon = "itembox_legend";
             break;
         case "2":
                 gratdeIcon = "itembox_rare";
             break;
         case "3":
                 gratdeIcon = "itembox_unique";
             break;
         default:
                 gratdeIcon = "noEquip";
             break;
         }

        return gratdeIcon;
    }
	
    void EquipPanelInit()
    {
    }
	
	void SupplyItemPenalInit()
	{
	}
	
	public void CosPanelInit()
	{
	}
	
	public void SkillPanelInit()
	{
	}
	
    /// <summary>
    /// Switches a slot's PanelDur to the "now / max" layout: the slash is restored and both numbers
    /// are shown, which reverses what SupplyCntInfo does.
    /// </summary>
    void InputDurability(ref GameObject aObject, string dur, string maxDur)
    {
        aObject.transform.FindChild("PanelDur").gameObject.SetActive(true);
        aObject.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = "/";
        aObject.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(true);
        aObject.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(true);
        aObject.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = dur;
        aObject.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = maxDur;
    }

    /// <summary>
    /// Switches a slot's PanelDur to the single-count layout: the count is written into DurSlash
    /// and NowDur and MaxDur are hidden. "-1" is shown as the text stored under key "14".
    /// </summary>
    void SupplyCntInfo(GameObject aObject, string supplyCnt)
    {
        aObject.transform.FindChild("PanelDur").gameObject.SetActive(true);

        System.Collections.Hashtable tHashTemp = CConvertKorean.KoreaHashTable;
        if (supplyCnt != "-1")
        {
            aObject.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = supplyCnt;
        }
        else
        {
            aObject.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = tHashTemp["14"].ToString();
        }
        aObject.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(false);
        aObject.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(false);
    }
	
	/// <summary>
	/// Resolves an equipment ID through HashEquipEx into equipListEx, activates the sprite and sets
	/// its icon. A missing ID resolves to index 0.
	/// </summary>
	public void SlotEquipActiveItemName( ref GameObject aObj, string aName )
	{
		List< TotalInfo > liEquip = SharedObject2.GetInstance().equipListEx;
    	System.Collections.Hashtable htEquip = SharedObject2.GetInstance().HashEquipEx;
		int tTemp = Convert.ToInt32( htEquip[aName] );
		string tGender = liEquip[tTemp].Gender;
		aObj.SetActive(true);
		aObj.GetComponent< UISprite >().spriteName = liEquip[tTemp].ItemIcon;
	}

    /// <summary>
    /// The same lookup, applied to the supply tables HashSupplyEx and supplyListEx.
    /// </summary>
    public void SlotSupplyActiveItemName( ref GameObject aObj, string aName )
	{
		List< TotalInfo > liEquip = SharedObject2.GetInstance().supplyListEx;
    	System.Collections.Hashtable htEquip = SharedObject2.GetInstance().HashSupplyEx;
		int tTemp = Convert.ToInt32( htEquip[aName] );
		aObj.SetActive(true);
		aObj.GetComponent< UISprite >().spriteName = liEquip[tTemp].ItemIcon;
	}
	
    /// <summary>
    /// The same lookup, applied to the costume tables HashCostumeEx and costumeListEx.
    /// </summary>
    public void SlotCostumeActiveItemName( ref GameObject aObj, string aName )
	{
		List< TotalInfo > liEquip = SharedObject2.GetInstance().costumeListEx;
    	System.Collections.Hashtable htEquip = SharedObject2.GetInstance().HashCostumeEx;
		int tTemp = Convert.ToInt32( htEquip[aName] );
		aObj.SetActive(true);
		aObj.GetComponent< UISprite >().spriteName = liEquip[tTemp].ItemIcon;
	}
	
	/// <summary>
	/// No table lookup here: the coupon name itself is used as the sprite name.
	/// </summary>
	public void SlotCouponActiveItemName( GameObject obj, string couponName )
	{
		obj.SetActive(true);
        obj.GetComponent<UISprite>().spriteName = couponName;
	}
	
	/// <summary>
	/// The same lookup, applied to HashTableSkill and skillList.
	/// </summary>
	public void SlotSkillActiveItemName( ref GameObject aObj, string aName )
	{
		List< SkillInfo > liEquip = SharedObject2.GetInstance().skillList;
    	System.Collections.Hashtable htEquip = SharedObject2.GetInstance().HashTableSkill;
		int tTemp = Convert.ToInt32( htEquip[aName] );
		aObj.SetActive(true);
		aObj.GetComponent< UISprite >().spriteName = liEquip[tTemp].ItemIcon;
	}
	
	public void SlotActiveProdID( ref GameObject aObj, int index, string itemGrade )
	{
	}

    /// <summary>
    /// Fills the PackageDetail popup for one shop item. Display fields come from LShopDetail[0], so
    /// the list must hold at least one entry or the indexer throws ArgumentOutOfRangeException. The
    /// stat numbers come from info and are loaded into CCharacterStatusInfo.Operand before the stat
    /// grid is drawn. The target grid depends on g_IsPackage, and the popup is only activated for
    /// non-package items.
    /// </summary>
    public void ShowShopItemDetail(MyShopDetailInfo info)
    {
        // All part icons are cleared first, so the single icon enabled later by ActiveItemIcon is
        // the only one left visible.
        ChildPicktureActiveFalse( PackageDetail.transform.FindChild("Myinfo_itemblock_supply").gameObject );

        // For the "enchant" item ID the quantity is added to the name, e.g. KName "Stone" with Qty
        // "3" shows "Stone X 3".
        if (LShopDetail[0].ItemId == "enchant")
        {
            PackageDetail.transform.FindChild("Myinfo_itemblock_supply").FindChild("LabelItemName").GetComponent<UILabel>().text = LShopDetail[0].KName + " X " + LShopDetail[0].Qty;
        }
        else
        {
            PackageDetail.transform.FindChild("Myinfo_itemblock_supply").FindChild("LabelItemName").GetComponent<UILabel>().text = LShopDetail[0].KName;
        }
		PackageDetail.transform.FindChild("Myinfo_itemblock_supply").FindChild("LabelNowLv").GetComponent<UILabel>().text = LShopDetail[0].NeedLV;
        // The required level is also stored in SharedObject2 so that other components can read it
        // after this popup closes.
        SharedObject2.GetInstance().g_ItemReqLev = LShopDetail[0].NeedLV;

        UnityEngine.Debug.Log("LShopDetail[ 0 ].NeedLV = " + SharedObject2.GetInstance().g_ItemReqLev);
		PackageDetail.transform.FindChild("Panelrare").FindChild("Label_rare").GetComponent<UILabel>().text = GetGradeName(LShopDetail[0].Grade);
		
        // Parts "1"–"3" (line, bait and chum in the ActiveItemIcon mapping) show a count under the
        // text at key "89". All other parts show durability under key "88", with MaxDur written
        // into both numbers, so the item appears at full durability.
        if (LShopDetail[0].m_Parts == "1" || LShopDetail[0].m_Parts == "2" || LShopDetail[0].m_Parts == "3")
        {
            PackageDetail.transform.FindChild("PanelDur").FindChild("durname").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["89"].ToString();
            PackageDetail.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(false);
            PackageDetail.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(false);
            PackageDetail.transform.FindChild("PanelDur").FindChild("DurSlash").gameObject.GetComponent<UILabel>().text = LShopDetail[0].Qty;
        }
        else
        {
            PackageDetail.transform.FindChild("PanelDur").FindChild("durname").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["88"].ToString();
            PackageDetail.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(true);
            PackageDetail.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(true);
            PackageDetail.transform.FindChild("PanelDur").FindChild("DurSlash").gameObject.GetComponent<UILabel>().text = "/";
            PackageDetail.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = LShopDetail[0].MaxDur;
            PackageDetail.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = LShopDetail[0].MaxDur;
        }
		
	    // These three are re-enabled on every call because the empty-parts branch further down
	    // hides them.
	    PackageDetail.transform.FindChild("PanelDur").gameObject.SetActive(true);
	    PackageDetail.transform.FindChild("Panelrare").gameObject.SetActive(true);
	    PackageDetail.transform.FindChild("Myinfo_itemblock_supply").FindChild("LabelLv.").gameObject.SetActive(true);
	    
        // Copies the stat values into the shared operand that InitDetailInfo and ShowDetailInfo
        // read below. Operand is static, so these values stay in place until the next detail view
        // overwrites them.
        CCharacterStatusInfo.Operand.Atk = info.Atk;
        CCharacterStatusInfo.Operand.m_ReelSpeed = info.m_ReelSpeed;
        CCharacterStatusInfo.Operand.m_TensionRecovery = info.m_TensionRecovery;
        CCharacterStatusInfo.Operand.m_FishTime = info.m_FishTime;
        CCharacterStatusInfo.Operand.Cri_Per = info.CriPer;
        CCharacterStatusInfo.Operand.Gold_Per = info.GoldPer;
        CCharacterStatusInfo.Operand.Exp_Per = info.ExpPer;
        CCharacterStatusInfo.Operand.m_Ability = info.m_Ability;

        // An item without a description falls back to the coupon description stored in
        // g_SelectCouponDesc.
        if (info.Desc != null)
        {
            UnityEngine.Debug.Log( "info.Desc = " + info.Desc );
            CCharacterStatusInfo.Operand.m_ItemDesc = info.Desc;
        }
        else
        {
            UnityEngine.Debug.Log( "SharedObject2.GetInstance().g_SelectCouponDesc = " + SharedObject2.GetInstance().g_SelectCouponDesc );
            CCharacterStatusInfo.Operand.m_ItemDesc = SharedObject2.GetInstance().g_SelectCouponDesc;
        }
        

        // Only "G" shows the grow-info button. Besides filling the PackageDetail button from
        // LShopDetail[0], it fills the single-item popup's button from the g_ShopItem* values in
        // SharedObject2.
        if (LShopDetail[0].m_GrowOrEnchant == "G")
        {
            PackageDetail.transform.FindChild("Button_maxupgrade").gameObject.SetActive(true);
            PackageDetail.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>().m_ItemID = LShopDetail[0].ItemId;
            PackageDetail.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>().m_ItemKorName = LShopDetail[0].KName;
            PackageDetail.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>().m_ItemGrade = LShopDetail[0].Grade;

            m_ItemDetailSingleItem.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>().m_ItemID = SharedObject2.GetInstance().g_ShopItemID;
            m_ItemDetailSingleItem.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>().m_ItemKorName = SharedObject2.GetInstance().g_ShopItemName;
            m_ItemDetailSingleItem.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>().m_ItemGrade = SharedObject2.GetInstance().g_ShopItemGrade;
        }
        else
        {
            PackageDetail.transform.FindChild("Button_maxupgrade").gameObject.SetActive(false);
        }
	    
        GameObject statObject;
        GameObject textObject;
	    
        // A package draws its stats into the single-item grid, and a lone shop item into
        // PackageDetailGrid.
        if( SharedObject2.GetInstance().g_IsPackage == true )
        {
            statObject = m_SingleItemGrid.transform.FindChild("STAT").gameObject;
            textObject = m_SingleItemGrid.transform.FindChild("TEXT").gameObject;
        }
        else
        {
            statObject = PackageDetailGrid.transform.FindChild("STAT").gameObject;
            textObject = PackageDetailGrid.transform.FindChild("TEXT").gameObject;
        }
        
        // Currency "0" shows the cash icon. Any other value shows the gold icon.
        if (SharedObject2.GetInstance().g_Currency == "0")
        {
            PackageDetail.transform.FindChild("Buy_value").transform.FindChild("Sprite (icon_cash)").gameObject.SetActive(true);
            PackageDetail.transform.FindChild("Buy_value").transform.FindChild("Sprite (icon_gold)").gameObject.SetActive(false);
        }
        else
        {
            PackageDetail.transform.FindChild("Buy_value").transform.FindChild("Sprite (icon_cash)").gameObject.SetActive(false);
            PackageDetail.transform.FindChild("Buy_value").transform.FindChild("Sprite (icon_gold)").gameObject.SetActive(true);
        }
        // The price is SelectItemPrice in SharedObject2, formatted by LetMoneyTYPE, not a field of
        // LShopDetail.
        PackageDetail.transform.FindChild("Buy_value").transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(SharedObject2.GetInstance().SelectItemPrice);	    
	    
	    
	    // The grid is reset before it is filled. When m_Parts is not empty, ShowDetailInfo runs a
	    // second time below and is followed by StatusPlusMinus(true).
	    CCharacterStatusInfo.InitDetailInfo( ref statObject, ref textObject );
        CCharacterStatusInfo.ShowDetailInfo(ref statObject, ref textObject);
	    
		// 아이템 스태이터스 설명이 없는 경우 밑에 속성이 안보이게 처리.
		if(LShopDetail[0].m_Parts != string.Empty)
		{
            Debug.Log( "LShopDetail[ 0 ].m_Parts = " + LShopDetail[0].m_Parts );

            CCharacterStatusInfo.ShowDetailInfo(ref statObject, ref textObject);
		  	CCharacterStatusInfo.StatusPlusMinus(true);
		}
		else
		{   //상점 아이템이 아닌 링 효과, 소망의 깃털을 보여줄때만 속성 처리.
		    PackageDetail.transform.FindChild("PanelDur").gameObject.SetActive(false);
			PackageDetail.transform.FindChild("Panelrare").gameObject.SetActive(false);
			PackageDetail.transform.FindChild("Myinfo_itemblock_supply").FindChild("LabelLv.").gameObject.SetActive(false);
		}
		
		// The part icon's sprite is set here. ActiveItemIcon below passes an empty icon name, so
		// it only enables that child without replacing the sprite.
		GlobalFunc.SetIcon( PackageDetail.transform.FindChild("Myinfo_itemblock_supply").gameObject, LShopDetail[0].ItemId, "0" );
		
		// The character preview changes only for rods ("0") and for costume parts "5"–"7", which
		// also pass the part code along. Every other part leaves the preview as it was.
		switch( LShopDetail[0].m_Parts )
		{
			case "0":
            UnityEngine.Debug.Log( "==============================================> rod change" );
				//아이템 preview - Rod.
				GlobalFunc.SetEquipItemPreViewInShop( LShopDetail[0].ItemId );
				break;
			
			case "5":
			case "6":
			case "7":
				//아이템 preview - Cos.
				GlobalFunc.SetCostumItemPreViewInShop( LShopDetail[0].ItemId, LShopDetail[0].m_Parts );
				break;
		}
		
		ActiveItemIcon( PackageDetail.transform.FindChild("Myinfo_itemblock_supply").gameObject, LShopDetail[0].m_Parts, string.Empty );
        
        // Both the frame box and the grade badge are taken from the item's grade through
        // GlobalFunc helpers.
        PackageDetail.transform.FindChild("Myinfo_itemblock_supply").FindChild("Panel").FindChild("Box").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(LShopDetail[0].Grade);
        PackageDetail.transform.FindChild("Myinfo_itemblock_supply").FindChild("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeDetailIconByGrade(LShopDetail[0].Grade);

		// For a package, this popup is filled but left inactive.
		if ( SharedObject2.GetInstance().g_IsPackage == false )
		{
            PackageDetail.SetActive(true);
		}
    }

    /// <summary>
    /// Returns the localized grade name: "0", "1", "2" and "3" read keys "45", "102", "46" and "47"
    /// of CConvertKorean.KoreaHashTable. Any other grade returns an empty string, which blanks the
    /// label.
    /// </summary>
    public string GetGradeName(string grade)
    {
        System.Collections.Hashtable tHashTemp = CConvertKorean.KoreaHashTable;
        
        string gradeText = string.Empty;

        switch (grade)
        {
            case "0":
                return tHashTemp["45"].ToString();
            case "1":
                return tHashTemp["102"].ToString();
            case "2":
                return tHashTemp["46"].ToString();
            case "3":
                return tHashTemp["47"].ToString();
            default:
                 return gradeText;
        }
    }

    /// <summary>
    /// Ends the list-loading state: the loading flag is cleared, the list and its grandparent
    /// container are shown and the spinner is hidden. WaitShopItemListShow calls this after its
    /// delay.
    /// </summary>
    public void ShowShopItemList()
    {
        SharedObject2.GetInstance().m_ItemListLoading = false;
        m_ItemListPenal.transform.parent.parent.gameObject.SetActive(true);
        m_ItemListPenal.SetActive(true);
        m_Circle.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the package popup's content list from LShopDetail: one Shop_itemblock per entry,
    /// each carrying a ClickPackageItem with the entry's data. The price, sale badge and package
    /// icon are then filled from the ProdItemData for the current prod_id.
    /// </summary>
    public void ShowPackageDetailList()
    {
        m_ItemDetailPakageItem.SetActive(true);

        m_ItemDetailPakageItem.transform.FindChild("Myinfo_itemblock_supply").FindChild("Label_desc").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().g_SelectItemName;

        // Destroy is deferred to the end of the frame, so childCount does not shrink while this
        // loop runs and every index stays valid.
        for (int i = 0; i < m_PackageItemParent.transform.childCount; i++)
        {
            Destroy(m_PackageItemParent.transform.GetChild(i).gameObject);
        }
        // Turning the parent off and on again runs OnDisable and OnEnable on its components before
        // the new blocks are added.
        m_PackageItemParent.SetActive(false);
        m_PackageItemParent.SetActive(true);
        
        string grade = string.Empty;

		LoadProdItemData LoadDb = GameObject.Find("SceneManager").GetComponent<LoadProdItemData>();
        
        // Blocks are named by ItemId, so entries that share an ID produce blocks with the same
        // name.
        for ( int i = 0; i < LShopDetail.Count; ++i )
		{
			// Resources.Load returns the same cached prefab on every iteration. Each Instantiate
			// makes a separate block.
			GameObject shopitem = (GameObject)Instantiate( Resources.Load("2D/Prefebs/Shop_itemblock") );
            shopitem.name = LShopDetail[i].ItemId;
			  
			// Reparenting through transform.parent keeps the world transform, which changes the
			// local values. Scale and position are reset right after so the grid starts every
			// block from its origin.
			shopitem.transform.parent = m_PackageItemParent.transform;
			shopitem.transform.localScale = new Vector3( 1.0f, 1.0f, 1.0f );
			shopitem.transform.localPosition = new Vector3( 0, 0, 0 );

            shopitem.transform.FindChild("LabelItemName").gameObject.GetComponent<UILabel>().text = LShopDetail[i].KName;

            if (eNowSelectPanel == MyRoomPanel.Costume || eNowSelectPanel == MyRoomPanel.Skill)
            {
                shopitem.transform.FindChild("Label_num").gameObject.SetActive(true);
                shopitem.transform.FindChild("Label_text").gameObject.SetActive(true);
            }
            else
            {
                shopitem.transform.FindChild("Label_num").gameObject.SetActive(false);
                shopitem.transform.FindChild("Label_text").gameObject.SetActive(false);
            }


            // Parts "1"–"3" show a count in DurSlash. Other parts show full durability as "max /
            // max", the same layout rule ShowShopItemDetail uses.
            if (LShopDetail[i].m_Parts == "1" || LShopDetail[i].m_Parts == "2" || LShopDetail[i].m_Parts == "3")
            {
                shopitem.transform.FindChild("MaxDur").gameObject.SetActive(false);
                shopitem.transform.FindChild("NowDur").gameObject.SetActive(false);
                shopitem.transform.FindChild("DurSlash").gameObject.GetComponent<UILabel>().text = LShopDetail[i].Qty;
            }
            else
            {
                shopitem.transform.FindChild("MaxDur").gameObject.SetActive(true);
                shopitem.transform.FindChild("NowDur").gameObject.SetActive(true);

                shopitem.transform.FindChild("MaxDur").gameObject.GetComponent<UILabel>().text = LShopDetail[i].MaxDur;
                shopitem.transform.FindChild("NowDur").gameObject.GetComponent<UILabel>().text = LShopDetail[i].MaxDur;
                shopitem.transform.FindChild("DurSlash").gameObject.GetComponent<UILabel>().text = "/";

            }
            shopitem.transform.FindChild("LabelNowLv").gameObject.GetComponent<UILabel>().text = LShopDetail[i].NeedLV ;
            // GradeName gives the grade_* badge. An unknown grade yields an empty sprite name.
            shopitem.transform.FindChild("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GradeName(LShopDetail[i].Grade);

			// The added component keeps a copy of every field of this entry, so a click on the
			// block can show its details without looking it up again.
			shopitem.AddComponent<ClickPackageItem>();
			shopitem.GetComponent<ClickPackageItem>().m_ItemID = LShopDetail[i].ItemId;
			shopitem.GetComponent<ClickPackageItem>().m_ItemName = LShopDetail[i].KName;
			shopitem.GetComponent<ClickPackageItem>().m_ItemParts = LShopDetail[i].m_Parts;
			shopitem.GetComponent<ClickPackageItem>().m_ItemQty = LShopDetail[i].Qty;
			shopitem.GetComponent<ClickPackageItem>().m_ItemGrade = LShopDetail[i].Grade;
			shopitem.GetComponent<ClickPackageItem>().m_ItemReqLev = LShopDetail[i].NeedLV;
			shopitem.GetComponent<ClickPackageItem>().m_ItemDur = LShopDetail[i].MaxDur;
			shopitem.GetComponent<ClickPackageItem>().m_ItemAtk = LShopDetail[i].Atk;
			shopitem.GetComponent<ClickPackageItem>().m_ItemReelSpeed = LShopDetail[i].m_ReelSpeed;
			shopitem.GetComponent<ClickPackageItem>().m_ItemTensionRecovery = LShopDetail[i].m_TensionRecovery;
			shopitem.GetComponent<ClickPackageItem>().m_ItemFishTime = LShopDetail[i].m_FishTime;
            shopitem.GetComponent<ClickPackageItem>().m_ItemCriPer = LShopDetail[i].CriPer;
			shopitem.GetComponent<ClickPackageItem>().m_ItemGoldPer = LShopDetail[i].GoldPer;
			shopitem.GetComponent<ClickPackageItem>().m_ItemExpPer = LShopDetail[i].ExpPer;
			shopitem.GetComponent<ClickPackageItem>().m_ItemDesc = LShopDetail[i].Desc;
			shopitem.GetComponent<ClickPackageItem>().m_ItemGrowthOrEnchant = LShopDetail[i].m_GrowOrEnchant;
			shopitem.GetComponent<ClickPackageItem>().m_ItemAbility = LShopDetail[i].m_Ability;

            
            
            // Unlike GetGradeIcon, an unknown grade falls back to the normal frame. Example: grade
            // "5" gives "itembox_normal", not "noEquip".
            switch (LShopDetail[i].Grade)
            {
                case "0":
                    grade = "itembox_normal";
                    break;
                case "1":
                    grade = "itembox_legend";
                    break;
                case "2":
                    grade = "itembox_rare";
                    break;
                case "3":
                    grade = "itembox_unique";
                    break;
                default:
                     grade = "itembox_normal";
                    break;
            }
            
            shopitem.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = grade;

            // The part label, icon sprite and enabled part child are set the same way as in
            // ShowShopItemDetail.
            SetItemPartsName(shopitem, LShopDetail[i].m_Parts);
            GlobalFunc.SetIcon(shopitem, LShopDetail[i].ItemId, "0");
            ActiveItemIcon(shopitem, LShopDetail[i].m_Parts, string.Empty);
		}
        // Both the regular and the discounted price rows switch between the cash and gold icons
        // together.
        if (SharedObject2.GetInstance().g_Currency == "0")
        {
            m_ItemDetailPakageItem.transform.FindChild("Buy_value").FindChild("Sprite (icon_cash)").gameObject.SetActive(true);
            m_ItemDetailPakageItem.transform.FindChild("Buy_value").FindChild("Sprite (icon_gold)").gameObject.SetActive(false);
            m_ItemDetailPakageItem.transform.FindChild("Buy_value_dis").FindChild("Sprite (icon_cash)").gameObject.SetActive(true);
            m_ItemDetailPakageItem.transform.FindChild("Buy_value_dis").FindChild("Sprite (icon_gold)").gameObject.SetActive(false);
        }
        else
        {
            m_ItemDetailPakageItem.transform.FindChild("Buy_value").FindChild("Sprite (icon_cash)").gameObject.SetActive(false);
            m_ItemDetailPakageItem.transform.FindChild("Buy_value").FindChild("Sprite (icon_gold)").gameObject.SetActive(true);
            m_ItemDetailPakageItem.transform.FindChild("Buy_value_dis").FindChild("Sprite (icon_cash)").gameObject.SetActive(false);
            m_ItemDetailPakageItem.transform.FindChild("Buy_value_dis").FindChild("Sprite (icon_gold)").gameObject.SetActive(true);
        }

        // Buy_value shows the original cost from ProdItemData and Buy_value_dis the current
        // SelectItemPrice. GetProdItemDataByProdID is called with the same prod_id for each of the
        // four fields.
        m_ItemDetailPakageItem.transform.FindChild("Buy_value").FindChild("Label").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(LoadDb.GetProdItemDataByProdID(SharedObject2.GetInstance().prod_id).m_ItemBeforeCost);
        m_ItemDetailPakageItem.transform.FindChild("Buy_value_dis").FindChild("Label").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(SharedObject2.GetInstance().SelectItemPrice);
        m_ItemDetailPakageItem.transform.FindChild("Panel_itemsale").FindChild("icon_sale").gameObject.GetComponent<UISprite>().spriteName = LoadDb.GetProdItemDataByProdID(SharedObject2.GetInstance().prod_id).m_IconSale;
        m_ItemDetailPakageItem.transform.FindChild("Panel_itemsale").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = LoadDb.GetProdItemDataByProdID(SharedObject2.GetInstance().prod_id).m_ItemSaleValue;
        m_ItemDetailPakageItem.transform.FindChild("Myinfo_itemblock_supply").FindChild("ItemPackage").gameObject.GetComponent<UISprite>().spriteName = LoadDb.GetProdItemDataByProdID(SharedObject2.GetInstance().prod_id).m_ItemIcon;

       
        // Makes the UIGrid lay out its children again now that the new blocks are attached.
        m_PackageItemParent.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Hand-off flags for Update: wait starts ResourceLoading, and wait2 with waittime delays
    /// re-showing the list panel.
    /// </summary>
    bool wait = false;
    bool wait2 = false;
    float waittime = 0.0f;
	
	/// <summary>
	/// Builds one Shop_Packageblock per LShopInfo entry under m_ItemListPenal. Each block gets a
	/// sort name, level label, grade art, currency icon, part icon, name, price and the
	/// ShopItemComp and ShopItemBuyPopup components. No yield happens inside the loop, so the whole
	/// list is built during the StartCoroutine call, and the only yield is the final yield break.
	/// </summary>
	IEnumerator ResourceLoading()
	{
		LoadProdItemData prodItemData = GameObject.Find("SceneManager").GetComponent<LoadProdItemData>();
		System.Collections.Generic.List<IconAndCate> tList = SharedObject2.GetInstance().LIconCate;
	    System.Collections.Hashtable tHash = SharedObject2.GetInstance().HashProdIDIcon;
		System.Collections.Generic.List<IconAndCate> tListIcon = SharedObject2.GetInstance().LIconCate;
		System.Collections.Hashtable tHashProd = SharedObject2.GetInstance().HashProdIDIcon;
		// Stays 0, and only serves as the leading "0" that pads single-digit levels in block
		// names.
		int itemNumLev = 0;
		int i = 0;
		
		// The prefab is loaded once and instantiated for each entry.
		GameObject tShopPackageBlock = (GameObject)Resources.Load("2D/Prefebs/Shop_Packageblock");
		while( i < LShopInfo.Count )
		{
			GameObject shopitem = (GameObject)Instantiate( tShopPackageBlock );
			
        	// Rods and floats ("0" and "4") are named level + part + grade, with a "0" added in
        	// front of levels below 10. Example: ReqLev "7", part "0", grade "2" gives "0702", and
        	// ReqLev "12" gives "1202", so comparing the names as strings keeps them in level
        	// order. Other parts are named by ProdId.
        	if( LShopInfo[i].m_Parts == "0" || LShopInfo[i].m_Parts == "4" )
        	{
        		if( Convert.ToInt32( LShopInfo[i].m_ReqLev ) >= 10 )
				{
					shopitem.name = LShopInfo[i].m_ReqLev + LShopInfo[i].m_Parts + LShopInfo[i].m_ItemGrade;
				}
				else
				{
					shopitem.name = itemNumLev.ToString() + LShopInfo[i].m_ReqLev + LShopInfo[i].m_Parts + LShopInfo[i].m_ItemGrade;
				}
        	}
        	else
        	{
        		shopitem.name = LShopInfo[i].ProdId;
        	}
			  
			shopitem.transform.parent = m_ItemListPenal.transform;
			shopitem.transform.localScale = new Vector3( 1.0f, 1.0f, 1.0f );
			shopitem.transform.localPosition = new Vector3( 0, 0, 0 );

            if (eNowSelectPanel == MyRoomPanel.Costume || eNowSelectPanel == MyRoomPanel.Skill)
            {
                shopitem.transform.FindChild( "Label_num" ).gameObject.SetActive(true);
                shopitem.transform.FindChild( "Label_text" ).gameObject.SetActive(true);   
            }
            else
            {
                shopitem.transform.FindChild("Label_num").gameObject.SetActive(false);
                shopitem.transform.FindChild("Label_text").gameObject.SetActive(false);
            }

			string lv = tList[Convert.ToInt32(tHash[LShopInfo[i].ProdId])].NeedLv;
			string grade = tList[Convert.ToInt32(tHash[LShopInfo[i].ProdId])].m_ItemGrade;
        
        	// A required level of "0" is displayed as level 1 in white.
        	if ( LShopInfo[i].m_ReqLev == "0" )
        	{
        		 shopitem.transform.Find( "LabelNowLv" ).gameObject.SetActive( true );
				 shopitem.transform.Find( "LabelLv." ).gameObject.SetActive( true );
        		 shopitem.transform.Find( "LabelLv." ).gameObject.GetComponent<UILabel>().text = "[ffffff]Lv.[-]";
        		 shopitem.transform.Find( "LabelNowLv" ).gameObject.GetComponent<UILabel>().text = "[ffffff]1[-]";
        	}
        	else
        	{
				shopitem.transform.Find( "LabelLv." ).gameObject.SetActive( true );
        		shopitem.transform.Find( "LabelNowLv" ).gameObject.SetActive( true );
				// The player's level comes from CharacterInfoEx. A level below the requirement
				// turns both labels red with NGUI color markup. Example: player "8", requirement
				// "10" shows "[FF0000]10[-]".
				string lev = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl;
				int levInt = Convert.ToInt32(lev);
				int regLevInt = Convert.ToInt32(  LShopInfo[i].m_ReqLev );
				
				if( levInt >= regLevInt )
				{
					shopitem.transform.Find( "LabelLv." ).gameObject.GetComponent<UILabel>().text = "[ffffff]Lv.[-]";
        			shopitem.transform.Find( "LabelNowLv" ).gameObject.GetComponent<UILabel>().text = "[ffffff]" + LShopInfo[i].m_ReqLev + "[-]";
				}
				else
				{
					shopitem.transform.Find( "LabelLv." ).gameObject.GetComponent<UILabel>().text = "[FF0000]Lv.[-]";
        			shopitem.transform.Find( "LabelNowLv" ).gameObject.GetComponent<UILabel>().text = "[FF0000]" + LShopInfo[i].m_ReqLev + "[-]";
				}
        	}
        	
	    	// Grade "-1" only sets the generic grade_normal badge, and leaves the frame and grade
	    	// line as the prefab has them.
	    	if( LShopInfo[i].m_ItemGrade != "-1" )
        	{
				shopitem.transform.Find( "Sprite (grade_normal)" ).gameObject.SetActive( true );
				string iconName = string.Empty;
                string greadeLine = string.Empty;
        		string itemGradeBox = string.Empty;
        		// Codes "0"–"3" select matching icon, line and frame sprites, and any other code
        		// falls back to the normal set.
        		switch( LShopInfo[i].m_ItemGrade )
        		{
        		case "0":
        			iconName = "icon_normal";
                    greadeLine = "line_normal";
        			itemGradeBox = "itembox_normal";
        			break;
					
				case "1":
        			iconName = "icon_legend";
                    greadeLine = "line_legend";
        			itemGradeBox = "itembox_legend";
        			break;
			
				case "2":
        			iconName = "icon_rare";
                    greadeLine = "line_rare";
        			itemGradeBox = "itembox_rare";
        			break;
				
				case "3":
        			iconName = "icon_unique";
                    greadeLine = "line_unique";
        			itemGradeBox = "itembox_unique";
        			break;
				
				default:
					iconName = "icon_normal";
                    greadeLine = "line_normal";
        			itemGradeBox = "itembox_normal";
        			break;
        		}
        		shopitem.transform.Find( "Sprite (grade_normal)" ).gameObject.GetComponent<UISprite>().spriteName = iconName;
        		shopitem.transform.Find( "Sprite (itembox_normal)" ).gameObject.GetComponent<UISprite>().spriteName = itemGradeBox;
                shopitem.transform.FindChild("GradeLine").gameObject.SetActive(false);
                shopitem.transform.FindChild("GradeLine").gameObject.SetActive(true);
                shopitem.transform.Find( "GradeLine" ).gameObject.GetComponent<UISprite>().spriteName = greadeLine;
        	}
        	else
        	{
				shopitem.transform.Find( "Sprite (grade_normal)" ).gameObject.SetActive( true );
        		shopitem.transform.Find( "Sprite (grade_normal)" ).gameObject.GetComponent<UISprite>().spriteName = "grade_normal";
        	}
			
			// The block's own UIPanel, if the prefab has one, is destroyed so its widgets are
			// drawn by the enclosing list panel.
			UIPanel uipanel = shopitem.GetComponent<UIPanel>();
			if( uipanel )
				Destroy( uipanel );
			//Currency define
			if( LShopInfo[i].Currency == "0" )
			{
				shopitem.transform.FindChild( "Sprite (icon_gold)" ).GetComponent<UISprite>().spriteName = "icon_cash";
			}
			else
			{
				shopitem.transform.FindChild( "Sprite (icon_gold)" ).GetComponent<UISprite>().spriteName = "icon_gold";
			}
			//Icon Define
			
			
			ProdItemData itemData = prodItemData.GetProdItemDataByProdID(LShopInfo[i].ProdId);
			
			// The part label is set, every part icon is cleared, and the one icon for this part is
			// enabled with the product's icon from ProdItemData.
			SetItemPartsName( shopitem, LShopInfo[i].m_Parts );
			ChildPicktureActiveFalse( shopitem );
			ActiveItemIcon( shopitem, LShopInfo[i].m_Parts, itemData.m_ItemIcon );
			
			shopitem.transform.FindChild( "LabelItemName" ).GetComponent<UILabel>().text = LShopInfo[i].ProdName;
			shopitem.transform.FindChild( "Label" ).GetComponent<UILabel>().text = LShopInfo[i].Price;
			
			
			
			// Components are added to a fresh instance. ShopItemComp keeps the product ID, and
			// ShopItemBuyPopup keeps what the buy popup shows, with m_ItemID taken from
			// ProdItemData.m_ProdID.
			shopitem.AddComponent<ShopItemComp>();
			shopitem.AddComponent<ShopItemBuyPopup>();
			
			shopitem.GetComponent<ShopItemComp>().ProdId = LShopInfo[i].ProdId;
			shopitem.GetComponent<ShopItemBuyPopup>().m_ItemDesc = LShopInfo[i].Desc;
			shopitem.GetComponent<ShopItemBuyPopup>().m_ItemPriceType = LShopInfo[i].Currency;
			shopitem.GetComponent<ShopItemBuyPopup>().m_ItemName = LShopInfo[i].ProdName;
			shopitem.GetComponent<ShopItemBuyPopup>().m_ItemPrice = LShopInfo[i].Price;
			shopitem.GetComponent<ShopItemBuyPopup>().m_ItemGrade = LShopInfo[i].m_ItemGrade;
			shopitem.GetComponent<ShopItemBuyPopup>().m_ItemID = itemData.m_ProdID;
			
			i++;
		}
		// Reached once the loop has stepped i up to LShopInfo.Count. The scroll view is reset, the
		// grid is asked to reposition, and the one-second timer that Update uses to re-show the
		// panel is started.
		if( i == LShopInfo.Count )
		{
			mPanel.GetComponent<UIDraggablePanel>().ResetPosition();
            m_ItemListPenal.GetComponent<UIGrid>().repositionNow = true;
			
			waittime = Time.time;
			wait2 = true;
			yield break;
		}
   	}
	
	/// <summary>
	/// Entry point for rebuilding the shop list. Old blocks are handed to Destroy, the panel is
	/// hidden so the rebuild stays out of sight, and wait is set so the next Update starts
	/// ResourceLoading.
	/// </summary>
	public void CreateItemPenal()
	{
		bNeedReset = true;
		
        for (int i =0; i<m_ItemListPenal.transform.childCount; i++)
        {
            Destroy(m_ItemListPenal.transform.GetChild(i).gameObject);
        }
		m_ItemListPenal.SetActive(false);
		
		wait = true;
	}
	
    /// <summary>
    /// Enables the child that matches a part code: "0" rod, "1" line, "2" bait, "3" chum, "4"
    /// float, "5" hair, "6" upper, "7" pants, "8" accessory, "9" package. Any other code goes to
    /// ItemCoupon if the block has one. An empty icon name leaves the sprite unchanged. Other
    /// children are not disabled, so callers clear them first with ChildPicktureActiveFalse.
    /// </summary>
    void ActiveItemIcon(GameObject obj, string parts, string iconName)
    {
		Debug.Log( "DBG ***ActiveItemIcon( GameObject obj, parts:" + parts + ", iconName:" + iconName + " )" );
        switch (parts)
        {
            case "0":
                obj.transform.FindChild("ItemRod").gameObject.SetActive(true);
                if (iconName != string.Empty)
                {
                    obj.transform.FindChild("ItemRod").gameObject.GetComponent<UISprite>().spriteName = iconName;
                }
                break;
            case "1":
                obj.transform.FindChild("ItemFishinggut").gameObject.SetActive(true);
                if (iconName != string.Empty)
                {
                    obj.transform.FindChild("ItemFishinggut").gameObject.GetComponent<UISprite>().spriteName = iconName;
                }
                break;

            case "2":
                obj.transform.FindChild("ItemBait").gameObject.SetActive(true);
                if (iconName != string.Empty)
                {
                    obj.transform.FindChild("ItemBait").gameObject.GetComponent<UISprite>().spriteName = iconName;
                }
                break;

            case "3":
                obj.transform.FindChild("ItemGbait").gameObject.SetActive(true);
                if (iconName != string.Empty)
                {
                    obj.transform.FindChild("ItemGbait").gameObject.GetComponent<UISprite>().spriteName = iconName;
                }
                break;

            case "4":
                obj.transform.FindChild("ItemFloat").gameObject.SetActive(true);
                if (iconName != string.Empty)
                {
                    obj.transform.FindChild("ItemFloat").gameObject.GetComponent<UISprite>().spriteName = iconName;
                }
                break;

            case "5":
                obj.transform.FindChild("ItemHair").gameObject.SetActive(true);
                if (iconName != string.Empty)
                {
                    obj.transform.FindChild("ItemHair").gameObject.GetComponent<UISprite>().spriteName = iconName;
                }
                break;

            case "6":
                obj.transform.FindChild("ItemUpper").gameObject.SetActive(true);
                if (iconName != string.Empty)
                {
                    obj.transform.FindChild("ItemUpper").gameObject.GetComponent<UISprite>().spriteName = iconName;
                }
                break;

            case "7":
                obj.transform.FindChild("ItemPants").gameObject.SetActive(true);
                if (iconName != string.Empty)
                {
                    obj.transform.FindChild("ItemPants").gameObject.GetComponent<UISprite>().spriteName = iconName;
                }
                break;

            case "8":
                obj.transform.FindChild("ItemAccessory").gameObject.SetActive(true);
                if (iconName != string.Empty)
                {
                    obj.transform.FindChild("ItemAccessory").gameObject.GetComponent<UISprite>().spriteName = iconName;
                }
                break;

            case "9":
                obj.transform.FindChild("ItemPackage").gameObject.SetActive(true);
                if (iconName != string.Empty)
                {
                    obj.transform.FindChild("ItemPackage").gameObject.GetComponent<UISprite>().spriteName = iconName;
                }
                break;

            default:
                // A Transform converts to false when FindChild returns null, so blocks without an
                // ItemCoupon child skip this branch.
                if (obj.transform.FindChild("ItemCoupon"))
                {
                    obj.transform.FindChild("ItemCoupon").gameObject.SetActive(true);
                    if (iconName != string.Empty)
                    {
                        obj.transform.FindChild("ItemCoupon").gameObject.GetComponent<UISprite>().spriteName = iconName;
                    }
                }
                break;
        }
    }
	
	/// <summary>
	/// Meant to be called once per frame: it adds deltaTime, and after 1.7 seconds it shows the
	/// list and resets the timer. Example: at 0.02 seconds per frame that takes about 85 calls. Any
	/// time past the threshold is dropped, not carried over.
	/// </summary>
	public void WaitShopItemListShow()
	{
		m_WaitingTime += Time.deltaTime;
		
		if ( m_WaitingTime >= 1.7F )
		{
			ShowShopItemList();
			m_WaitingTime = 0;
		}
	}

    /// <summary>
    /// Maps a grade code to a badge sprite: "0" normal, "1" legend, "2" rare, "3" unique. Any other
    /// code returns an empty string.
    /// </summary>
    public string GradeName(string Grade)
    {
        string result = string.Empty;
        if (Grade == "0")
        {
            result = "grade_normal";
        }

        else if (Grade == "1")
        {
            result = "grade_legend";
        }

        else if (Grade == "2")
        {
            result = "grade_rare";
        }

        else if (Grade == "3")
        {
            result = "grade_unique";
        }
        return result;
    }
	
    /// <summary>
    /// Hides each part icon child by name. ItemCoupon is hidden only if the block has one, while
    /// the other children must exist. ItemPackage is not in this list.
    /// </summary>
    public void ChildPicktureActiveFalse(GameObject tObj)
    {
        tObj.transform.FindChild("ItemAccessory").gameObject.SetActive(false);
        tObj.transform.FindChild("ItemBait").gameObject.SetActive(false);
        tObj.transform.FindChild("ItemFishinggut").gameObject.SetActive(false);
        tObj.transform.FindChild("ItemFloat").gameObject.SetActive(false);
        tObj.transform.FindChild("ItemGbait").gameObject.SetActive(false);
        if (tObj.transform.FindChild("ItemCoupon"))
            tObj.transform.FindChild("ItemCoupon").gameObject.SetActive(false);
        tObj.transform.FindChild("ItemHair").gameObject.SetActive(false);
        tObj.transform.FindChild("ItemPants").gameObject.SetActive(false);
        tObj.transform.FindChild("ItemRod").gameObject.SetActive(false);
        tObj.transform.FindChild("ItemSkill").gameObject.SetActive(false);
        tObj.transform.FindChild("ItemUpper").gameObject.SetActive(false);
    }
	
    /// <summary>
    /// Sets a block's part icon from LShopDetail[ListIndex] using the lookup table that matches the
    /// part: equipment for "0" and "4", supplies for "1"–"3", costume for "5"–"8", and skill for
    /// "9", "10" and "11", which all use the ItemSkill child. A code outside these cases changes
    /// nothing.
    /// </summary>
    public void PackageIcon(ref GameObject shopitem, int ListIndex )
    {
         switch (LShopDetail[ListIndex].m_Parts)
         {
         case "0":

             GameObject tItemRod = shopitem.transform.FindChild("ItemRod").gameObject;
             SlotEquipActiveItemName(ref tItemRod, LShopDetail[ListIndex].ItemId);
             break;

         case "1":

             GameObject tItemFishinggut = shopitem.transform.FindChild("ItemFishinggut").gameObject;
             SlotSupplyActiveItemName(ref tItemFishinggut, LShopDetail[ListIndex].ItemId);
             break;

         case "2":

             GameObject tItemBait = shopitem.transform.FindChild("ItemBait").gameObject;
             SlotSupplyActiveItemName(ref tItemBait, LShopDetail[ListIndex].ItemId);
             break;

             case "3":
                 GameObject tItemGbait = shopitem.transform.FindChild("ItemGbait").gameObject;
                 SlotSupplyActiveItemName(ref tItemGbait, LShopDetail[ListIndex].ItemId);
                 break;

             case "4":
                 GameObject tItemFloat = shopitem.transform.FindChild("ItemFloat").gameObject;
                 SlotEquipActiveItemName(ref tItemFloat, LShopDetail[ListIndex].ItemId);
                 break;

             case "5":
                 GameObject tItemHair = shopitem.transform.FindChild("ItemHair").gameObject;
                 SlotCostumeActiveItemName( ref tItemHair, LShopDetail[ListIndex].ItemId);
                 break;

             case "6":
                 GameObject tItemUpper = shopitem.transform.FindChild("ItemUpper").gameObject;
                 SlotCostumeActiveItemName( ref tItemUpper, LShopDetail[ListIndex].ItemId);
                 break;

             case "7":
                 GameObject tItemPants = shopitem.transform.FindChild("ItemPants").gameObject;
                 SlotCostumeActiveItemName( ref tItemPants, LShopDetail[ListIndex].ItemId);
                 break;

             case "8":
                 GameObject tItemAccessory = shopitem.transform.FindChild("ItemAccessory").gameObject;
                 SlotCostumeActiveItemName( ref tItemAccessory, LShopDetail[ListIndex].ItemId);
                 break;

             case "9":
                 GameObject tItemSkill = shopitem.transform.FindChild("ItemSkill").gameObject;
                 SlotSkillActiveItemName( ref tItemSkill, LShopDetail[ListIndex].ItemId);
                 break;
             case "11":
                 GameObject tItemSkill2 = shopitem.transform.FindChild("ItemSkill").gameObject;
                 SlotSkillActiveItemName( ref tItemSkill2, LShopDetail[ListIndex].ItemId);
                 break;
             case "10":
                 GameObject tItemCoupon = shopitem.transform.FindChild("ItemSkill").gameObject;
                 SlotSkillActiveItemName( ref tItemCoupon, LShopDetail[ListIndex].ItemId);
                 break;
         }
    }
	

	
    /// <summary>
    /// Loads Atk, CriPer, ExpPer and GoldPer from costumeListEx (categories "5"–"7") or equipListEx
    /// (anything else) at the given index into the shared operand. CCharacterStatusInfo then
    /// applies them with the given sign. The other Operand fields keep whatever the last detail
    /// view set.
    /// </summary>
    public void StatusPlusMinus(bool Plus, int index, string tCate)
    {
        List<TotalInfo> costumeList;
        
        if( tCate == "5" || tCate == "6" || tCate == "7" )
        {
            
            costumeList = SharedObject2.GetInstance().costumeListEx;
            CCharacterStatusInfo.Operand.Atk = costumeList[index].Atk;
            CCharacterStatusInfo.Operand.Cri_Per = costumeList[index].CriPer;
            CCharacterStatusInfo.Operand.Exp_Per = costumeList[index].ExpPer;
            CCharacterStatusInfo.Operand.Gold_Per = costumeList[index].GoldPer;
            
        }
        else
        {
            costumeList = SharedObject2.GetInstance().equipListEx;
            CCharacterStatusInfo.Operand.Atk = costumeList[index].Atk;
            CCharacterStatusInfo.Operand.Cri_Per = costumeList[index].CriPer;
            CCharacterStatusInfo.Operand.Exp_Per = costumeList[index].ExpPer;
            CCharacterStatusInfo.Operand.Gold_Per = costumeList[index].GoldPer;
        }
        
		
		CCharacterStatusInfo.StatusPlusMinus(Plus);
    }

    /// <summary>
    /// Writes maxDur into both durability labels. The shared m_FreeViewItemPartsNum then picks the
    /// layout: parts "1"–"3" hide both numbers and show currentItemQty in DurSlash, and other parts
    /// show "max / max".
    /// </summary>
    public void InputDur(ref GameObject aObject, string maxDur)
    {
        aObject.transform.FindChild("PanelDur").gameObject.SetActive(true);
        aObject.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = maxDur;
        aObject.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = maxDur;

		UnityEngine.Debug.Log( SharedObject2.GetInstance().m_FreeViewItemPartsNum  );

        if ( SharedObject2.GetInstance().m_FreeViewItemPartsNum == "1" 
            || SharedObject2.GetInstance().m_FreeViewItemPartsNum == "2" 
            || SharedObject2.GetInstance().m_FreeViewItemPartsNum == "3" )
        {
            aObject.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(false);
            aObject.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(false);
            aObject.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = SharedObject2.GetInstance().currentItemQty;
        }

        else
        {
            aObject.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(true);
            aObject.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(true);
            aObject.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = "/";
        }
    }
    
    /// <summary>
    /// Tab identifiers, numbered 0–4 in declaration order. Only Costume and Skill change how the
    /// list blocks are drawn here.
    /// </summary>
    public enum MyRoomPanel
    {
        FishingEquip = 0,
        FishingUseItem,
        Costume,
        Skill,
        Cupon,
    }

    /// <summary>
    /// Shop list entries, read in order by ResourceLoading, so list order is block creation order.
    /// mHtProdID is cleared together with it in AllClear.
    /// </summary>
    public System.Collections.Generic.List<MyShopListInfo> LShopInfo = new System.Collections.Generic.List<MyShopListInfo>();
    public System.Collections.Hashtable mHtProdID = new System.Collections.Hashtable();

    /// <summary>
    /// Package or detail entries: ShowShopItemDetail reads only index 0, while
    /// ShowPackageDetailList and PackageIcon read every entry.
    /// </summary>
    public System.Collections.Generic.List<MyShopDetailInfo> LShopDetail = new System.Collections.Generic.List<MyShopDetailInfo>();
    public System.Collections.Hashtable mHtDetailItemID = new System.Collections.Hashtable( );

    /// <summary>
    /// Empties the two lists and their hashtables. Blocks already created stay in the scene until
    /// the next rebuild destroys them.
    /// </summary>
    public void AllClear()
    {
        LShopInfo.Clear();
        mHtProdID.Clear();
        LShopDetail.Clear();
        mHtDetailItemID.Clear();
    }

    /// <summary>
    /// Shows the part label and fills it from CConvertKorean.KoreaHashTable: parts "0"–"8" read
    /// keys "48"–"56", "9" reads "58" and "10" reads "23". Any other code leaves the label active
    /// with its previous text.
    /// </summary>
    private void SetItemPartsName( GameObject obj, string partsNum )
    {

		obj.transform.FindChild("LabelParts").gameObject.SetActive( true );
		System.Collections.Hashtable tHashTemp = CConvertKorean.KoreaHashTable;
		
        switch (partsNum)
        {
		case "0":
				obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = tHashTemp["48"].ToString();
	            break;
        case "1":
	            	obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = tHashTemp["49"].ToString();
	            break;
			
		case "2":
	            	obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = tHashTemp["50"].ToString();
	            break;
				
		case "3":
	            	obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = tHashTemp["51"].ToString();
	            break;
				
		case "4":
	            	obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = tHashTemp["52"].ToString();
	            break;
				
		case "5":
	            	obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = tHashTemp["53"].ToString();
	            break;
				
		case "6":
	            	obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = tHashTemp["54"].ToString();
	            break;
				
		case "7":
	            	obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = tHashTemp["55"].ToString();
	            break;
				
		case "8":
	            	obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = tHashTemp["56"].ToString();
	            break;
				
		case "9":
	            	obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = tHashTemp["58"].ToString();
	            break;
				
		case "10":
	            	obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = tHashTemp["23"].ToString();
	            break;
        }
    }

    /// <summary>
    /// Only activates the upgrade-detail popup. Its content is left to whatever fills that popup.
    /// </summary>
    public void ShowItemGrowMaxInfo()
    {
        m_ShowUpgradeDetailPopup.SetActive(true);
    }

    /// <summary>
    /// Opens the single-item popup for the slot that was clicked. g_ClickPeanlName carries one of
    /// the slot names that SetEquipPenal and SetSupplyItemPenal put on ClickMyItemInShop. The name
    /// picks the lookup table, the item name and the supply flag, and then SetSingleDetailInfo
    /// fills the rest. An unrecognised name skips all of this and only shows the popup.
    /// </summary>
    public void MyEquipItemDetailInfo()
    {
        
        System.Collections.Hashtable tHashTemp;
        List<TotalInfo> myItemDetailInfo;

        System.Collections.Hashtable tKrMap = CConvertKorean.KoreaHashTable;
        int itemIndex = 0;
        GameObject obj =  m_ItemDetailSingleItem.transform.FindChild("Myinfo_itemblock_supply").gameObject;
        
        switch (SharedObject2.GetInstance().g_ClickPeanlName)
        {
            // Rod and float resolve CMyItemDetailInfo.mId through HashEquipEx into equipListEx. A
            // missing ID again gives index 0.
            case "Rod":
            case "Float":
                m_IsSupply = false;
                tHashTemp = SharedObject2.GetInstance().HashEquipEx;
                myItemDetailInfo = SharedObject2.GetInstance().equipListEx;
                itemIndex = Convert.ToInt32(tHashTemp[CMyItemDetailInfo.mId]);
                obj.transform.FindChild("LabelItemName").gameObject.GetComponent<UILabel>().text = myItemDetailInfo[itemIndex].KName;
                m_ItemKorName = myItemDetailInfo[itemIndex].KName;
                SetSingleDetailInfo(obj);
                break;

            // Costume slots resolve through HashCostumeEx and costumeListEx and use the same
            // non-supply layout.
            case "Hair":
            case "Upper":
            case "Pants":
            case "Acc":
                m_IsSupply = false;
                tHashTemp = SharedObject2.GetInstance().HashCostumeEx;
                myItemDetailInfo = SharedObject2.GetInstance().costumeListEx;
                itemIndex = Convert.ToInt32(tHashTemp[CMyItemDetailInfo.mId]);
                obj.transform.FindChild("LabelItemName").gameObject.GetComponent<UILabel>().text = myItemDetailInfo[itemIndex].KName;
                m_ItemKorName = myItemDetailInfo[itemIndex].KName;
                SetSingleDetailInfo(obj);
                break;

            // Supply slots get their name from GlobalFunc.GetItemNameByItemID on
            // MySupplyItemDetailInfo.m_ItemID. The list entry's KName is still cached for
            // m_ItemKorName.
            case "FishingGut":
            case "Bait":
            case "GBait":
                m_IsSupply = true;
                tHashTemp = SharedObject2.GetInstance().HashSupplyEx;
                myItemDetailInfo = SharedObject2.GetInstance().supplyListEx;
                itemIndex = Convert.ToInt32(tHashTemp[CMyItemDetailInfo.mId]);
                UnityEngine.Debug.Log("MySupplyItemDetailInfo.m_ItemID = " + MySupplyItemDetailInfo.m_ItemID);
                obj.transform.FindChild("LabelItemName").gameObject.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(MySupplyItemDetailInfo.m_ItemID);
                m_ItemKorName = myItemDetailInfo[itemIndex].KName;
                SetSingleDetailInfo(obj);
                break;
        }
        
        m_ItemDetailSingleItem.SetActive(true);
        
        // GameObject.Find by path returns only active objects, so this path must be active when it
        // runs. The synth star is hidden every time this popup opens.
        GameObject tStarObj = GameObject.Find("UI/PanelItemList/Panel_Package_popup3/Myinfo_itemblock_supply").transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
        tStarObj.SetActive( false );
    }
    
    /// <summary>
    /// Fills the single-item popup in one of two layouts. Supplies, chosen by m_IsSupply, show a
    /// count and data from MySupplyItemDetailInfo, with the grow marker off. Equipment and costumes
    /// show durability, repair and grow info from CMyItemDetailInfo. Both branches load the stat
    /// operand first and end by drawing m_SingleItemGrid.
    /// </summary>
    private void SetSingleDetailInfo(GameObject obj)
    {
        System.Collections.Hashtable tHashTemp = CConvertKorean.KoreaHashTable;
        if (m_IsSupply)
        {
            m_ItemDetailSingleItem.transform.FindChild("PanelDur").FindChild("durname").gameObject.GetComponent<UILabel>().text = tHashTemp["89"].ToString();
            m_ItemDetailSingleItem.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(false);
            m_ItemDetailSingleItem.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(false);
            // A quantity of "-1" shows the text stored under key "14", and any other value is
            // shown as is.
            if (MySupplyItemDetailInfo.m_Qty == "-1")
            {
                m_ItemDetailSingleItem.transform.FindChild("PanelDur").FindChild("DurSlash").gameObject.GetComponent<UILabel>().text = tHashTemp["14"].ToString();
            }
            else
            {
                m_ItemDetailSingleItem.transform.FindChild("PanelDur").FindChild("DurSlash").gameObject.GetComponent<UILabel>().text = MySupplyItemDetailInfo.m_Qty;
            }
            obj.transform.FindChild("LabelNowLv").gameObject.GetComponent<UILabel>().text = MySupplyItemDetailInfo.m_ReqLev;
            // Supplies always show the no-grow marker.
            m_GrowItem.SetActive(false);
            m_NoGrowItem.SetActive(true);
            CCharacterStatusInfo.Operand.Atk = MySupplyItemDetailInfo.m_Atk;
            CCharacterStatusInfo.Operand.m_ReelSpeed = MySupplyItemDetailInfo.m_ReelSpeed;
            CCharacterStatusInfo.Operand.m_TensionRecovery = MySupplyItemDetailInfo.m_TensionRecovery;
            CCharacterStatusInfo.Operand.m_FishTime = MySupplyItemDetailInfo.m_FishTime;
            CCharacterStatusInfo.Operand.Cri_Per = MySupplyItemDetailInfo.m_CriPer;
            CCharacterStatusInfo.Operand.Gold_Per = MySupplyItemDetailInfo.m_GoldPer;
            CCharacterStatusInfo.Operand.Exp_Per = MySupplyItemDetailInfo.m_ExpPer;
            CCharacterStatusInfo.Operand.m_ItemDesc = MySupplyItemDetailInfo.m_Desc;
            CCharacterStatusInfo.Operand.m_Ability = CMyItemDetailInfo.m_Ability;
            obj.transform.FindChild("Icon_repair").gameObject.SetActive(false);
            GlobalFunc.SetIcon(obj, MySupplyItemDetailInfo.m_ItemID, "0");
            obj.transform.FindChild("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeDetailIconByGrade(MySupplyItemDetailInfo.m_ItemGrade);
            obj.transform.FindChild("Panel").FindChild("Box").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(MySupplyItemDetailInfo.m_ItemGrade);
            obj.transform.parent.FindChild("Panelrare").FindChild("Label_rare").gameObject.GetComponent<UILabel>().text = GlobalFunc.GetGradeNameByGrade(MySupplyItemDetailInfo.m_ItemGrade);
        }
        else
        {
            // Durability layout: label key "88", both numbers visible and the slash restored,
            // reversing the supply layout if it was last used.
            m_ItemDetailSingleItem.transform.FindChild("PanelDur").FindChild("durname").gameObject.GetComponent<UILabel>().text = tHashTemp["88"].ToString();
            m_ItemDetailSingleItem.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(true);
            m_ItemDetailSingleItem.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(true);
            m_ItemDetailSingleItem.transform.FindChild("PanelDur").FindChild("DurSlash").gameObject.GetComponent<UILabel>().text = "/";
            obj.transform.FindChild("LabelNowLv").gameObject.GetComponent<UILabel>().text = CMyItemDetailInfo.mRequireLV;

            // An empty mDur has no durability, so the repair icon stays hidden, as in the slot code.
            if (CMyItemDetailInfo.mDur != string.Empty && Convert.ToInt32(CMyItemDetailInfo.mDur) <= 3)
            {
                obj.transform.FindChild("Icon_repair").gameObject.SetActive(true);
            }
            else
            {
                obj.transform.FindChild("Icon_repair").gameObject.SetActive(false);
            }
            m_ItemDetailSingleItem.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.GetComponent<UILabel>().text = CMyItemDetailInfo.mMaxDur;
            m_ItemDetailSingleItem.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.GetComponent<UILabel>().text = CMyItemDetailInfo.mDur;
            
            UnityEngine.Debug.Log("CMyItemDetailInfo.m_GrowOrEncht = " + CMyItemDetailInfo.m_GrowOrEncht);

            // Only "G" shows the grow-info button, filled with the item ID, the cached name from
            // MyEquipItemDetailInfo and the grade.
            if (CMyItemDetailInfo.m_GrowOrEncht == "G")
            {
                m_ItemDetailSingleItem.transform.FindChild("Button_maxupgrade").gameObject.SetActive(true);
                m_ItemDetailSingleItem.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>().m_ItemID = CMyItemDetailInfo.mId;
                m_ItemDetailSingleItem.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>().m_ItemKorName = m_ItemKorName;
                m_ItemDetailSingleItem.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>().m_ItemGrade = CMyItemDetailInfo.mGrade;
            }
            else
            {
                m_ItemDetailSingleItem.transform.FindChild("Button_maxupgrade").gameObject.SetActive(false);   
            }
            CCharacterStatusInfo.Operand.Atk = CMyItemDetailInfo.mAtk;
            CCharacterStatusInfo.Operand.m_ReelSpeed = CMyItemDetailInfo.m_ReelingSpeed;
            CCharacterStatusInfo.Operand.m_TensionRecovery = CMyItemDetailInfo.m_TensionRecovery;
            CCharacterStatusInfo.Operand.m_FishTime = CMyItemDetailInfo.m_FishTime;
            CCharacterStatusInfo.Operand.Cri_Per = CMyItemDetailInfo.mCriPer;
            CCharacterStatusInfo.Operand.Gold_Per = CMyItemDetailInfo.mGoldPer;
            CCharacterStatusInfo.Operand.Exp_Per = CMyItemDetailInfo.mExpPer;
            CCharacterStatusInfo.Operand.m_ItemDesc = CMyItemDetailInfo.mDesc;
            CCharacterStatusInfo.Operand.m_Ability = CMyItemDetailInfo.m_Ability;
            GlobalFunc.SetIcon(obj, CMyItemDetailInfo.mId, "0");
            obj.transform.FindChild("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeDetailIconByGrade(CMyItemDetailInfo.mGrade);
            obj.transform.FindChild("Panel").FindChild("Box").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(CMyItemDetailInfo.mGrade);
            obj.transform.parent.FindChild("Panelrare").FindChild("Label_rare").gameObject.GetComponent<UILabel>().text = GlobalFunc.GetGradeNameByGrade(CMyItemDetailInfo.mGrade);
        }

        // Both layouts draw into the single-item grid: it is reset first, then filled from the
        // operand values set above.
        GameObject statObject = m_SingleItemGrid.transform.FindChild("STAT").gameObject;
        GameObject textObject = m_SingleItemGrid.transform.FindChild("TEXT").gameObject;
        CCharacterStatusInfo.InitDetailInfo(ref statObject, ref textObject);
        CCharacterStatusInfo.ShowDetailInfo(ref statObject, ref textObject);
    }
}
