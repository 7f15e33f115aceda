/*
 * Drives the lucky-draw screen: it rebuilds the item list from the LuckItemInfoData component,
 * shows coupon counts and the matching price buttons, fills the player panel, and steps through
 * won rewards in a popup. Start caches that data component and the popup objects, so it must run
 * before SetLuckItemList or SetTakeItemPupup. Currency "0" selects the cash and p_coupon_qty path,
 * and any other value selects gold and n_coupon_qty. Each SetTakeItemPupup call rebuilds the
 * combined reward list, shows the entry at the shared m_TakeItemIndex and advances that index,
 * which ends the sequence by resetting to zero.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class LuckDataSetting : MonoBehaviour {

	public GameObject m_LuckListParent;
	public GameObject m_PanelBtn;
	public GameObject m_PanelCoupon;
	public GameObject m_UserPanel;
	public GameObject m_LuckBall;

	/// <summary>
	/// Reward popup panel cached by Start; SetTakeItemPupup fills its Panel_Item icon and its
	/// text_StageName label.
	/// </summary>
	private GameObject m_TakePupup;
	private GameObject m_TakePupupCamera;
	private LuckItemInfoData m_ItemInfoData;
	private int m_CouponCnt;

	// Use this for initialization
	void Start () {
		GameObject.Find ("SceneManager").GetComponent<ChangeBtnImg> ().SetLuckBtn ();
		m_ItemInfoData = GameObject.Find ("LuckData").GetComponent<LuckItemInfoData> ();
		// Each FindChild step returns null when a child is missing, so a changed popup hierarchy
		// fails here at scene start with a NullReferenceException.
		m_TakePupup = GameObject.Find ("Popup_NewItem").transform.FindChild ("Camera").transform.FindChild ("Anchor").transform.FindChild ("popup_Enchant_success").gameObject;
		m_TakePupupCamera = GameObject.Find ("Popup_NewItem").transform.FindChild ("Camera").gameObject;
		m_CouponCnt = 0;
	}

	/// <summary>
	/// Old blocks are destroyed first, then one Luck_ItemBlock is created per m_LuckItemList entry
	/// in list order, so calling SortLuckItem beforehand decides the display order. Each block gets
	/// both click handlers, its data, grade, icon and labels, and the grid and scroll panel are
	/// reset afterwards.
	/// </summary>
	public void SetLuckItemList()
	{
		for(int i = 0 ; i < m_LuckListParent.transform.childCount ; i++)
		{
			// Destroy is deferred to the end of the frame, so childCount and the GetChild indexes
			// stay stable during this loop; the old blocks sit beside the new ones until then.
			Destroy(m_LuckListParent.transform.GetChild(i).gameObject);
		}

		// Deactivating and reactivating the parent sends OnDisable and OnEnable to its components
		// before the new blocks are added.
		m_LuckListParent.SetActive(false);
		m_LuckListParent.SetActive(true);

		List<LuckItemData> luckItemList = m_ItemInfoData.m_LuckItemList;

		for(int i = 0 ; i < luckItemList.Count; i++)
		{
			// Resources.Load returns null when the prefab path is absent, and Instantiate then
			// throws.
			GameObject newItem = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Luck_ItemBlock"));
			newItem.AddComponent<ClickLuckItemPenal>();
			newItem.AddComponent<ClickItemList>();
			newItem.GetComponent<ClickItemList>().m_ItemInfo = luckItemList [i];
			newItem.GetComponent<ClickItemList>().m_ItemID = luckItemList[i].m_ItemID;
			// Setting transform.parent keeps the world position, so local position and scale are
			// reset next; UIGrid places the block when it repositions.
			newItem.transform.parent = m_LuckListParent.transform;
			newItem.transform.localPosition = new Vector3(0, 0, 0);
			newItem.transform.localScale = new Vector3(1, 1, 1);
			SetItemGrade(newItem, luckItemList[i].m_ItemGrade);
			GlobalFunc.SetIcon(newItem, luckItemList[i].m_ItemID, "0");
			// Only prefabs that contain this frame get the grade-based sprite; others are left as
			// they are.
			if(newItem.transform.FindChild("Sprite (itembox_normal)"))
			{
				newItem.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(luckItemList[i].m_ItemGrade);
			}
			newItem.transform.FindChild("LabelLV").GetComponent<UILabel>().text = luckItemList[i].m_ReqLev;
			newItem.transform.FindChild("MaxDur").GetComponent<UILabel>().text = luckItemList[i].m_MaxDur;
			// Both durability labels show m_MaxDur, so every listed block displays full
			// durability.
			newItem.transform.FindChild("NowDur").GetComponent<UILabel>().text = luckItemList[i].m_MaxDur;
			newItem.transform.FindChild("LabelDesc").GetComponent<UILabel>().text = luckItemList[i].m_ItemName;
		}
		// repositionNow makes the UIGrid lay out the children on its next update, and
		// ResetPosition returns the draggable parent to its start.
		m_LuckListParent.GetComponent<UIGrid> ().repositionNow = true;
		m_LuckListParent.transform.parent.gameObject.GetComponent<UIDraggablePanel>().ResetPosition ();
	}

	/// <summary>
	/// Only the exact string "0" takes the p_coupon_qty branch; any other value, null included,
	/// shows n_coupon_qty, and SetCouponImg applies the same test to the icons.
	/// </summary>
	public void SetCoupon(string currency)
	{
		if(currency == "0")
		{
			m_PanelCoupon.transform.FindChild ("LabelQty").gameObject.GetComponent<UILabel>().text = 
				SharedObject2.GetInstance().p_coupon_qty;
		}
		else
		{
			m_PanelCoupon.transform.FindChild ("LabelQty").gameObject.GetComponent<UILabel>().text = 
				SharedObject2.GetInstance().n_coupon_qty;
		}
		SetCouponImg (currency);
	}

	void SetCouponImg(string currency)
	{
		if(currency == "0")
		{
			m_PanelCoupon.transform.FindChild ("Sprite (Luck_icon_coupon_1)").gameObject.SetActive(true);
			m_PanelCoupon.transform.FindChild ("Sprite (Luck_icon_coupon_2)").gameObject.SetActive(false);
		}
		else
		{
			m_PanelCoupon.transform.FindChild ("Sprite (Luck_icon_coupon_1)").gameObject.SetActive(false);
			m_PanelCoupon.transform.FindChild ("Sprite (Luck_icon_coupon_2)").gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Shows exactly one once/ten button pair out of cash, gold and coupon. Coupons win whenever
	/// the selected coupon count is not "0"; otherwise currency "0" shows cash and any other
	/// currency shows gold. Coupon buttons get no price text.
	/// </summary>
	public void SetLuckPrice(string cost, string currency)
	{
		if(currency == "0")
		{
			// Counts are compared as strings, so only exactly "0" counts as none; "" or "00" would
			// show the coupon buttons.
			if(SharedObject2.GetInstance().p_coupon_qty == "0")
			{
				m_PanelBtn.transform.FindChild("Once_Cash").gameObject.SetActive(true);
				m_PanelBtn.transform.FindChild("Tenth_Cash").gameObject.SetActive(true);
				m_PanelBtn.transform.FindChild("Once_Gold").gameObject.SetActive(false);
				m_PanelBtn.transform.FindChild("Tenth_Gold").gameObject.SetActive(false);
				m_PanelBtn.transform.FindChild("Once_Coupon").gameObject.SetActive(false);
				m_PanelBtn.transform.FindChild("Tenth_Coupon").gameObject.SetActive(false);
				
				m_PanelBtn.transform.FindChild("Once_Cash").transform.FindChild("LabelGold").gameObject.GetComponent<UILabel>().text = cost;
				// The ten-draw price is five times the single cost, e.g. "300" gives "1500". The
				// cost must be integer digits within int range, or Convert.ToInt32 throws.
				m_PanelBtn.transform.FindChild("Tenth_Cash").transform.FindChild("LabelGold").gameObject.GetComponent<UILabel>().text = Convert.ToString(Convert.ToInt32(cost) * 5);
			}
			else
			{
				m_PanelBtn.transform.FindChild("Once_Coupon").gameObject.SetActive(true);
				m_PanelBtn.transform.FindChild("Tenth_Coupon").gameObject.SetActive(true);
				m_PanelBtn.transform.FindChild("Once_Cash").gameObject.SetActive(false);
				m_PanelBtn.transform.FindChild("Tenth_Cash").gameObject.SetActive(false);
				m_PanelBtn.transform.FindChild("Once_Gold").gameObject.SetActive(false);
				m_PanelBtn.transform.FindChild("Tenth_Gold").gameObject.SetActive(false);
			}			
		}
		else
		{
			if(SharedObject2.GetInstance().n_coupon_qty == "0")
			{
				m_PanelBtn.transform.FindChild("Once_Gold").gameObject.SetActive(true);
				m_PanelBtn.transform.FindChild("Tenth_Gold").gameObject.SetActive(true);
				m_PanelBtn.transform.FindChild("Once_Coupon").gameObject.SetActive(false);
				m_PanelBtn.transform.FindChild("Tenth_Coupon").gameObject.SetActive(false);
				m_PanelBtn.transform.FindChild("Once_Cash").gameObject.SetActive(false);
				m_PanelBtn.transform.FindChild("Tenth_Cash").gameObject.SetActive(false);

				m_PanelBtn.transform.FindChild("Once_Gold").transform.FindChild("LabelGold").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(cost);
				// Unlike the single gold label, the ten-draw gold price is shown as plain digits,
				// without LetMoneyTYPE.
				m_PanelBtn.transform.FindChild("Tenth_Gold").transform.FindChild("LabelGold").gameObject.GetComponent<UILabel>().text = Convert.ToString(Convert.ToInt32(cost) * 5);
			}
			else
			{
				m_PanelBtn.transform.FindChild("Once_Coupon").gameObject.SetActive(true);
				m_PanelBtn.transform.FindChild("Tenth_Coupon").gameObject.SetActive(true);
				m_PanelBtn.transform.FindChild("Once_Gold").gameObject.SetActive(false);
				m_PanelBtn.transform.FindChild("Tenth_Gold").gameObject.SetActive(false);
				m_PanelBtn.transform.FindChild("Once_Cash").gameObject.SetActive(false);
				m_PanelBtn.transform.FindChild("Tenth_Cash").gameObject.SetActive(false);
			}			
		}
	}

	/// <summary>
	/// Hides the nine equipment and costume slots so a slot left active by the previous reward in
	/// the reused popup is cleared; ItemGoldCash is not among them.
	/// </summary>
	void InitActiveItemSlot(GameObject penal)
	{
		penal.transform.FindChild ("ItemRod").gameObject.SetActive(false);
		penal.transform.FindChild ("ItemFishinggut").gameObject.SetActive(false);
		penal.transform.FindChild ("ItemBait").gameObject.SetActive(false);
		penal.transform.FindChild ("ItemGbait").gameObject.SetActive(false);
		penal.transform.FindChild ("ItemFloat").gameObject.SetActive(false);
		penal.transform.FindChild ("ItemHair").gameObject.SetActive(false);
		penal.transform.FindChild ("ItemUpper").gameObject.SetActive(false);
		penal.transform.FindChild ("ItemPants").gameObject.SetActive(false);
		penal.transform.FindChild ("ItemAccessory").gameObject.SetActive(false);
	}

	void SetActiveItemCtg(GameObject penal, string itemCtg, string itemImgName)
	{
		InitActiveItemSlot(penal);
		switch (itemCtg)
		{
		case "0":
			penal.transform.FindChild("ItemRod").gameObject.SetActive(true);
			penal.transform.FindChild("ItemRod").GetComponent<UISprite>().spriteName = itemImgName; 
			break;
		case "1":
			penal.transform.FindChild("ItemFishinggut").gameObject.SetActive(true);
			penal.transform.FindChild("ItemFishinggut").GetComponent<UISprite>().spriteName = itemImgName; 
			break;
		case "2":
			penal.transform.FindChild("ItemBait").gameObject.SetActive(true);
			penal.transform.FindChild("ItemBait").GetComponent<UISprite>().spriteName = itemImgName; 
			break;
		case "3":
			penal.transform.FindChild("ItemGbait").gameObject.SetActive(true);
			penal.transform.FindChild("ItemGbait").GetComponent<UISprite>().spriteName = itemImgName; 
			break;
		case "4":
			penal.transform.FindChild("ItemFloat").gameObject.SetActive(true);
			penal.transform.FindChild("ItemFloat").GetComponent<UISprite>().spriteName = itemImgName; 
			break;
		case "5":
			penal.transform.FindChild("ItemHair").gameObject.SetActive(true);
			penal.transform.FindChild("ItemHair").GetComponent<UISprite>().spriteName = itemImgName; 
			break;
		case "6":
			penal.transform.FindChild("ItemUpper").gameObject.SetActive(true);
			penal.transform.FindChild("ItemUpper").GetComponent<UISprite>().spriteName = itemImgName; 
			break;
		case "7":
			penal.transform.FindChild("ItemPants").gameObject.SetActive(true);
			penal.transform.FindChild("ItemPants").GetComponent<UISprite>().spriteName = itemImgName; 
			break;
		case "8":
			penal.transform.FindChild("ItemAccessory").gameObject.SetActive(true);
			penal.transform.FindChild("ItemAccessory").GetComponent<UISprite>().spriteName = itemImgName; 
			break;
		default:
			penal.transform.FindChild("ItemGoldCash").gameObject.SetActive(true);
			penal.transform.FindChild("ItemGoldCash").GetComponent<UISprite>().spriteName = "itemicon_gold"; 
			break;
		}
	}

	/// <summary>
	/// Always activates SpriteGrade and maps grades "0" to "3" to the normal, magic, rare and
	/// unique sprites; any other grade keeps the sprite name the prefab already had.
	/// </summary>
	void SetItemGrade(GameObject penal, string grade)
	{
		penal.transform.FindChild("SpriteGrade").gameObject.SetActive(true);
		switch (grade)
		{
		case "0":
			penal.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = "grade_normal";
			
			break;
		case "1":
			penal.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = "grade_magic";
			
			break;
		case "2":
			penal.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = "grade_rare";
			
			break;
		case "3":
			penal.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = "grade_unique";
			
			break;
		}
	}

	/// <summary>
	/// Copies level, id, gold, exp and cash from CharacterInfoEx into the panel, formatting gold
	/// and cash with LetMoneyTYPE. It then derives the exp bar and percentage from
	/// ExpTable.GetMaxExp for the current level.
	/// </summary>
	public void SetUserInfoData()
	{
		CharacterInfoEx chatacInfo = GameObject.Find ("SceneManager").GetComponent<CharacterInfoEx> ();
		m_UserPanel.transform.FindChild ("Label_level").GetComponent<UILabel> ().text = chatacInfo.lvl;
		m_UserPanel.transform.FindChild ("Label_id").GetComponent<UILabel> ().text = chatacInfo.char_id;
		m_UserPanel.transform.FindChild ("Label_gold").GetComponent<UILabel> ().text = GlobalFunc.LetMoneyTYPE(chatacInfo.gold);
		// This raw exp text is overwritten with a percentage further down when the label is found.
		m_UserPanel.transform.FindChild ("Label_exp").GetComponent<UILabel> ().text = chatacInfo.exp;
		m_UserPanel.transform.FindChild ("Label_cash").GetComponent<UILabel> ().text = GlobalFunc.LetMoneyTYPE(chatacInfo.cash);
		
		int currentLevel = Convert.ToInt32 (GameObject.Find ("SceneManager").GetComponent<CharacterInfoEx> ().lvl);
		// The max exp comes back as a string and must parse as a number; a value of 0 makes the
		// ratio infinite or NaN.
		string needMaxExp = GameObject.Find ("SceneManager").GetComponent<ExpTable> ().GetMaxExp (currentLevel);
		float maxExpValue = Convert.ToSingle(needMaxExp);
		 
		string currentExp = GameObject.Find ("SceneManager").GetComponent<CharacterInfoEx> ().exp;
		float currentExpValue = Convert.ToSingle(currentExp);
		
		// The slider value is exp over max, e.g. 450 of 1000 gives 0.45.
		if(m_UserPanel.transform.FindChild("Progress Bar") != null)
			m_UserPanel.transform.FindChild("Progress Bar").gameObject.GetComponent<UISlider> ().sliderValue = Convert.ToSingle(currentExpValue / maxExpValue);
		
		if(m_UserPanel.transform.FindChild("Label_exp") != null)
		{

			// The percentage is floored, e.g. 457 of 1000 gives 45.7 and shows "45".
			int exp = Mathf.FloorToInt(currentExpValue/maxExpValue*100); 
			m_UserPanel.transform.FindChild("Label_exp").gameObject.GetComponent<UILabel> ().text = exp.ToString("f0");
		}
	}

	/// <summary>
	/// Called once per collected ball by ShowTakeItemPopup. Rebuilding the combined list on every
	/// call keeps the same order between calls, so the shared m_TakeItemIndex keeps pointing at the
	/// next unshown reward while the source lists stay unchanged.
	/// </summary>
	public void SetTakeItemPupup()
	{	Debug.Log("########################### SetTakeItemPupup () ##############################");

		// CombineTakeList only appends, so without this Clear every call would add another copy of
		// all rewards.
		m_ItemInfoData.m_LuckTakeTotalItem.Clear ();
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(5, false);
		CombineTakeList ();
		List<LuckTakeTotalData> luckTakeItem = m_ItemInfoData.m_LuckTakeTotalItem;
		GameObject panel_Item = m_TakePupup.transform.FindChild ("Panel_Item").gameObject;
		InitActiveItemSlot (panel_Item);
		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender> ();		
				
		// With N rewards, calls 1 to N show entries 0 to N-1; the next call shows nothing and
		// instead resets the index and m_PlayLuck.
		if (luckTakeItem.Count > SharedObject2.GetInstance ().m_TakeItemIndex)
		{
			// Parts 1, 2 and 3 open the new-item popup with grade "0" whatever their own grade;
			// all other parts, money entries included, pass their grade.
			if(luckTakeItem[SharedObject2.GetInstance ().m_TakeItemIndex].m_Parts == "1" || 
			   luckTakeItem[SharedObject2.GetInstance ().m_TakeItemIndex].m_Parts == "2" || 
			   luckTakeItem[SharedObject2.GetInstance ().m_TakeItemIndex].m_Parts == "3")
			{
				GlobalFunc.ShowNewItemPopUp("0");
			}
			else
			{
				GlobalFunc.ShowNewItemPopUp(luckTakeItem[SharedObject2.GetInstance ().m_TakeItemIndex].m_Grade);
			}
			m_TakePupup.SetActive (true);
			m_TakePupupCamera.SetActive(true);
			packetSender.SendMainInfo(eScene.SCENE_LUCK);

			GlobalFunc.SetIcon (m_TakePupup.transform.FindChild ("Panel_Item").gameObject, luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_ItemID, "0");
			List<EquipInfo> equipInfo = SharedObject2.GetInstance ().equipList;
			List<CostumeInfo> costumeInfo = SharedObject2.GetInstance ().costumeList;
			List<UseInfo> useInfo = SharedObject2.GetInstance ().useList;
			List<BaitInfo> baitInfo = SharedObject2.GetInstance ().baitList;
			// Each Hashtable maps an item ID to an index into the matching list. A missing ID
			// yields null, which Convert.ToString turns into an empty string, and Convert.ToInt32
			// then throws FormatException.
			Hashtable equipTable = SharedObject2.GetInstance ().HashTableEquip;
			Hashtable costumeTable = SharedObject2.GetInstance ().HashTableCos;
			Hashtable useTable = SharedObject2.GetInstance ().HashTableUse;
			Hashtable baitTable = SharedObject2.GetInstance ().HashTableBait;
			string itemIndex = string.Empty;
			int nowIndex = -1;
			GlobalFunc.SetGloblaItemGradeBox (m_TakePupup.transform.FindChild ("Panel_Item").gameObject, luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_Grade);
		
			// Parts choose the lookup: 0 and 4 use the equip table, 8 and 5 to 7 the costume
			// table, 1 and 3 the use table, and 2 the bait table. The use and bait cases append "
			// X count". Any other parts, such as "-1" from money entries, show the count followed
			// by GOLD, e.g. "500 GOLD".
			if (luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_Parts == "0" || luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_Parts == "4") 
			{
				itemIndex = Convert.ToString (equipTable [luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_ItemID]);
				nowIndex = Convert.ToInt32 (itemIndex);
				m_TakePupup.transform.FindChild ("text_StageName").GetComponent<UILabel> ().text = equipInfo [nowIndex].K_Name;
			}

			else if(luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_Parts == "8")
			{
				itemIndex = Convert.ToString (costumeTable [luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_ItemID]);
				nowIndex = Convert.ToInt32 (itemIndex);
				m_TakePupup.transform.FindChild ("text_StageName").GetComponent<UILabel> ().text = costumeInfo [nowIndex].K_Name;
			}

			else if(luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_Parts == "1")
			{
				itemIndex = Convert.ToString (useTable [luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_ItemID]);
				nowIndex = Convert.ToInt32 (itemIndex);
				m_TakePupup.transform.FindChild ("text_StageName").GetComponent<UILabel> ().text = useInfo [nowIndex].K_Name + " X " + 
					luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_ItemCnt;
			}

			else if(luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_Parts == "3")
			{
				itemIndex = Convert.ToString (useTable [luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_ItemID]);
				nowIndex = Convert.ToInt32 (itemIndex);
				m_TakePupup.transform.FindChild ("text_StageName").GetComponent<UILabel> ().text = useInfo [nowIndex].K_Name + " X " + 
					luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_ItemCnt;
			}

			else if(luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_Parts == "2")
			{
				itemIndex = Convert.ToString (baitTable [luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_ItemID]);
				nowIndex = Convert.ToInt32 (itemIndex);
				m_TakePupup.transform.FindChild ("text_StageName").GetComponent<UILabel> ().text = baitInfo [nowIndex].K_Name + " X " + 
					luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_ItemCnt;
			}

			else if(luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_Parts == "5" || 
			        luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_Parts == "6" ||
			        luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_Parts == "7")
			{
				itemIndex = Convert.ToString (costumeTable [luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_ItemID]);
				nowIndex = Convert.ToInt32 (itemIndex);
				m_TakePupup.transform.FindChild ("text_StageName").GetComponent<UILabel> ().text = costumeInfo [nowIndex].K_Name;
			}

			else
			{
				m_TakePupup.transform.FindChild ("text_StageName").GetComponent<UILabel> ().text = luckTakeItem [SharedObject2.GetInstance ().m_TakeItemIndex].m_ItemCnt + " GOLD";
			}
			// Advancing here makes the next call show the following reward.
			SharedObject2.GetInstance ().m_TakeItemIndex++;			
		}

		else
		{
			SharedObject2.GetInstance ().m_TakeItemIndex = 0;
			SharedObject2.GetInstance().m_PlayLuck = false;
		}
	}

	/// <summary>
	/// Flattens the three take lists into m_LuckTakeTotalItem in the order items, supplies, money,
	/// which is the order the popup shows them. LuckTakeTotalData must be a struct, since its
	/// fields are assigned without construction, so each Add stores a copy and one local can be
	/// reused for every entry.
	/// </summary>
	void CombineTakeList()
	{
		LuckTakeTotalData luckData;
		List<LuckTakeItemData> luckListItem = m_ItemInfoData.m_LuckTakeItemList;
		List<LuckTakeSupplyItem> luckListSupply = m_ItemInfoData.m_LuckTakeSupplyItem;
		List<LuckTakeMoneyData> luckListMoney = m_ItemInfoData.m_LuckTakeMoneyList;
		for(int i = 0 ; i < luckListItem.Count ; i++)
		{
			luckData.m_ItemID = luckListItem[i].m_ItemID;
			luckData.m_Parts = luckListItem[i].m_Parts;
			// Plain items carry an empty count, while supplies carry m_GainQty and money entries
			// carry their value.
			luckData.m_ItemCnt = string.Empty;
			luckData.m_Grade = luckListItem[i].m_ItemGrade;
			m_ItemInfoData.m_LuckTakeTotalItem.Add(luckData);
		}

		for(int i = 0 ; i < luckListSupply.Count ; i++)
		{
			luckData.m_ItemID = luckListSupply[i].m_ItemID;
			luckData.m_Parts = luckListSupply[i].m_Parts;
			luckData.m_ItemCnt = luckListSupply[i].m_GainQty;
			luckData.m_Grade = luckListSupply[i].m_ItemGrade;
			m_ItemInfoData.m_LuckTakeTotalItem.Add(luckData);
		}
		for(int i = 0 ; i < luckListMoney.Count ; i++)
		{
			luckData.m_ItemID = luckListMoney[i].m_ItemID;
			// Parts "-1" matches none of the named cases in SetTakeItemPupup and falls through to
			// the GOLD label, and grade "0" is what its popup receives.
			luckData.m_Parts = "-1";
			luckData.m_ItemCnt = luckListMoney[i].m_MoneyValue;
			luckData.m_Grade = "0";
			m_ItemInfoData.m_LuckTakeTotalItem.Add(luckData);
		}
	}

}
