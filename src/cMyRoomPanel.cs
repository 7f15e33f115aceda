/*
 * Builds and refreshes the NGUI widgets of a room screen that shows the player's equipped gear,
 * costume, supplies, an inventory grid, coupons and a skill-enchant popup. It reads its data from
 * the SharedObject2 singleton, from static info holders and from components on the "SceneManager"
 * object. Awake picks the male or female model, and Start sends the server requests for the
 * screen's data; the public Set and Create methods redraw a panel from whatever data is stored
 * when they are called. The Create methods all rebuild one grid under m_ItemPenalParent: they
 * destroy its children, add one prefab block per item, then pad it with empty blocks and possibly
 * an extension block. OnLevelWasLoaded and Update keep the loading overlay up for a configured
 * time, then hide it and may open a tutorial tip.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class cMyRoomPanel : MonoBehaviour
{
	public bool bFirst = true;
	/// <summary>
	/// The order of these panel values does not match the tab indices used by ResetItemTap: there
	/// index 1 is costume and 3 is supplies, while here FishingUseItem is 1 and Skill is 3.
	/// </summary>
	public enum MyRoomPanel: int
	{
		FishingEquip,
		FishingUseItem,
		Costume,
		Skill,
		Coupon
	}
	public NextSlotInfo m_NextSlotInfo;
	public GameObject OscrollBar1;
	public GameObject OscrollBar2;
	public GameObject OscrollBar3;
	public GameObject OscrollBar4;
	public GameObject m_ScrollBar5;
	
	public GameObject EquipPanel;
	public GameObject UsePanel;
	public GameObject CosPanel;
	public GameObject SkillPanel;
	public GameObject m_CouponPenal;
	
	public GameObject Hair;
	public GameObject Rod;
	public GameObject FishingLine;
	public GameObject SkillUp;
	public GameObject Upper;
	public GameObject Float;
	public GameObject Bait;
	public GameObject Pants;
	public GameObject SkillLeftRight;
	public GameObject Accesory;
	public GameObject GroundBait;
	public GameObject SkillDown;
	
	public GameObject oItemSlot1;
	public GameObject oItemSlot2;
	public GameObject oItemSlot3;
	public GameObject oItemSlot4;
	public GameObject oItemSlot5;
	
	public GameObject OEquip;
	public GameObject ONoEquip;
	public GameObject OUse;
	public GameObject ONoUse;
	public GameObject OCos;
	public GameObject ONoCos;
	public GameObject OSkill;
	public GameObject ONoSkill;
	public GameObject m_Coupon;
	public GameObject m_NoCoupon;
	
	/// <summary>
	/// Awake sets both to FishingEquip, and nothing else in this class changes them.
	/// </summary>
	public MyRoomPanel eNowSelectPanel;
	public MyRoomPanel eOldSelectPanel;
	
	public GameObject oPanelPopup1;
	public GameObject oPanelPopup2;
	public GameObject oPanelPopup3;
    public GameObject oPanelPopup4;
	
	public string mSelectedCategory;
	
	public bool bEquipNoEquip;

	/// <summary>
	/// Level labels for the three skills; SetSkillInfo writes the level number into each, or "MAX"
	/// at level "15".
	/// </summary>
	public GameObject m_UpSkillLevObj;
	public GameObject m_DownSkillLevObj;
	public GameObject m_LeftRightSkillLevObj;
	/// <summary>
	/// Current and next level labels for each skill, filled by SetSkillEnchantCost and
	/// SetSkillDefault; the parents of the next-level labels hold the second-column labels those
	/// methods toggle.
	/// </summary>
	public GameObject m_UpSkillCurLevObj;
	public GameObject m_UpSkillNextLevObj;
	public GameObject m_UpSkillTimeObj;
	public GameObject m_UpSkillCollTimeObj;
	public GameObject m_UpSkillNextTimeObj;
	public GameObject m_UpSkillNextCollTimeObj;
	public GameObject m_LeftRightSkillCurLevObj;
	public GameObject m_LeftRightSkillNextLevObj;
	public GameObject m_LeftRightSkillTimeObj;
	public GameObject m_LeftRightCollTimeObj;
	public GameObject m_LeftRightSkillNextTimeObj;
	public GameObject m_LeftRightSkillNextCollTimeObj;
	public GameObject m_DownSkillCurLevObj;
	public GameObject m_DownSkillNextLevObj;
	public GameObject m_DownSkillTimeObj;
	public GameObject m_DownSkillCollTimeObj;
	public GameObject m_DownSkillNextTimeObj;
	public GameObject m_DownSkillNextCollTimeObj;
	public GameObject m_SkillEnchantGold; 
	public GameObject m_SkillEnchantCoupon;
    public GameObject m_IconGrade1;
    public GameObject m_IconGrade2;
    public GameObject m_IconGrade3;
    public GameObject m_IconGrade4;
    public GameObject m_IconGrade5;	
	
	/// <summary>
	/// Slot widgets for equipped and supply items. SetMyItemEquip and SetMyItemSupply look up named
	/// children such as "Icon_grade", "PanelDur" and "Item", so the hierarchy must keep those
	/// names, or FindChild returns null and the next call throws.
	/// </summary>
	public GameObject m_ItemPenalRod;
	public GameObject m_ItemPenalFloat;
	public GameObject m_ItemPenalAcc;
	public GameObject m_ItemPenalBait;
	public GameObject m_ItemPenalFishingGut;
	public GameObject m_ItemPenalGbait;
	public GameObject m_ItemPenalHair;
	public GameObject m_ItemPenalPants;	
	public GameObject m_ItemPenalUpper;
	
	/// <summary>
	/// Grid container carrying a UIGrid. CreateItemPenal, CreateSupplyItem and CreateCuponItem
	/// empty and refill it, while CreateEmptySlot and CreateExtendInven append to it.
	/// </summary>
	public GameObject m_ItemPenalParent;
	
	/// <summary>
	/// Set by OnLevelWasLoaded and cleared by Update once the overlay is hidden, so the overlay
	/// logic runs once per level load.
	/// </summary>
	bool m_SceneLoadDone;
	/// <summary>
	/// Seconds the overlay stays up, read from the "Loading_Time" entry. m_LoadingTime accumulates
	/// frame time until it reaches this value.
	/// </summary>
	float m_LoadingStaticTime;
	float	m_LoadingTime;
	
	/// <summary>
	/// Unity calls this after a scene loads, and it arms the countdown in Update. A "SceneManager"
	/// object with a SettingTable must exist, or Find or GetComponent yields null and the call
	/// throws.
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		m_SceneLoadDone	= true;
		m_LoadingStaticTime	= GameObject.Find("SceneManager").GetComponent<SettingTable>().GetCameraSpeed("Loading_Time");
	}
	
	
	void Awake()
	{
		// Clears the static CCharacterStatusInfo.bCanShow flag and resets both panel selections
		// before the model is chosen.
		CCharacterStatusInfo.bCanShow = false;
		eNowSelectPanel = MyRoomPanel.FishingEquip;
		eOldSelectPanel = MyRoomPanel.FishingEquip;
		
		string tCharGender = SharedObject2.GetInstance().CharacterGender;
		
		// GameObject.Find only returns active objects, so both "Male" and "Female" must be active
		// when Awake runs; the one that does not match the gender is then deactivated. A gender
		// other than "M" or "F" leaves both models as they are.
		if(tCharGender == "M")
		{
			GameObject.Find("Male").SetActive(true);
			GameObject.Find("Female").SetActive(false);
		}
		else if (tCharGender == "F")
		{
			GameObject.Find("Female").SetActive(true);
			GameObject.Find("Male").SetActive(false);
		}
	}
	
	/// <summary>
	/// Fills the equipped slots (rod, float, hair, upper, pants, accessory) from the static
	/// equipSelectInfo and cosSelectInfo holders. Each slot follows the same steps. First the item
	/// ID is mapped to a row index through a SharedObject2 hashtable, and the icon is taken from
	/// the matching list. Then the grade frame, repair flag, durability and enchant or growth
	/// labels are set. Last, a ClickMyEquipItemDetail is attached carrying the slot name, item ID
	/// and sequence number.
	/// </summary>
	public void SetMyItemEquip()
	{
		Debug.Log("*** SetMyItemEquip()");
		Hashtable htEquip			= SharedObject2.GetInstance().HashTableEquip;
		Hashtable htCos				= SharedObject2.GetInstance().HashTableCos;
		
		List<EquipInfo> equipInfo	= SharedObject2.GetInstance().equipList;
		List<CostumeInfo> cosInfo	= SharedObject2.GetInstance().costumeList;

		int nItemInfoIndex = 0;
		
		// The hashtable maps an item ID to its row in equipList. Convert.ToInt32(null) returns 0,
		// so an ID absent from the table selects row 0.
		nItemInfoIndex 				= System.Convert.ToInt32(htEquip[equipSelectInfo.mRodID]);
		
		// GetGradeIcon maps the grade code to a frame sprite; for example, grade "2" gives
		// "itembox_rare".
		m_ItemPenalRod.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = 
			GetGradeIcon(equipSelectInfo.m_RodGrade);
		m_ItemPenalRod.transform.FindChild("Item").FindChild("ItemRod").GetComponent<UISprite>().spriteName = equipInfo[nItemInfoIndex].Item_Icon;
		
		//낚시대
		if(equipSelectInfo.mRodDur != string.Empty)
		{
			if(equipSelectInfo.mRodDur != string.Empty)
			{
				int tRodDur = System.Convert.ToInt32(equipSelectInfo.mRodDur);
				
				// Repair icon threshold: a durability of 3 or less shows it, so "3" shows the icon
				// and "4" hides it. An empty durability skips this block and leaves the icon in
				// its previous state.
				if(tRodDur <= 3)
				{
					m_ItemPenalRod.transform.FindChild("Icon_repair").gameObject.SetActive(true);
				}
				else
				{
					m_ItemPenalRod.transform.FindChild("Icon_repair").gameObject.SetActive(false);
				}
			}
		}
		
		m_ItemPenalRod.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = equipSelectInfo.mRodDur;
		m_ItemPenalRod.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = equipSelectInfo.mRodMaxDur;
		// The enchant label reads "+" followed by the level, so "5" shows "+5"; level "0" hides
		// the label. The comparison is on strings.
		if(equipSelectInfo.RodEnchantLv != "0"){//인첸이 0일수도 있다. 
			m_ItemPenalRod.transform.FindChild("Enchant").gameObject.SetActive(true);
			m_ItemPenalRod.transform.FindChild("Enchant").GetComponent<UILabel>().text = "+"+equipSelectInfo.RodEnchantLv;
		}
		else{
			m_ItemPenalRod.transform.FindChild("Enchant").gameObject.SetActive(false);
		}
		
		
		// On tap, the slot object carries what ClickMyEquipItemDetail reads: the slot name "Rod",
		// the item ID and its sequence number.
		m_ItemPenalRod.AddComponent<ClickMyEquipItemDetail>();
		m_ItemPenalRod.GetComponent<ClickMyEquipItemDetail>().m_SlotName = "Rod";
		m_ItemPenalRod.GetComponent<ClickMyEquipItemDetail>().m_ItemName = equipSelectInfo.mRodID;
		m_ItemPenalRod.GetComponent<ClickMyEquipItemDetail>().m_ItemSeqNum = equipSelectInfo.mRodSeq;
		
		GameObject tSynthIcon = m_ItemPenalRod.transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
		// Synthesis level "0" hides the star. Any other value picks the sprite "Icon_GlobalSynth"
		// followed by the level, so "2" gives "Icon_GlobalSynth2".
		if (equipSelectInfo.m_RodSynthLv != "0")
		{
			tSynthIcon.SetActive(true);
			tSynthIcon.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + equipSelectInfo.m_RodSynthLv;
		}
		else
		{
			tSynthIcon.SetActive(false);
		}
		
		
		nItemInfoIndex 				= System.Convert.ToInt32(htEquip[equipSelectInfo.mFloatName]);
		
		m_ItemPenalFloat.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = 
			GetGradeIcon(equipSelectInfo.m_FloatGreade);
		
		m_ItemPenalFloat.transform.FindChild("Item").FindChild("ItemFloat").GetComponent<UISprite>().spriteName = equipInfo[nItemInfoIndex].Item_Icon;
		
		//찌
		if(equipSelectInfo.mFloatDur == string.Empty)
			equipSelectInfo.mFloatDur = "0";
		// An empty float durability has just been replaced by "0" in the shared equipSelectInfo
		// itself. It therefore converts cleanly, shows the repair icon and displays "0" as the
		// current durability, here and wherever else that field is read.
		int tFloatDur = System.Convert.ToInt32(equipSelectInfo.mFloatDur);
		
		if(tFloatDur <= 3)
		{
			m_ItemPenalFloat.transform.FindChild("Icon_repair").gameObject.SetActive(true);
		}
		else
		{
			m_ItemPenalFloat.transform.FindChild("Icon_repair").gameObject.SetActive(false);
		}
		
		m_ItemPenalFloat.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = equipSelectInfo.mFloatDur;
		m_ItemPenalFloat.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = equipSelectInfo.mFloatMaxDur;
		if(equipSelectInfo.FloatEnchantLv != "0"){//인첸이 0일수도 있다. 
			m_ItemPenalFloat.transform.FindChild("Enchant").gameObject.SetActive(true);
			m_ItemPenalFloat.transform.FindChild("Enchant").GetComponent<UILabel>().text = "+"+equipSelectInfo.FloatEnchantLv;
		}
		else{
			m_ItemPenalFloat.transform.FindChild("Enchant").gameObject.SetActive(false);
		}
		
		m_ItemPenalFloat.AddComponent<ClickMyEquipItemDetail>();
		m_ItemPenalFloat.GetComponent<ClickMyEquipItemDetail>().m_SlotName = "Float";
		m_ItemPenalFloat.GetComponent<ClickMyEquipItemDetail>().m_ItemName = equipSelectInfo.mFloatName;
		m_ItemPenalFloat.GetComponent<ClickMyEquipItemDetail>().m_ItemSeqNum = equipSelectInfo.mFloatSeq;
		
		GameObject tSynthIconFloat = m_ItemPenalFloat.transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
		if (equipSelectInfo.m_FloatSynthLv != "0")
		{
			tSynthIconFloat.SetActive(true);
			tSynthIconFloat.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + equipSelectInfo.m_FloatSynthLv;
		}
		else
		{
			tSynthIconFloat.SetActive(false);
		}
		
		//-- Costume.
		nItemInfoIndex 				= System.Convert.ToInt32(htCos[cosSelectInfo.mHairName]);
		
		//머리카락
		m_ItemPenalHair.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(cosSelectInfo.m_HairGrade);
		// Costume icons come from costumeList through HashTableCos, an index space separate from
		// the equipment tables.
		m_ItemPenalHair.transform.FindChild("Item").FindChild("ItemHair").GetComponent<UISprite>().spriteName = cosInfo[nItemInfoIndex].ItemIcon;
		
		// Convert.ToInt32 throws FormatException on an empty or non-numeric string, which ends the
		// method before the remaining slots are filled; the same holds for upper and pants below.
		int tHairDur = System.Convert.ToInt32(cosSelectInfo.mHairDur);
		
		if(tHairDur <= 3)
		{
			m_ItemPenalHair.transform.FindChild("Icon_repair").gameObject.SetActive(true);
		}
		else
		{
			m_ItemPenalHair.transform.FindChild("Icon_repair").gameObject.SetActive(false);
		}
		
		m_ItemPenalHair.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = cosSelectInfo.mHairDur;
		m_ItemPenalHair.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = cosSelectInfo.mHairMaxDur;
		
		// Growth and its maximum are compared as strings. When they are equal, the counter panel
		// is swapped for the max icon; otherwise Label_num shows the current growth.
		if(cosSelectInfo.m_HairGrowth == cosSelectInfo.m_HairMaxGrow){
			m_ItemPenalHair.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
			m_ItemPenalHair.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
		}
		else{
			m_ItemPenalHair.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
			m_ItemPenalHair.transform.FindChild("Panel_upgrade").FindChild("Label_num").GetComponent<UILabel>().text = 
				cosSelectInfo.m_HairGrowth;
			m_ItemPenalHair.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
		}
		m_ItemPenalHair.AddComponent<ClickMyEquipItemDetail>();
		m_ItemPenalHair.GetComponent<ClickMyEquipItemDetail>().m_SlotName = "Hair";
		m_ItemPenalHair.GetComponent<ClickMyEquipItemDetail>().m_ItemName = cosSelectInfo.mHairName;
		m_ItemPenalHair.GetComponent<ClickMyEquipItemDetail>().m_ItemSeqNum = cosSelectInfo.mHairSeq;
		
		//상의의
		nItemInfoIndex 				= System.Convert.ToInt32(htCos[cosSelectInfo.mUpperName]);
		
		m_ItemPenalUpper.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(cosSelectInfo.m_UpperGrade);
		m_ItemPenalUpper.transform.FindChild("Item").FindChild("ItemUpper").GetComponent<UISprite>().spriteName = cosInfo[nItemInfoIndex].ItemIcon;
		
		// Same repair threshold as the other slots: a durability of 3 or less shows the icon.
		int tUpperDur = System.Convert.ToInt32(cosSelectInfo.mUpperDur);
		
		if(tUpperDur <= 3)
		{
			m_ItemPenalUpper.transform.FindChild("Icon_repair").gameObject.SetActive(true);
		}
		else
		{
			m_ItemPenalUpper.transform.FindChild("Icon_repair").gameObject.SetActive(false);
		}
		
		m_ItemPenalUpper.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = cosSelectInfo.mUpperDur;
		m_ItemPenalUpper.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = cosSelectInfo.mUpperMaxDur;
		
		if(cosSelectInfo.m_UpperGrowth == cosSelectInfo.m_UpperMaxGrow){
			m_ItemPenalUpper.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
			m_ItemPenalUpper.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
		}
		else{
			m_ItemPenalUpper.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
			m_ItemPenalUpper.transform.FindChild("Panel_upgrade").FindChild("Label_num").GetComponent<UILabel>().text = 
				cosSelectInfo.m_UpperGrowth;
			m_ItemPenalUpper.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
		}
		m_ItemPenalUpper.AddComponent<ClickMyEquipItemDetail>();
		m_ItemPenalUpper.GetComponent<ClickMyEquipItemDetail>().m_SlotName = "Upper";
		m_ItemPenalUpper.GetComponent<ClickMyEquipItemDetail>().m_ItemName = cosSelectInfo.mUpperName;
		m_ItemPenalUpper.GetComponent<ClickMyEquipItemDetail>().m_ItemSeqNum = cosSelectInfo.mUpperSeq;
		
		//바지
		nItemInfoIndex 				= System.Convert.ToInt32(htCos[cosSelectInfo.mPantsName]);
		
		m_ItemPenalPants.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(cosSelectInfo.m_PantsGrade);
		m_ItemPenalPants.transform.FindChild("Item").FindChild("ItemPants").GetComponent<UISprite>().spriteName = cosInfo[nItemInfoIndex].ItemIcon;
		
		int tPantsDur = System.Convert.ToInt32(cosSelectInfo.mPantsDur);
		
		if(tPantsDur <= 3)
		{
			m_ItemPenalPants.transform.FindChild("Icon_repair").gameObject.SetActive(true);
		}
		else
		{
			m_ItemPenalPants.transform.FindChild("Icon_repair").gameObject.SetActive(false);
		}
		
		m_ItemPenalPants.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = cosSelectInfo.mPantsDur;
		m_ItemPenalPants.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = cosSelectInfo.mPantsMaxDur;
		
		// Pants compare against m_PantsMaxGrowth; otherwise this follows the same growth rule as
		// hair and upper.
		if(cosSelectInfo.m_PantsGrowth == cosSelectInfo.m_PantsMaxGrowth){
			m_ItemPenalPants.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
			m_ItemPenalPants.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
		}
		else{
			m_ItemPenalPants.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
			m_ItemPenalPants.transform.FindChild("Panel_upgrade").FindChild("Label_num").GetComponent<UILabel>().text = 
				cosSelectInfo.m_PantsGrowth;
			m_ItemPenalPants.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
		}
		
		m_ItemPenalPants.AddComponent<ClickMyEquipItemDetail>();
		m_ItemPenalPants.GetComponent<ClickMyEquipItemDetail>().m_SlotName = "Pants";
		m_ItemPenalPants.GetComponent<ClickMyEquipItemDetail>().m_ItemName = cosSelectInfo.mPantsName;
		m_ItemPenalPants.GetComponent<ClickMyEquipItemDetail>().m_ItemSeqNum = cosSelectInfo.mPantsSeq;
		
		//Accessory
		nItemInfoIndex 				= System.Convert.ToInt32(htCos[cosSelectInfo.mAccessoryName]);
		
		
		// Accessories take the "noEquip" path when the grade code is unknown: the frame, growth
		// panel, max icon and item sprite are all hidden.
		if(GetGradeIcon(cosSelectInfo.m_AccessoryGrade) == "noEquip"){		//컨슘템과 악세는 장착상태가 noEquip인 경우가 많다.
			m_ItemPenalAcc.transform.FindChild("Icon_grade").gameObject.SetActive(false);
			m_ItemPenalAcc.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
			m_ItemPenalAcc.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
			m_ItemPenalAcc.transform.FindChild("Item").FindChild("ItemAccessory").gameObject.SetActive(false);
			m_ItemPenalAcc.transform.FindChild("Icon_grade").gameObject.SetActive(false);
		}
		else{
			m_ItemPenalAcc.transform.FindChild("Item").FindChild("ItemAccessory").gameObject.SetActive(true);
			m_ItemPenalAcc.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = GetGradeIcon(cosSelectInfo.m_AccessoryGrade);
			m_ItemPenalAcc.transform.FindChild("Icon_grade").gameObject.SetActive(true);
			
			if(cosSelectInfo.m_AccessoryGrowth == cosSelectInfo.m_AccessoryMaxGrow){
				m_ItemPenalAcc.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
				m_ItemPenalAcc.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
			}
			else{
				m_ItemPenalAcc.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
				m_ItemPenalAcc.transform.FindChild("Panel_upgrade").FindChild("Label_num").GetComponent<UILabel>().text = 
					cosSelectInfo.m_AccessoryGrowth;
				m_ItemPenalAcc.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
			}
		}
		
		
		// This runs in both branches, so a hidden accessory sprite still receives the icon name
		// from the row selected above.
		m_ItemPenalAcc.transform.FindChild("Item").FindChild("ItemAccessory").GetComponent<UISprite>().spriteName = cosInfo[nItemInfoIndex].ItemIcon;
		
		// An empty accessory durability hides the slash between the two durability labels and
		// leaves the repair icon as it was. A non-empty value follows the same 3-or-less rule as
		// the other slots.
		if(cosSelectInfo.mAccessoryDur != string.Empty)
		{
			m_ItemPenalAcc.transform.FindChild("PanelDur").FindChild("DurSlash").gameObject.SetActive(true);
			//악세서리
			
			int tAccDur = System.Convert.ToInt32(cosSelectInfo.mAccessoryDur);
			
			if(tAccDur <= 3)
			{
				m_ItemPenalAcc.transform.FindChild("Icon_repair").gameObject.SetActive(true);
			}
			else
			{
				m_ItemPenalAcc.transform.FindChild("Icon_repair").gameObject.SetActive(false);
			}
		}
		else
		{
			m_ItemPenalAcc.transform.FindChild("PanelDur").FindChild("DurSlash").gameObject.SetActive(false);
		}
		m_ItemPenalAcc.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = cosSelectInfo.mAccessoryDur;
		m_ItemPenalAcc.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = cosSelectInfo.mAccessoryMaxDur;
		
		m_ItemPenalAcc.AddComponent<ClickMyEquipItemDetail>();
		m_ItemPenalAcc.GetComponent<ClickMyEquipItemDetail>().m_SlotName = "Acc";
		m_ItemPenalAcc.GetComponent<ClickMyEquipItemDetail>().m_ItemName = cosSelectInfo.mAccessoryName;
		m_ItemPenalAcc.GetComponent<ClickMyEquipItemDetail>().m_ItemSeqNum = cosSelectInfo.mAccessorySeq;
	}
	
	/// <summary>
	/// Fills the three consumable slots (fishing line, bait, chum) from the static
	/// FishingSupplyInfo holder. Line and chum rows come from useList through HashTableUse, and
	/// bait rows from baitList through HashTableBait. These slots show a quantity in the DurSlash
	/// label instead of current and max durability. A quantity of "-1" shows text-table entry "14"
	/// in place of a number.
	/// </summary>
	public void SetMyItemSupply()
	{
		Hashtable htUse		= SharedObject2.GetInstance().HashTableUse;
		Hashtable htBait	= SharedObject2.GetInstance().HashTableBait;
		
		List<UseInfo> useInfo	= SharedObject2.GetInstance().useList;
		List<BaitInfo> baitInfo	= SharedObject2.GetInstance().baitList;
		
		Hashtable htTextTable = CConvertKorean.KoreaHashTable;
		
		//낚시줄
		int tRandNum = System.Convert.ToInt32(htUse[FishingSupplyInfo.m_LineID]);
		if(GetGradeIcon(FishingSupplyInfo.m_LineGrade) == "noEquip")
		{
			m_ItemPenalFishingGut.transform.FindChild("Icon_grade").gameObject.SetActive(false);			
			m_ItemPenalFishingGut.transform.FindChild("Item").FindChild("ItemFishinggut").gameObject.SetActive(false);
		}
		else
		{
			m_ItemPenalFishingGut.transform.FindChild("Item").FindChild("ItemFishinggut").gameObject.SetActive(true);
			m_ItemPenalFishingGut.transform.FindChild("Icon_grade").gameObject.SetActive(true);	
			m_ItemPenalFishingGut.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = 
				GetGradeIcon(FishingSupplyInfo.m_LineGrade);
		}
		
		m_ItemPenalFishingGut.transform.FindChild("Item").FindChild("ItemFishinggut").GetComponent<UISprite>().spriteName = useInfo[tRandNum].Item_Icon;
		
		if(FishingSupplyInfo.m_LineQty == "-1")
		{
			m_ItemPenalFishingGut.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = htTextTable["14"].ToString();
		}
		else
		{
			m_ItemPenalFishingGut.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = 
				FishingSupplyInfo.m_LineQty;
		}
		//낚시줄
		m_ItemPenalFishingGut.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(false);
		// The max and current durability labels are hidden, so DurSlash is the only count text,
		// and consumable slots never show an enchant label.
		m_ItemPenalFishingGut.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(false);
		m_ItemPenalFishingGut.transform.FindChild("Enchant").gameObject.SetActive(false);
		
		
		// Supply slots receive only a slot name and item ID, with no sequence number.
		m_ItemPenalFishingGut.AddComponent<ClickMyEquipItemDetail>();
		m_ItemPenalFishingGut.GetComponent<ClickMyEquipItemDetail>().m_SlotName = "FishingGut";
		m_ItemPenalFishingGut.GetComponent<ClickMyEquipItemDetail>().m_ItemName = FishingSupplyInfo.m_LineID;
		
		//밑밥
		tRandNum = System.Convert.ToInt32(htBait[FishingSupplyInfo.m_BaitID]);
		
		if(GetGradeIcon(FishingSupplyInfo.m_BaitGrade) == "noEquip")
		{
			m_ItemPenalBait.transform.FindChild("Item").FindChild("ItemBait").gameObject.SetActive(false);
			m_ItemPenalBait.transform.FindChild("Icon_grade").gameObject.SetActive(false);
		}
		else
		{
			m_ItemPenalBait.transform.FindChild("Item").FindChild("ItemBait").gameObject.SetActive(true);
			m_ItemPenalBait.transform.FindChild("Icon_grade").gameObject.SetActive(true);
			m_ItemPenalBait.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = 
				GetGradeIcon(FishingSupplyInfo.m_BaitGrade);
		}
		
		m_ItemPenalBait.transform.FindChild("Item").FindChild("ItemBait").GetComponent<UISprite>().spriteName = baitInfo[tRandNum].Item_Icon;
		
		if(FishingSupplyInfo.m_BaitQty == "-1")
		{
			m_ItemPenalBait.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = htTextTable["14"].ToString();
		}
		else
		{
			m_ItemPenalBait.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = FishingSupplyInfo.m_BaitQty;
		}
		
		m_ItemPenalBait.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(false);
		m_ItemPenalBait.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(false);
		m_ItemPenalBait.transform.FindChild("Enchant").gameObject.SetActive(false);
		
		m_ItemPenalBait.AddComponent<ClickMyEquipItemDetail>();
		m_ItemPenalBait.GetComponent<ClickMyEquipItemDetail>().m_SlotName = "Bait";
		m_ItemPenalBait.GetComponent<ClickMyEquipItemDetail>().m_ItemName = FishingSupplyInfo.m_BaitID;
		
		//집어(떡밥)
		tRandNum = System.Convert.ToInt32(htUse[FishingSupplyInfo.m_ChumID]);
		
		// The chum grade frame and the chum item sprite are decided separately: the frame follows
		// the grade code, and the sprite follows whether an ID is set.
		if(GetGradeIcon(FishingSupplyInfo.m_ChumGrade) == "noEquip")
		{
			m_ItemPenalGbait.transform.FindChild("Icon_grade").gameObject.SetActive(false);
		}
		else{
			m_ItemPenalGbait.transform.FindChild("Icon_grade").gameObject.SetActive(true);
			m_ItemPenalGbait.transform.FindChild("Icon_grade").GetComponent<UISprite>().spriteName = 
				GetGradeIcon(FishingSupplyInfo.m_ChumGrade);
		}
		// An empty chum ID hides the sprite, so the row index computed above for it is not used.
		if(FishingSupplyInfo.m_ChumID == string.Empty
			|| FishingSupplyInfo.m_ChumID == string.Empty)
		{
			m_ItemPenalGbait.transform.FindChild("Item").FindChild("ItemGbait").gameObject.SetActive(false);
		}
		else
		{
			m_ItemPenalGbait.transform.FindChild("Item").FindChild("ItemGbait").gameObject.SetActive(true);
			m_ItemPenalGbait.transform.FindChild("Item").FindChild("ItemGbait").GetComponent<UISprite>().spriteName 
				= useInfo[tRandNum].Item_Icon;
		}
		
		if(FishingSupplyInfo.m_ChumQty == "-1")
		{
			m_ItemPenalGbait.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = htTextTable["14"].ToString();
		}
		else
		{
			m_ItemPenalGbait.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = FishingSupplyInfo.m_ChumQty;
		}
			
			m_ItemPenalGbait.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(false);
			m_ItemPenalGbait.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(false);
			m_ItemPenalGbait.transform.FindChild("Enchant").gameObject.SetActive(false);
			
			m_ItemPenalGbait.AddComponent<ClickMyEquipItemDetail>();
			m_ItemPenalGbait.GetComponent<ClickMyEquipItemDetail>().m_SlotName = "GBait";
			m_ItemPenalGbait.GetComponent<ClickMyEquipItemDetail>().m_ItemName = FishingSupplyInfo.m_ChumID;
		}
	
	/// <summary>
	/// Rebuilds the inventory grid with equipment entries from MyItemdataSetting, then calls
	/// CreateEmptySlot and CreateExtendInven to append empty blocks and the extension block.
	/// Entries whose m_CurEquiped is "Y" are skipped, so only unequipped items get a block.
	/// </summary>
	public void CreateItemPenal(CurSlotInfo emptySlot,NextSlotData nextSlot)
	{
		MyItemdataSetting tMyItemDataSet = GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>();
		int tMyItemCnt = tMyItemDataSet.GetMyItemDataCnt();
		
		// Unity's Destroy takes effect at the end of the frame, so childCount stays fixed during
		// this loop and every existing child is marked. The old blocks stay under the parent while
		// the new ones are added after them.
		for(int i = 0; i < m_ItemPenalParent.transform.childCount; i++)
		{
			Destroy(m_ItemPenalParent.transform.GetChild(i).gameObject);
		}
		
		for(int i = 0; i < tMyItemCnt; i++)
		{
			MyItemData tData = tMyItemDataSet.GetMyItemData(i);

			if(tData.m_CurEquiped == "Y")
				continue;

			// The prefab is loaded from a Resources folder. If the path is absent, Resources.Load
			// returns null and Instantiate throws.
			GameObject ObjItem 	=	(GameObject)Instantiate(Resources.
				Load("2D/Prefebs/Myinfo_itemblock_equip"));

			ObjItem.transform.parent		=	m_ItemPenalParent.transform;
			ObjItem.transform.localScale	=	new Vector3(1f,1f,1f);
			ObjItem.transform.localPosition	=	new Vector3(0f,0f,0f);

			// Names start with 100 plus the loop index, so the fourth entry with ID "X" becomes
			// "103_X". The index also counts skipped equipped entries, so the numbers can have
			// gaps; with three digits, string order equals numeric order.
			ObjItem.name 					= (100 + i)+"_"+tData.m_ItemID;
			
			//내구도
			int tCurDur = System.Convert.ToInt32(tData.m_CurDur);
			
			if(tCurDur <= 3)
			{
				ObjItem.transform.FindChild("Icon_repair").gameObject.SetActive(true);
			}
			else
			{
				ObjItem.transform.FindChild("Icon_repair").gameObject.SetActive(false);
			}
			
			ObjItem.transform.FindChild("NowDur").GetComponent<UILabel>().text = tData.m_CurDur;
			ObjItem.transform.FindChild("MaxDur").GetComponent<UILabel>().text = tData.m_MaxDur;
			
			//등급에 맞는 아이템 틀과 아이콘 표시
			ObjItem.transform.FindChild("Sprite (itembox_normal)").GetComponent<UISprite>().spriteName = 
				GetGradeIcon(tData.m_ItemGrade);
			// GradeName returns an empty sprite name for a grade code outside "0" to "3".
			ObjItem.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = 
				GradeName(tData.m_ItemGrade);

			ObjItem.transform.FindChild("LabelParts").GetComponent<UILabel>().text = GetItemPartsName(tData.m_Parts);
			// LabelDesc first receives the raw item ID and is then overwritten with GetItemName's
			// display name. Likewise, the Enchant text set here is later replaced by its "+" form
			// or hidden.
			ObjItem.transform.FindChild("LabelDesc").GetComponent<UILabel>().text = tData.m_ItemID;
			ObjItem.transform.FindChild("Enchant").GetComponent<UILabel>().text = tData.m_EnchantLev;
			ObjItem.transform.FindChild("LabelDesc").GetComponent<UILabel>().text = GetItemName(tData.m_ItemID, tData.m_Parts);
			GameObject tSynthIcon = ObjItem.transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
			
			if(tData.m_Synth_lvl != "0")
			{
				tSynthIcon.SetActive(true);
				tSynthIcon.GetComponent<UISprite>().spriteName = 
					"Icon_GlobalSynth" + tData.m_Synth_lvl;
			}
			else
			{
				tSynthIcon.SetActive(false);
			}
			
			// The player level is read from CharacterInfoEx on "SceneManager" for each entry. Both
			// it and the entry's required level must be numeric strings.
			string tLevel = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl;
			int tPlayerLev = System.Convert.ToInt32(tLevel);
			int tNeedLev = System.Convert.ToInt32(tData.m_ReqLev);
			
			// "[ffffff]" and "[FF0000]" are NGUI color markup closed by "[-]". With player level
			// 10 and a required "12", both "Lv." and "12" are red; equal levels count as met and
			// show white.
			if(tPlayerLev >= tNeedLev)
			{
				ObjItem.transform.Find("LabelLVFix").gameObject.GetComponent<UILabel>().text = 
					"[ffffff]Lv.[-]";
				ObjItem.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text = 
					"[ffffff]"+tData.m_ReqLev+"[-]";
			}
			else
			{
				ObjItem.transform.Find("LabelLVFix").gameObject.GetComponent<UILabel>().text = 
					"[FF0000]Lv.[-]";
				ObjItem.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text = 
					"[FF0000]"+tData.m_ReqLev+"[-]";
			}
			
			//인챈트 수치 표시
			if(tData.m_EnchantLev != "0")
			{
				ObjItem.transform.FindChild("Enchant").gameObject.SetActive(true);
				ObjItem.transform.FindChild("Enchant").GetComponent<UILabel>().text = 
					"+"+tData.m_EnchantLev;
			}
			else
			{
				ObjItem.transform.FindChild("Enchant").gameObject.SetActive(false);
			}

			//강화 레벨을 강화가 아이템 일때만 표시하도록함.
			if(tData.m_GrowOrEnch == "G")
			{
				// Growth display applies only to entries whose m_GrowOrEnch is "G". At max growth,
				// the number and its caption give way to the max icon; for any other entry both
				// are hidden.
				if(tData.m_Growth == tData.m_MaxGrowth)
				{
					ObjItem.transform.FindChild("Label_num").gameObject.SetActive(false);
					ObjItem.transform.FindChild("Label_text").gameObject.SetActive(false);
					ObjItem.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
				}
				else{
					ObjItem.transform.FindChild("Label_num").gameObject.SetActive(true);
					ObjItem.transform.FindChild("Label_text").gameObject.SetActive(true);
					ObjItem.transform.FindChild("Label_num").gameObject.GetComponent<UILabel>().
						text = tData.m_Growth;
					ObjItem.transform.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
				}
			}
			else
			{
				ObjItem.transform.FindChild("Label_num").gameObject.SetActive(false);
				ObjItem.transform.FindChild("Label_text").gameObject.SetActive(false);	
			}
			
			GlobalFunc.SetIcon(ObjItem, tData.m_ItemID, "0");
			
			// CPrefabInfo stores the ID, issue sequence, part code and enchant level, with
			// m_ItemType 1 for equipment. CreateSupplyItem sets 2, and coupon blocks get no
			// CPrefabInfo.
			ObjItem.AddComponent<CMyItemPanelSelect>();
			ObjItem.AddComponent<CPrefabInfo>();
			ObjItem.GetComponent<CPrefabInfo>().mID = tData.m_ItemID;
			ObjItem.GetComponent<CPrefabInfo>().mSeq = tData.m_IssueSeq;
			ObjItem.GetComponent<CPrefabInfo>().mCategory = tData.m_Parts;
			ObjItem.GetComponent<CPrefabInfo>().EnchantLv = tData.m_EnchantLev;
			
			ObjItem.GetComponent<CPrefabInfo>().m_ItemType = 1;	//장비세팅

		}

		// Empty blocks and the extension block are appended after the item blocks, and
		// CreateExtendInven repositions the grid last.
		CreateEmptySlot(emptySlot);
		CreateExtendInven(nextSlot);
	}
	
	/// <summary>
	/// Appends one empty block per free slot, computed as capacity minus occupied: capacity "20"
	/// with occupied "14" adds 6 blocks. If occupied is equal to or greater than capacity, nothing
	/// is added. Both fields must be numeric strings.
	/// </summary>
	public void CreateEmptySlot(CurSlotInfo data)
	{
		MyItemdataSetting tMyItemDataSet = GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>();
		int tCapaCount = System.Convert.ToInt32(data.m_Capacity) - System.Convert.ToInt32(data.m_Occupied);
		for(int i = 0; i < tCapaCount; i++)
		{
			GameObject ObjItem 	=	(GameObject)Instantiate(Resources.
				Load("2D/Prefebs/Myinfo_itemblock_empty"));
			
			ObjItem.transform.parent		=	m_ItemPenalParent.transform;
			// Every empty block gets the same name, "yy" followed by the free count (for example
			// "yy6"). A leading letter places these after the digit-prefixed item names in a name
			// ordering.
			ObjItem.name 					= "yy"+tCapaCount.ToString();
			ObjItem.transform.localScale	=	new Vector3(1f,1f,1f);
			ObjItem.transform.localPosition	=	new Vector3(0f,0f,0f);
		}
	}
	
	/// <summary>
	/// Adds the purchasable extension block when NextSlotData has a slot level, then has the grid
	/// reposition. When m_SlotLev is null, only the reposition happens.
	/// </summary>
	public void CreateExtendInven(NextSlotData data)
	{
		// Deactivating and reactivating the parent runs OnDisable and OnEnable on it and its
		// active children before the block is added.
		m_ItemPenalParent.SetActive(false);
		m_ItemPenalParent.SetActive(true);
		if(data.m_SlotLev != null)
		{
			GameObject ObjItem 	=	(GameObject)Instantiate(Resources.
				Load("2D/Prefebs/Myinfo_itemblock_Plus"));

			ObjItem.transform.parent		=	m_ItemPenalParent.transform;
			// "zzz9" orders after both the "100…" item names and the "yy…" empty names when sorted
			// by name.
			ObjItem.name 					= "zzz9";
			ObjItem.transform.localScale	=	new Vector3(1f,1f,1f);
			ObjItem.transform.localPosition	=	new Vector3(0f,0f,0f);
			ObjItem.transform.FindChild("LabelName").GetComponent<UILabel>().text = data.m_Desc;
			ObjItem.transform.FindChild("LavelPrice").GetComponent<UILabel>().text = data.m_Price;
			// Both currency icons are hidden first, and then one is shown: currency "0" shows the
			// cash icon, and any other value shows the gold icon.
			ObjItem.transform.FindChild("Sprite (icon_cash)").gameObject.SetActive(false);
			ObjItem.transform.FindChild("Sprite (icon_gold)").gameObject.SetActive(false);
	
			if(data.m_Currency == "0")
			{
				ObjItem.transform.FindChild("Sprite (icon_cash)").gameObject.SetActive(true);
			}
			else
			{
				ObjItem.transform.FindChild("Sprite (icon_gold)").gameObject.SetActive(true);
			}
			ObjItem.AddComponent<CMyInfoInveMenu>();
		}
		// repositionNow asks UIGrid to lay out its children again; the grid is then passed to
		// SharedObject2.ResetGrid.
		m_ItemPenalParent.GetComponent<UIGrid>().repositionNow = true;
		SharedObject2.GetInstance().ResetGrid(m_ItemPenalParent);
	}
	
	/// <summary>
	/// Same rebuild as CreateItemPenal, but for consumables from GetMyItemSupplyData. Blocks show
	/// no durability, enchant or growth; the quantity goes in DurSlash, with "-1" replaced by
	/// text-table entry "14".
	/// </summary>
	public void CreateSupplyItem(CurSlotInfo emptySlot,NextSlotData nextSlot)
	{
		Hashtable htTextTable = CConvertKorean.KoreaHashTable;
		
		MyItemdataSetting tMyItemDataSet = GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>();
		int tMyItemCnt = tMyItemDataSet.GetMyItemSupplyDataCnt();
		
		for(int i = 0; i < m_ItemPenalParent.transform.childCount; i++)
		{
			Destroy(m_ItemPenalParent.transform.GetChild(i).gameObject);
		}
		
		for(int i = 0; i < tMyItemCnt; i++)
		{
			MyItemSupplyData tData = tMyItemDataSet.GetMyItemSupplyData(i);

			Debug.Log("CurEquiped = " + tData.m_CurEquiped);

			if(tData.m_CurEquiped == "Y")
				continue;

			GameObject ObjItem 	= (GameObject)Instantiate(Resources.Load("2D/Prefebs/Myinfo_itemblock_equip"));
			
			// Here the name is 100 plus the index followed by the instance name, such as
			// "103Myinfo_itemblock_equip(Clone)", rather than the item ID.
			ObjItem.name = (100 + i)+ObjItem.name;
			ObjItem.transform.parent		=	m_ItemPenalParent.transform;
			ObjItem.transform.localScale	=	new Vector3(1f,1f,1f);
			ObjItem.transform.localPosition	=	new Vector3(0f,0f,0f);
			
			//내구도
			
			ObjItem.transform.FindChild("NowDur").gameObject.SetActive(false);
			ObjItem.transform.FindChild("MaxDur").gameObject.SetActive(false);
			//소모품의 경우 수량 무제한 텍스트로 바꿔준다.
			if(tData.m_ItemQty == "-1")
			{
				ObjItem.transform.FindChild("DurSlash").GetComponent<UILabel>().
					text = htTextTable["14"].ToString();
			}
			else
			{
				ObjItem.transform.FindChild("DurSlash").GetComponent<UILabel>().
					text = tData.m_ItemQty;
			}
			
			//등급에 맞는 아이템 틀과 아이콘 표시
			ObjItem.transform.FindChild("Sprite (itembox_normal)").GetComponent<UISprite>().spriteName = 
				GetGradeIcon(tData.m_ItemGrade);
			ObjItem.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = 
				GradeName(tData.m_ItemGrade);

			ObjItem.transform.FindChild("LabelParts").GetComponent<UILabel>().text = GetItemPartsName(tData.m_ItemParts);
			//아이템 이름
			ObjItem.transform.FindChild("LabelLV").GetComponent<UILabel>().text = tData.m_ReqLev;
			ObjItem.transform.FindChild("LabelDesc").GetComponent<UILabel>().text = tData.m_ItemID;
			ObjItem.transform.FindChild("Enchant").gameObject.SetActive(false);
			ObjItem.transform.FindChild("LabelDesc").GetComponent<UILabel>().text = GetItemName(tData.m_ItemID, tData.m_ItemParts);
			ObjItem.transform.FindChild("Label_num").gameObject.SetActive(false);
			ObjItem.transform.FindChild("Label_text").gameObject.SetActive(false);
							
			ObjItem.AddComponent<CMyItemPanelSelect>();
			ObjItem.AddComponent<CPrefabInfo>();
			ObjItem.GetComponent<CPrefabInfo>().mID = tData.m_ItemID;
			ObjItem.GetComponent<CPrefabInfo>().mCategory = tData.m_ItemParts;
			ObjItem.GetComponent<CPrefabInfo>().m_ItemType = 2;	//소모품
			
			GlobalFunc.SetIcon(ObjItem, tData.m_ItemID, "0");
		}
		
		CreateEmptySlot(emptySlot);
		CreateExtendInven(nextSlot);
	}
	
	/// <summary>
	/// Rebuilds the grid with coupon blocks from GetMyItemCouponData and pads it with empty blocks
	/// to a total of five. It takes no slot data and adds no extension block.
	/// </summary>
	public void CreateCuponItem()
	{
		MyItemdataSetting tMyItemDataSet = GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>();
		int tMyItemCnt = tMyItemDataSet.GetMyItemCouponDataCnt();
		
		for(int i = 0; i < m_ItemPenalParent.transform.childCount; i++)
		{
			Destroy(m_ItemPenalParent.transform.GetChild(i).gameObject);
		}
		
		if(tMyItemCnt != 0)
		{
			for(int i = 0; i < tMyItemCnt; i++)
			{
				MyItemCouponData tData = tMyItemDataSet.GetMyItemCouponData(i);
				
				GameObject ObjItem 	=	(GameObject)Instantiate(Resources.
					Load("2D/Prefebs/Myinfo_itemblock_equip"));
				
				ObjItem.name = (100 + i)+ObjItem.name;
				ObjItem.transform.parent		=	m_ItemPenalParent.transform;
				ObjItem.transform.localScale	=	new Vector3(1f,1f,1f);
				ObjItem.transform.localPosition	=	new Vector3(0f,0f,0f);
				
				//내구도
				
				ObjItem.transform.FindChild("NowDur").gameObject.SetActive(false);
				ObjItem.transform.FindChild("MaxDur").gameObject.SetActive(false);
				ObjItem.transform.FindChild("DurSlash").GetComponent<UILabel>().text = tData.m_CouponQty;
	
				ObjItem.transform.FindChild("LabelDesc").GetComponent<UILabel>().text = tData.m_CouponName;
				ObjItem.transform.FindChild("Enchant").gameObject.SetActive(false);
				
				// In coupon blocks the level text is "1", the part label uses text-table entry
				// "23", and the grade badge is "grade_normal".
				ObjItem.transform.FindChild("LabelLV").gameObject.GetComponent<UILabel>().text = "1";
				ObjItem.transform.FindChild("Label_num").gameObject.SetActive(false);
				ObjItem.transform.FindChild("Label_text").gameObject.SetActive(false);	
				
				
				
				ObjItem.transform.FindChild("LabelParts").gameObject.SetActive(true);
				ObjItem.transform.FindChild("LabelParts").gameObject.GetComponent<UILabel>().text = 
					CConvertKorean.KoreaHashTable["23"].ToString();
				
				ObjItem.transform.FindChild("SpriteGrade").gameObject.SetActive(true);
				ObjItem.transform.FindChild("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = "grade_normal";
				
				Debug.Log("data.m_CouponID = " + tData.m_CouponID);
				GlobalFunc.SetIcon(ObjItem, tData.m_CouponID, "0");
			}
		}
		
		// Padding fills up to five blocks, so 2 coupons add 3 empty blocks. With more than five
		// coupons, tNum1 is negative and the loop adds none.
		int tNum1 = 5-tMyItemCnt;
		
		for(int i = 0; i < tNum1; i++)
		{
			GameObject ObjItem 	=	(GameObject)Instantiate(Resources.
				Load("2D/Prefebs/Myinfo_itemblock_empty"));
			
			ObjItem.transform.parent		=	m_ItemPenalParent.transform;
			// All padding blocks share one name: "yy" followed by the coupon count.
			ObjItem.name 					= "yy"+tMyItemCnt.ToString();
			ObjItem.transform.localScale	=	new Vector3(1f,1f,1f);
			ObjItem.transform.localPosition	=	new Vector3(0f,0f,0f);
		}
		// The same toggle-and-reposition sequence that CreateExtendInven ends with.
		m_ItemPenalParent.SetActive(false);
		m_ItemPenalParent.SetActive(true);
		m_ItemPenalParent.GetComponent<UIGrid>().repositionNow = true;
		SharedObject2.GetInstance().ResetGrid(m_ItemPenalParent);
	}
	
	// Use this for initialization
	void Start ()
	{
		// Sets the room button image, then sends five requests through the PacketSender child of
		// "SceneManager". None of the panels are filled in this method.
		GameObject.Find("SceneManager").GetComponent<ChangeBtnImg>().SetMyRoomBtn();
		
		PacketSender tPacketSender = GameObject.Find("SceneManager").
			transform.Find("PacketSender").GetComponent<PacketSender>();
		tPacketSender.SendMainInfo(eScene.SCENE_MY_ROOM_INFO);
		tPacketSender.SendMyEquipInfo(eScene.SCENE_MY_ROOM_INFO);
		tPacketSender.SendMyEquipSupplyInfo(eScene.SCENE_MY_ROOM_INFO);
		tPacketSender.SendStatInfo();
		tPacketSender.SendMyItemInfo("0", "Y", string.Empty);
	}
	
	/// <summary>
	/// Maps a grade code to an item-frame sprite: "0" normal, "1" legend, "2" rare, "3" unique. Any
	/// other value, including empty or null, returns "noEquip", which the slot code treats as an
	/// empty slot.
	/// </summary>
	public string GetGradeIcon(string greade)
	{
		string result = string.Empty;
		
		switch(greade)
		{
			case "0": 
			result = "itembox_normal";
			break;
			case "1": 
			result = "itembox_legend";
			break;
			case "2": 
			result = "itembox_rare";
			break;
			case "3": 
			result = "itembox_unique";
			break;
			default:
			result = "noEquip";
			break;
		}
		return result;
	}
	
	/// <summary>
	/// Takes the same grade codes as GetGradeIcon but returns the grade badge sprite. Unknown codes
	/// return an empty string instead of a marker.
	/// </summary>
	public string GradeName(string Grade)
	{
		string result = string.Empty;

		
		if(Grade == "0")
		{
			result = "grade_normal";
		}
		else if(Grade == "1")
		{
			result = "grade_legend";
		}
		else if(Grade == "2")
		{
			result = "grade_rare";
		}
		
		else if(Grade == "3")
		{
			result = "grade_unique";
		}
		return result;
	}
	
	/// <summary>
	/// Part codes "0" to "8" map in order to text-table keys "48" to "56", so "3" reads key "51";
	/// any other code returns an empty string. A key absent from the table makes ToString throw
	/// NullReferenceException.
	/// </summary>
	public string GetItemPartsName(string partsName)
	{
		Hashtable htTextTable = CConvertKorean.KoreaHashTable;
		string result 	  = string.Empty;
		switch(partsName)
		{
			case "0" :
			
			
			return htTextTable["48"].ToString();	//낚시대
			
			case "1" :
			
			return htTextTable["49"].ToString();	//낚시찌
			
			case "2" :
		
			return htTextTable["50"].ToString();	//미끼
			
			case "3" :
				return htTextTable["51"].ToString();	//낚시줄
			
			case "4" :
				return htTextTable["52"].ToString();	//악세서리
			
			case "5" :
				return htTextTable["53"].ToString();	//헤어
			
			case "6" :
				return htTextTable["54"].ToString();	//상의
			
			case "7" :
				return htTextTable["55"].ToString();	//하의
			case "8" :
				return htTextTable["56"].ToString();	//떡밥
		}
		
		return result;
	}
	
	/// <summary>
	/// Looks up a display name by part code: "0" and "4" search the equipment table, "1" and "3"
	/// the use table, "2" the bait table, and "5" to "8" the costume table. An ID absent from the
	/// chosen hashtable yields row 0, and an unknown part code returns an empty string.
	/// </summary>
	public string GetItemName(string itemName, string partsNum)
	{
		Hashtable htEquip 	= SharedObject2.GetInstance().HashTableEquip;
		Hashtable htUse 	= SharedObject2.GetInstance().HashTableUse;
		Hashtable htBait 	= SharedObject2.GetInstance().HashTableBait;
		Hashtable htCos 	= SharedObject2.GetInstance().HashTableCos;
		
		List<EquipInfo> equipInfo	= SharedObject2.GetInstance().equipList;
		List<UseInfo> useInfo		= SharedObject2.GetInstance().useList;
		List<BaitInfo> baitInfo		= SharedObject2.GetInstance().baitList;
		List<CostumeInfo> cosInfo	= SharedObject2.GetInstance().costumeList;
		
		string textName = string.Empty;
		int randNum = 0;
		
		switch(partsNum)
		{
 			case "0" :	//낚시대
				randNum = System.Convert.ToInt32(htEquip[itemName]);
				textName = equipInfo[randNum].K_Name;
				break;
			case "1" :	//낚시찌
				randNum = System.Convert.ToInt32(htUse[itemName]);
				textName = useInfo[randNum].K_Name;
				break;
			case "2" :	//미끼
				randNum = System.Convert.ToInt32(htBait[itemName]);
				textName = baitInfo[randNum].K_Name;
				break;
			case "3" :	//낚시줄
				randNum = System.Convert.ToInt32(htUse[itemName]);
				textName = useInfo[randNum].K_Name;
				break;
			case "4" :	//악세서리 - costume, ItemSlot member Name, intl_str_ID
				randNum = System.Convert.ToInt32(htEquip[itemName]);
				textName = equipInfo[randNum].K_Name;
				break;
				
			case "5" :	//헤어
				//주의!!
				//5, 6, 7, 8 서버에도 equip 파츠 순서가 0~8인데 
				//코스튬 상의,하의,헤어 0,1,2인 상황이고 따라서 코스튬과 장비의 순서가 틀린상태로
				//어떠한 처리도 되어있지 않는 상태이다.
				//필요하다면 코스튬도 장비 처럼 Index를 0~8을 주는 방식으로 바꿔두면
				//이 함수를 고치지 않아도 될것이다. 고치려면 우선 서버를 고치는 방법을 추천한다.
				
				randNum = System.Convert.ToInt32(htCos[itemName]);
				textName = cosInfo[randNum].K_Name;
				break;
			case "6" :	//상의
				randNum = System.Convert.ToInt32(htCos[itemName]);
				textName = cosInfo[randNum].K_Name;
				break;
			case "7" :	//하의
				randNum = System.Convert.ToInt32(htCos[itemName]);
				textName = cosInfo[randNum].K_Name;
				break;
			case "8" :
				randNum = System.Convert.ToInt32(htCos[itemName]);
				textName = cosInfo[randNum].K_Name;
				break;
			
		}
		return textName;
	}
	
	/// <summary>
	/// Frame time is counted only after a level load and while SharedObject2.g_FakeLoadingFlag is
	/// false. With Loading_Time 1.5, the overlay hides on the first frame where the sum reaches
	/// 1.5.
	/// </summary>
	void Update()
	{
		if(m_SceneLoadDone && (!SharedObject2.GetInstance().g_FakeLoadingFlag))
		{
			m_LoadingTime	+= Time.deltaTime;
			
			if(m_LoadingStaticTime <= m_LoadingTime)
			{
				//씬로딩창 비활성화
				GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(false);
				SharedObject2.GetInstance().showwaitloadingback = false;
				
				GameObject.Find("UnityCom").GetComponent<AndroidComBase>().HideAndroidIndicator();
				
				m_SceneLoadDone	= false;
				m_LoadingTime	= 0;

				// When this tutorial flag is set, the tutorial text-box camera is turned on. If an
				// "Ingame" object is active, the alarm popups under "Tutorial" are hidden before
				// the tip is shown.
				if(SharedObject2.GetInstance().g_MyRoomTutorial)
				{
 					GameObject ObjTut = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
					ObjTut.SetActive(true);
					if(GameObject.Find("Ingame"))
					{
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
					}

					GlobalFunc.ShowTutorial("53", ObjTut.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);	
				}
				
				// This block is independent of the one above: if both flags are set, both blocks
				// run and the second ShowTutorial call targets the same Label_tip.
				if(SharedObject2.GetInstance().g_MyRoomSkillEnchantTutorial)
				{
					GameObject ObjTut = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
					ObjTut.SetActive(true);
					if(GameObject.Find("Ingame"))
					{
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
					}

					GlobalFunc.ShowTutorial("61", ObjTut.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);	
				} 
			}
		}
	}
	/// <summary>
	/// Highlights one of five tabs under "Panel_tap" from SharedObject2.m_MyRoomClickMenuIndex: 0
	/// equipment, 1 costume, 2 skill, 3 supplies, 4 coupon. Each tab is handled on its own, so each
	/// non-matching tab is switched off, and an index outside 0 to 4 leaves all five off.
	/// </summary>
	public void ResetItemTap()
	{
		Debug.LogWarning("*** cMenuSelect.ResetItemTap().m_MyRoomClickMenuIndex:"+SharedObject2.GetInstance().m_MyRoomClickMenuIndex);
		
		GameObject ObjTabPanel = GameObject.Find("Panel_tap");

		//Panel_tap을 찾지 못했을 때는 처리하지 않는다.
		if(ObjTabPanel == null)
		{
			Debug.Log("!!!!!! Obj_Panel_Tap is NULL !!!!!");
			return;
		}

		if(SharedObject2.GetInstance().m_MyRoomClickMenuIndex == 0)
		{
			ObjTabPanel.transform.FindChild("EquipSelect").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("Sprite (txt_equipment_on)").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("EquipNoSelect").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("Sprite (txt_equipment_off)").gameObject.SetActive(false);
		}
		else
		{
			ObjTabPanel.transform.FindChild("EquipSelect").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("Sprite (txt_equipment_on)").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("EquipNoSelect").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("Sprite (txt_equipment_off)").gameObject.SetActive(true);
		}
		
		if(SharedObject2.GetInstance().m_MyRoomClickMenuIndex == 1)
		{
			ObjTabPanel.transform.FindChild("CostumeSelect").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("Sprite (txt_cloth_on)").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("CostumeNoSelect").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("Sprite (txt_cloth_off)").gameObject.SetActive(false);
		}
		else
		{
			ObjTabPanel.transform.FindChild("CostumeSelect").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("Sprite (txt_cloth_on)").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("CostumeNoSelect").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("Sprite (txt_cloth_off)").gameObject.SetActive(true);
		}
		
		if(SharedObject2.GetInstance().m_MyRoomClickMenuIndex == 2)
		{
			ObjTabPanel.transform.FindChild("SkillSelect").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("Sprite (txt_skill_on)").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("SkillNoSelect").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("Sprite (txt_skill_off)").gameObject.SetActive(false);
		}
		else
		{
			ObjTabPanel.transform.FindChild("SkillSelect").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("Sprite (txt_skill_on)").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("SkillNoSelect").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("Sprite (txt_skill_off)").gameObject.SetActive(true);
		}
		
	
		if(SharedObject2.GetInstance().m_MyRoomClickMenuIndex == 3)
		{
			ObjTabPanel.transform.FindChild("UseItemSelect").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("Sprite (txt_supplies_on)").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("UseItemNoSelect").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("Sprite (txt_supplies_off)").gameObject.SetActive(false);
		}
		else
		{
			ObjTabPanel.transform.FindChild("UseItemSelect").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("Sprite (txt_supplies_on)").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("UseItemNoSelect").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("Sprite (txt_supplies_off)").gameObject.SetActive(true);
		}

		if(SharedObject2.GetInstance().m_MyRoomClickMenuIndex == 4)
		{
			ObjTabPanel.transform.FindChild("CouponSelect").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("Sprite (txt_coupon_on)").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("CouponNoSelect").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("Sprite (txt_coupon_off)").gameObject.SetActive(false);
		}
		else
		{
			ObjTabPanel.transform.FindChild("CouponSelect").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("Sprite (txt_coupon_on)").gameObject.SetActive(false);
			ObjTabPanel.transform.FindChild("CouponNoSelect").gameObject.SetActive(true);
			ObjTabPanel.transform.FindChild("Sprite (txt_coupon_off)").gameObject.SetActive(true);
		}
	}
	
	private void StartMyRoomTutorial()
	{
	}
	
	public void Init()
	{
		
	}
	
	public void EquipPanelInit()
	{
		
	}
	
	public void EquipSlotInit()
	{
		
	}
	
	public void UsePanelInit()
	{
		
	}
	
	public void CosPanelInit()
	{
		
	}
	
	public void SkillPanelInit()
	{
		
	}
	
	public void CouponPenalInit()
	{
		
	}
	
	public void EquipPanelReposition()
	{
		
	}
	
	public void UsePanelReposition()
	{
		
	}
	
	public void CosPanelReposition()
	{
		
	}
	
	public void SkillPanelReposition()
	{
		
	}
	
	public void SellMyItem()
	{
		
	}
	
	public void BuyInventory()
	{
		
	}
	
	public void EquipNoEquip()
	{
		
	}
	
	public void RepairOk()
	{
		
	}
	
	public void ShowEquipDurability()
	{
		
	}
	
	public void ShowUseDurability()
	{
		
	}
	
	public void ShowCosDurability()
	{
		
	}
	
	public void ShowSkillDurability()
	{
		
	}
	
	public void PopupsNoActive()
	{
		
	}
	
	public void ListSetDeactive()
	{
		
	}
	
	public void StatusDiaplay(ref GameObject tObject)
	{

	}
	
	#region Set SkillEnchant Info
	/// <summary>
	/// Fills the up skill's current and next effect and cooldown labels from SkillTable row 1 at
	/// SkillDataInfo.m_UpSkillLev. Level "15" is treated as max: the enchant button, price panel
	/// and after-skill column are hidden, "LEVEL MAX" is shown, and the next values stay empty.
	/// Below max, the next values come from level plus one, so level "7" reads level 8.
	/// </summary>
	private void SetUpSkillInfo()
	{
		SkillTable tTable = GameObject.Find("SceneManager").GetComponent<SkillTable>();
		string collTime = tTable.GetSkillCooltime(1, System.Convert.ToInt32(SkillDataInfo.m_UpSkillLev));
		string time = tTable.GetSkillValue(1, System.Convert.ToInt32(SkillDataInfo.m_UpSkillLev));
		string nextCollTime = string.Empty;
		string nextTime = string.Empty;

		if(SkillDataInfo.m_UpSkillLev != "15")
		{
			Debug.Log("UPSkill NOMAX");
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Button_ench").gameObject.SetActive(true);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Panel_EnchPrice").gameObject.SetActive(true);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Panel_substance/Jerk/UIPanel (Clipped View)/UIGrid/Grid/AfterSkill").gameObject.SetActive(true);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Label_LEVEL_MAX").gameObject.SetActive(false);
			nextCollTime = tTable.GetSkillCooltime(1, System.Convert.ToInt32(SkillDataInfo.m_UpSkillLev)+1);
			nextTime = tTable.GetSkillValue(1, System.Convert.ToInt32(SkillDataInfo.m_UpSkillLev)+1);
		}
		else
		{
			Debug.Log("UPSkill MAX");
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Button_ench").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Panel_EnchPrice").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Panel_substance/Jerk/UIPanel (Clipped View)/UIGrid/Grid/AfterSkill").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Label_LEVEL_MAX").gameObject.SetActive(true);
		}
	
		m_UpSkillTimeObj.GetComponent<UILabel>().text = time;
		m_UpSkillCollTimeObj.GetComponent<UILabel>().text = collTime;

		m_UpSkillNextTimeObj.GetComponent<UILabel>().text = nextTime;
		m_UpSkillNextCollTimeObj.GetComponent<UILabel>().text = nextCollTime;
	}
	
	/// <summary>
	/// Same as SetUpSkillInfo, for table row 2 and the "Lratk" column, except that effect values
	/// are scaled by 100 and rounded to whole numbers, so "0.25" becomes "25".
	/// </summary>
	private void SetLrSkillInfo()
	{
		SkillTable tTable = GameObject.Find("SceneManager").GetComponent<SkillTable>();
		string collTime = tTable.GetSkillCooltime(2, System.Convert.ToInt32(SkillDataInfo.m_LarSkillLev));
		string time = tTable.GetSkillValue(2, System.Convert.ToInt32(SkillDataInfo.m_LarSkillLev));
		string nextCollTime = string.Empty;
		string nextTime = string.Empty;
		float textFloat = 0;
		if(SkillDataInfo.m_LarSkillLev != "15")
		{
			Debug.Log("LRSkill NoMAX");
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Button_ench").gameObject.SetActive(true);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Panel_EnchPrice").gameObject.SetActive(true);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Panel_substance/Lratk/UIPanel (Clipped View)/UIGrid/Grid/AfterSkill").gameObject.SetActive(true);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Label_LEVEL_MAX").gameObject.SetActive(false);
			nextCollTime = tTable.GetSkillCooltime(2, System.Convert.ToInt32(SkillDataInfo.m_LarSkillLev)+1);
			nextTime = tTable.GetSkillValue(2, System.Convert.ToInt32(SkillDataInfo.m_LarSkillLev)+1);
		
			Debug.Log("leftRightSkillNextTIme = " + nextTime);
			
			// Convert.ToSingle parses with the current culture, so the table value must use that
			// culture's decimal separator.
			textFloat = System.Convert.ToSingle(nextTime);

			textFloat *= 100;

			// "{0:0}" rounds to no decimals, so 12.6 gives "13".
			string strTime = string.Format("{0:0}",textFloat);

			m_LeftRightSkillNextTimeObj.GetComponent<UILabel>().text = strTime;
		}
		else
		{
			Debug.Log("LRSkill MAX");
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Button_ench").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Panel_EnchPrice").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Panel_substance/Lratk/UIPanel (Clipped View)/UIGrid/Grid/AfterSkill").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Label_LEVEL_MAX").gameObject.SetActive(true);
		}
	
		// The current effect is scaled the same way at every level. The next-effect label is
		// written only below max, so at max it keeps its previous text.
		textFloat = System.Convert.ToSingle(time);
		textFloat *= 100;
		string strTextFloat = string.Format("{0:0}",textFloat);
	
		m_LeftRightSkillTimeObj.GetComponent<UILabel>().text = strTextFloat;

		m_LeftRightCollTimeObj.GetComponent<UILabel>().text = collTime;
					
		m_LeftRightSkillNextCollTimeObj.GetComponent<UILabel>().text = nextCollTime;
		
		Debug.Log("m_LeftRightSkillTimeObj = " + m_LeftRightSkillTimeObj.GetComponent<UILabel>().text);
		Debug.Log("m_LeftRightSkillNextTimeObj = " + m_LeftRightSkillNextTimeObj.GetComponent<UILabel>().text);
		Debug.Log("m_LeftRightCollTimeObj = " + m_LeftRightCollTimeObj.GetComponent<UILabel>().text);
		Debug.Log("m_LeftRightSkillNextCollTimeObj = " + m_LeftRightSkillNextCollTimeObj.GetComponent<UILabel>().text);
	}
	
	/// <summary>
	/// Same as SetUpSkillInfo, for table row 3 and the "Pumping" column, with values shown as the
	/// table returns them.
	/// </summary>
	private void SetDownSkillInfo()
	{
		SkillTable tTable = GameObject.Find("SceneManager").GetComponent<SkillTable>();
		string collTime = tTable.GetSkillCooltime(3, System.Convert.ToInt32(SkillDataInfo.m_DownSkillLev));
		string time = tTable.GetSkillValue(3, System.Convert.ToInt32(SkillDataInfo.m_DownSkillLev));
		string nextCollTime = string.Empty;
		string nextTime = string.Empty;
		if(SkillDataInfo.m_DownSkillLev != "15")
		{
			Debug.Log("DownSkill NoMAX");
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Button_ench").gameObject.SetActive(true);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Panel_EnchPrice").gameObject.SetActive(true);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Panel_substance/Pumping/UIPanel (Clipped View)/UIGrid/Grid/AfterSkill").gameObject.SetActive(true);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Label_LEVEL_MAX").gameObject.SetActive(false);
			nextCollTime = tTable.GetSkillCooltime(3, System.Convert.ToInt32(SkillDataInfo.m_DownSkillLev)+1);
			nextTime = tTable.GetSkillValue(3, System.Convert.ToInt32(SkillDataInfo.m_DownSkillLev)+1);
		}
		else
		{	
			Debug.Log("DownSkill MAX");
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Button_ench").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Panel_EnchPrice").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Panel_substance/Pumping/UIPanel (Clipped View)/UIGrid/Grid/AfterSkill").gameObject.SetActive(false);
			GameObject.Find("UI").transform.FindChild("Camera/PanelpopupSkill/SkillPopup/Label_LEVEL_MAX").gameObject.SetActive(true);
		}

		m_DownSkillTimeObj.GetComponent<UILabel>().text = time;

		m_DownSkillCollTimeObj.GetComponent<UILabel>().text = collTime;
		m_DownSkillNextTimeObj.GetComponent<UILabel>().text = nextTime;
		m_DownSkillNextCollTimeObj.GetComponent<UILabel>().text = nextCollTime;
		Debug.Log("downSkillTime = " + time);
		Debug.Log("downSkillCollTime = " + collTime);
		Debug.Log("downSkillNextTime = " + nextTime);
		Debug.Log("downSkillNextCollTime = " + nextCollTime);
	}
	
	/// <summary>
	/// Writes the three skill level labels, showing "15" as "MAX", then refreshes the popup for the
	/// skill named in SharedObject2.m_CurSkillName ("up", "lar" or "down"). Any other name updates
	/// only the level labels.
	/// </summary>
	public void SetSkillInfo()
	{
		if(SkillDataInfo.m_UpSkillLev == "15")
		{
			m_UpSkillLevObj.GetComponent<UILabel>().text = "MAX";
		}
		else
		{
			m_UpSkillLevObj.GetComponent<UILabel>().text = SkillDataInfo.m_UpSkillLev;
		}
		
		if(SkillDataInfo.m_DownSkillLev == "15")
		{
			m_DownSkillLevObj.GetComponent<UILabel>().text = "MAX";
		}
		else
		{
			m_DownSkillLevObj.GetComponent<UILabel>().text = SkillDataInfo.m_DownSkillLev;
		}
		if(SkillDataInfo.m_LarSkillLev == "15")
		{
			m_LeftRightSkillLevObj.GetComponent<UILabel>().text = "MAX";
		}
		else
		{
			m_LeftRightSkillLevObj.GetComponent<UILabel>().text = SkillDataInfo.m_LarSkillLev;
		}
		
		// For the chosen skill, the detail method runs first, followed by either
		// SetSkillEnchantCost or SetSkillDefault, so the enchant button state set by the latter is
		// the one that stays. The grid under that skill's column is reset last.
		switch(SharedObject2.GetInstance().m_CurSkillName)
		{
		case "up":
			SetUpSkillInfo();
			if(SkillDataInfo.m_UpSkillLev != "15")
			{
				SetSkillEnchantCost("up");
			}
			else
			{
				SetSkillDefault("up");
			}
			
			GameObject tUpGrid = GameObject.Find("UI" ).transform.FindChild("Camera").
					FindChild("PanelpopupSkill").
					FindChild("SkillPopup").
					FindChild("Panel_substance").
					FindChild("Jerk").
					FindChild("UIPanel (Clipped View)").
					FindChild("UIGrid").gameObject;
			SharedObject2.GetInstance().ResetGrid(tUpGrid);
			break;
		case "lar":
			SetLrSkillInfo();
			if(SkillDataInfo.m_LarSkillLev != "15")
			{
				SetSkillEnchantCost("lar");
			}
			else
			{
				SetSkillDefault("lar");
			}
			
			GameObject tLarGrid = GameObject.Find("UI" ).transform.FindChild("Camera").
					FindChild("PanelpopupSkill").
					FindChild("SkillPopup").
					FindChild("Panel_substance").
					FindChild("Lratk").
					FindChild("UIPanel (Clipped View)").
					FindChild("UIGrid").gameObject;
			SharedObject2.GetInstance().ResetGrid(tLarGrid);
			break;
		case "down":
			SetDownSkillInfo();
			if(SkillDataInfo.m_DownSkillLev != "15")
			{
				SetSkillEnchantCost("down");
			}
			else
			{
				SetSkillDefault("down");
			}
			GameObject tDownGrid = GameObject.Find("UI" ).transform.FindChild("Camera").
					FindChild("PanelpopupSkill").
					FindChild("SkillPopup").
					FindChild("Panel_substance").
					FindChild("Pumping").
					FindChild("UIPanel (Clipped View)").
					FindChild("UIGrid").gameObject;
			SharedObject2.GetInstance().ResetGrid(tDownGrid);
			break;
		}
	}
	
	/// <summary>
	/// Shows enchant costs from the static SkillEnchantPrice. The same current and next level texts
	/// go to all three skill columns, but only the chosen skill's next-level labels are made
	/// visible. skillType must be "up", "lar" or "down"; any other value leaves tNextEnchant null,
	/// and the FindChild call below throws NullReferenceException.
	/// </summary>
	public void SetSkillEnchantCost(string skillType)
	{
		GameObject tNextEnchant = null;
		switch(skillType)
		{
		case "up":
			// The next-level label's parent holds the second-column cooldown, unit, effect and
			// level labels that are switched on below.
			tNextEnchant = m_UpSkillNextLevObj.transform.parent.gameObject;
			break;
		case "lar":
			tNextEnchant = m_LeftRightSkillNextLevObj.transform.parent.gameObject;
			break;
		case "down":
			tNextEnchant = m_DownSkillNextLevObj.transform.parent.gameObject;
			break;
		}
		m_UpSkillCurLevObj.GetComponent<UILabel>().text = SkillEnchantPrice.m_CurEnchantLev;
		m_UpSkillNextLevObj.GetComponent<UILabel>().text = SkillEnchantPrice.m_NextEnchantLev;
		
		m_LeftRightSkillCurLevObj.GetComponent<UILabel>().text = SkillEnchantPrice.m_CurEnchantLev;
		m_LeftRightSkillNextLevObj.GetComponent<UILabel>().text = SkillEnchantPrice.m_NextEnchantLev;
		
		m_DownSkillCurLevObj.GetComponent<UILabel>().text = SkillEnchantPrice.m_CurEnchantLev;
		m_DownSkillNextLevObj.GetComponent<UILabel>().text = SkillEnchantPrice.m_NextEnchantLev;
		
		m_SkillEnchantGold.GetComponent<UILabel>().text = SkillEnchantPrice.m_CostGold;
		m_SkillEnchantCoupon.GetComponent<UILabel>().text = SkillEnchantPrice.m_CostEnchantCoupon;
		
		tNextEnchant.transform.FindChild("LabelCoolTime2").gameObject.SetActive(true);
		tNextEnchant.transform.FindChild("LabelCoolTimeUnit2").gameObject.SetActive(true);
		tNextEnchant.transform.FindChild("LabelEffect2").gameObject.SetActive(true);
		tNextEnchant.transform.FindChild("LabelLv.2").gameObject.SetActive(true);
		tNextEnchant.transform.FindChild("Labelunit2").gameObject.SetActive(true);
		
		GameObject.Find("UI" ).transform.FindChild("Camera").
			FindChild("PanelpopupSkill").
				FindChild("SkillPopup").
					FindChild("Button_ench").gameObject.SetActive(true);
	}
	
	/// <summary>
	/// The counterpart of SetSkillEnchantCost for a skill at max: next-level and cost texts are
	/// cleared, the chosen skill's next-level labels are hidden, and the enchant button is turned
	/// off. skillType must be "up", "lar" or "down", as in SetSkillEnchantCost.
	/// </summary>
	public void SetSkillDefault(string skillType)
	{
		GameObject tNextEnchant = null;
		switch(skillType)
		{
		case "up":
			tNextEnchant = m_UpSkillNextLevObj.transform.parent.gameObject;
			break;
		case "lar":
			tNextEnchant = m_LeftRightSkillNextLevObj.transform.parent.gameObject;
			break;
		case "down":
			tNextEnchant = m_DownSkillNextLevObj.transform.parent.gameObject;
			break;
		}
		m_UpSkillCurLevObj.GetComponent<UILabel>().text = SkillEnchantPrice.m_CurEnchantLev;
		m_UpSkillNextLevObj.GetComponent<UILabel>().text = string.Empty;
		
		m_LeftRightSkillCurLevObj.GetComponent<UILabel>().text = SkillEnchantPrice.m_CurEnchantLev;
		m_LeftRightSkillNextLevObj.GetComponent<UILabel>().text = string.Empty;
		
		m_DownSkillCurLevObj.GetComponent<UILabel>().text = SkillEnchantPrice.m_CurEnchantLev;
		m_DownSkillNextLevObj.GetComponent<UILabel>().text = string.Empty;
		
		m_SkillEnchantGold.GetComponent<UILabel>().text = string.Empty;
		m_SkillEnchantCoupon.GetComponent<UILabel>().text = string.Empty;
		
		tNextEnchant.transform.FindChild("LabelCoolTime2").gameObject.SetActive(false);
		tNextEnchant.transform.FindChild("LabelCoolTimeUnit2").gameObject.SetActive(false);
		tNextEnchant.transform.FindChild("LabelEffect2").gameObject.SetActive(false);
		tNextEnchant.transform.FindChild("LabelLv.2").gameObject.SetActive(false);
		tNextEnchant.transform.FindChild("Labelunit2").gameObject.SetActive(false);
		
		GameObject.Find("UI" ).transform.FindChild("Camera").
			FindChild("PanelpopupSkill").
				FindChild("SkillPopup").
					FindChild("Button_ench").gameObject.SetActive(false);
	}
	#endregion
}
