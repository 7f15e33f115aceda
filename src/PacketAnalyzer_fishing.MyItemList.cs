/*
 * Handles three server replies about the player's inventory, each a JSON string turned into a
 * reply object by LitJson's JsonMapper. RecvMyitemlistOK and RecvMyItemSupplyInfoOK rebuild the
 * equipment and supply lists held by the MyItemdataSetting component on "SceneManager": each calls
 * the list's Init method, adds one entry per reply element, then sorts. When an "Ingame" object
 * exists they refresh the in-game inventory panel and may advance a tutorial step; otherwise they
 * pass the slot capacity data to the room panel on "MyInfoManager". RecvMySupplyItemDetailInfoOK
 * fills the static MySupplyItemDetailInfo fields and shows them in a popup chosen by the scene
 * stored in SharedObject2.SendScene. For every scene but the in-game one, which returns early, it
 * then shows the stat differences through CCharacterStatusInfo. Shared state lives in the
 * SharedObject2 singleton and in scene objects found by name on each call.
 */
using LitJson;
using System;
using UnityEngine;
public partial class PacketAnalyzer_fishing : MonoBehaviour
{
	/// <summary>
	/// Rebuilds the equipment list in a fixed order: InitMyItemList runs before any SetMyItemData,
	/// and SortMyItem runs only after the last entry is added. An empty item_list still
	/// initialises, sorts and refreshes the panels, leaving an empty list.
	/// </summary>
	private void RecvMyitemlistOK(string newpacket)
	{
		Debug.Log("DBG *** RecvMyitemlistOK( string newpacket ).newpacket:" + newpacket);
		// The packet is parsed before InitMyItemList runs, so a packet JsonMapper cannot parse
		// throws before the stored list is touched.
		MyitemListOK myitemListOK = JsonMapper.ToObject<MyitemListOK>(newpacket);
		GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>().InitMyItemList();
		for (int i = 0; i < myitemListOK.item_list.Count; i++)
		{
			// The issue_seq of the entry with this id goes into g_BasicRodSeq. If several entries
			// match, the last one wins; if none match, the earlier value stays.
			if (myitemListOK.item_list[i].item_id == "A1000_0_rod_1")
			{
				SharedObject2.GetInstance().g_BasicRodSeq = myitemListOK.item_list[i].issue_seq;
			}
			MyItemData theInit = default(MyItemData);
			theInit.m_IssueSeq = myitemListOK.item_list[i].issue_seq;
			theInit.m_ItemID = myitemListOK.item_list[i].item_id;
			theInit.m_Parts = myitemListOK.item_list[i].parts;
			theInit.m_CurEquiped = myitemListOK.item_list[i].curr_equiped_yn;
			theInit.m_CanEquip = myitemListOK.item_list[i].can_equip_yn;
			theInit.m_CurDur = myitemListOK.item_list[i].dur;
			theInit.m_MaxDur = myitemListOK.item_list[i].max_dur;
			theInit.m_Gender = myitemListOK.item_list[i].gender;
			theInit.m_ReqLev = myitemListOK.item_list[i].req_lvl;
			theInit.m_ItemGrade = myitemListOK.item_list[i].item_grade;
			theInit.m_Bind = myitemListOK.item_list[i].bind;
			theInit.m_BindType = myitemListOK.item_list[i].bind_type;
			theInit.m_GrowOrEnch = myitemListOK.item_list[i].grow_or_ench;
			theInit.m_MaxGrowth = myitemListOK.item_list[i].max_growth;
			// Only one of growth or enchant level comes from the packet, and the other is forced
			// to "0". "G" keeps growth, "E" keeps enchant_lvl, and any other value, null included,
			// sets both to "0". Example: grow_or_ench "E", enchant_lvl "3", growth "5" gives
			// m_EnchantLev "3" and m_Growth "0".
			switch (theInit.m_GrowOrEnch)
			{
			case "G":
				theInit.m_Growth = myitemListOK.item_list[i].growth;
				theInit.m_EnchantLev = "0";
				break;
			case "E":
				theInit.m_EnchantLev = myitemListOK.item_list[i].enchant_lvl;
				theInit.m_Growth = "0";
				break;
			default:
				theInit.m_EnchantLev = "0";
				theInit.m_Growth = "0";
				break;
			}
			// Synthesis fields are copied whatever the grow-or-enchant type is.
			theInit.m_Synth_lvl = myitemListOK.item_list[i].synth_lvl;
			theInit.m_Max_Synth = myitemListOK.item_list[i].max_synth;
			GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>().SetMyItemData(theInit);
		}
		GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>().SortMyItem();
		// Whether an "Ingame" object exists decides which UI is refreshed: the in-game panel and
		// tutorial check, or the room panel with slot data.
		if (GameObject.Find("Ingame"))
		{
			if (SharedObject2.GetInstance().m_IngameInvenObj != null)
			{
				SharedObject2.GetInstance().m_IngameInvenObj.GetComponent<SelectInventoryItem>().CreateIngameItemPenal();
			}
			if (SharedObject2.GetInstance().g_ItemTutorial)
			{
				// If equipSelectInfo.mRodID names this rod, only RodEnchantLev is checked.
				// Otherwise the list rebuilt above is searched for the same id. Either path
				// completes tutorial "4" only when the enchant level string is not "0".
				if (equipSelectInfo.mRodID == "A0999_0_rod_1")
				{
					Debug.Log("SharedObject2.GetInstance().g_BasicRodSeq:" + SharedObject2.GetInstance().g_BasicRodSeq);
					PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
					if (equipSelectInfo.RodEnchantLv != "0")
					{
						packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
						packetSender.SendTutorialComplete("complete", "4");
						GameObject.Find("Ingame").GetComponent<Ingame>().StopTutorial("4");
					}
				}
				else
				{
					// The search reads m_MyItemList after this packet's entries were added and
					// sorted. Matches whose enchant level is "0" are passed over. The break after
					// the first other match means completion is sent at most once per call.
					for (int j = 0; j < GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>().m_MyItemList.Count; j++)
					{
						if (GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>().m_MyItemList[j].m_ItemID == "A0999_0_rod_1")
						{
							if (GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>().m_MyItemList[j].m_EnchantLev != "0")
							{
								PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
								packetSender.SendTutorialComplete("complete", "4");
								GameObject.Find("Ingame").GetComponent<Ingame>().StopTutorial("4");
								break;
							}
						}
					}
				}
			}
		}
		else
		{
			// Slot data is built field by field and used only if "MyInfoManager" exists; without
			// it nothing is shown.
			CurSlotInfo theCurSlotInfo;
			theCurSlotInfo.m_Occupied = myitemListOK.curr_slot_info.occupied;
			theCurSlotInfo.m_Capacity = myitemListOK.curr_slot_info.capacity;
			NextSlotData theNextSlotInfo;
			theNextSlotInfo.m_Ctg = myitemListOK.next_slot_info.ctg;
			theNextSlotInfo.m_SlotLev = myitemListOK.next_slot_info.slot_lvl;
			theNextSlotInfo.m_Capacity = myitemListOK.next_slot_info.capacity;
			theNextSlotInfo.m_Currency = myitemListOK.next_slot_info.currency;
			theNextSlotInfo.m_Price = myitemListOK.next_slot_info.price;
			theNextSlotInfo.m_Desc = myitemListOK.next_slot_info.desc;
			if (GameObject.Find("MyInfoManager"))
			{
				GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().CreateItemPenal(theCurSlotInfo, theNextSlotInfo);
			}
		}
	}
	/// <summary>
	/// Same flow as the equipment list, for supplies: InitMyItemSupplyList, one SetMyItemSupplyData
	/// per element, then SortSupply. An empty supply_list leaves an empty, sorted list.
	/// </summary>
	private void RecvMyItemSupplyInfoOK(string newPacket)
	{
		SupplyListOK supplyListOK = JsonMapper.ToObject<SupplyListOK>(newPacket);
		GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>().InitMyItemSupplyList();
		for (int i = 0; i < supplyListOK.supply_list.Count; i++)
		{
			MyItemSupplyData theSupplyInit;
			theSupplyInit.m_ItemID = supplyListOK.supply_list[i].item_id;
			theSupplyInit.m_ItemParts = supplyListOK.supply_list[i].parts;
			theSupplyInit.m_ItemQty = supplyListOK.supply_list[i].qty;
			theSupplyInit.m_CanEquip = supplyListOK.supply_list[i].can_equip_yn;
			theSupplyInit.m_CurEquiped = supplyListOK.supply_list[i].curr_equiped_yn;
			theSupplyInit.m_ReqLev = supplyListOK.supply_list[i].req_lvl;
			theSupplyInit.m_ItemGrade = supplyListOK.supply_list[i].item_grade;
			GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>().SetMyItemSupplyData(theSupplyInit);
		}
		GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>().SortSupply();
		if (GameObject.Find("Ingame"))
		{
			if (SharedObject2.GetInstance().m_IngameInvenObj)
			{
				SharedObject2.GetInstance().m_IngameInvenObj.GetComponent<SelectInventoryItem>().CreateIngameSupplyPenal();
			}
			PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			// g_Tutorial8 is set before the request is sent, so later supply replies while the
			// index is still "8" do not request tutorial items again. Nothing here resets the
			// flag.
			if (SharedObject2.GetInstance().g_CurTutorialIndex == "8" && !SharedObject2.GetInstance().g_Tutorial8)
			{
				SharedObject2.GetInstance().g_Tutorial8 = true;
				packetSender.SendTutorialItemCreate(SharedObject2.GetInstance().g_CurTutorialIndex);
			}
		}
		else
		{
			// Mirrors the equipment reply, but hands the slot data to CreateSupplyItem instead of
			// CreateItemPenal.
			CurSlotInfo theCurSlotInfo;
			theCurSlotInfo.m_Occupied = supplyListOK.curr_slot_info.occupied;
			theCurSlotInfo.m_Capacity = supplyListOK.curr_slot_info.capacity;
			NextSlotData theNextSlotInfo;
			theNextSlotInfo.m_Ctg = supplyListOK.next_slot_info.ctg;
			theNextSlotInfo.m_SlotLev = supplyListOK.next_slot_info.slot_lvl;
			theNextSlotInfo.m_Capacity = supplyListOK.next_slot_info.capacity;
			theNextSlotInfo.m_Currency = supplyListOK.next_slot_info.currency;
			theNextSlotInfo.m_Price = supplyListOK.next_slot_info.price;
			theNextSlotInfo.m_Desc = supplyListOK.next_slot_info.desc;
			if (GameObject.Find("MyInfoManager"))
			{
				GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().CreateSupplyItem(theCurSlotInfo, theNextSlotInfo);
			}
		}
	}
	/// <summary>
	/// The branch is chosen by SendScene, which holds the scene recorded in SharedObject2.
	/// SCENE_INGAME_DETAIL fills the detail fields, shows the popup, advances guides and returns.
	/// SCENE_MYITEM_INFO and SCENE_SHOP_INFO fill the fields and show their own views.
	/// SCENE_FRIEND_INFO and any other scene fill nothing. All scenes except the in-game one then
	/// reach the stat-gap update at the end.
	/// </summary>
	private void RecvMySupplyItemDetailInfoOK(string newPacket)
	{
		eScene sendScene = SharedObject2.GetInstance().SendScene;
		SupplyDetailInfoOK supplyDetailInfoOK = JsonMapper.ToObject<SupplyDetailInfoOK>(newPacket);
		if (sendScene == eScene.SCENE_INGAME_DETAIL)
		{
			MySupplyItemDetailInfo.m_ItemID = supplyDetailInfoOK.supply_info.item_id.ToString();
			MySupplyItemDetailInfo.m_Qty = supplyDetailInfoOK.supply_info.qty.ToString();
			MySupplyItemDetailInfo.m_Parts = supplyDetailInfoOK.supply_info.parts.ToString();
			MySupplyItemDetailInfo.m_ReqLev = supplyDetailInfoOK.supply_info.req_lvl.ToString();
			MySupplyItemDetailInfo.m_ItemGrade = supplyDetailInfoOK.supply_info.item_grade.ToString();
			MySupplyItemDetailInfo.m_CanEquipYN = supplyDetailInfoOK.supply_info.can_equip_yn.ToString();
			MySupplyItemDetailInfo.m_CurEquipYN = supplyDetailInfoOK.supply_info.curr_equiped_yn.ToString();
			MySupplyItemDetailInfo.m_Desc = supplyDetailInfoOK.supply_info.desc.ToString();
			MySupplyItemDetailInfo.m_CriPer = supplyDetailInfoOK.supply_info.critical.ToString();
			MySupplyItemDetailInfo.m_ReelSpeed = supplyDetailInfoOK.supply_info.reel_speed.ToString();
			MySupplyItemDetailInfo.m_TensionRecovery = supplyDetailInfoOK.supply_info.tension_recovery.ToString();
			MySupplyItemDetailInfo.m_FishTime = supplyDetailInfoOK.supply_info.time_enhance.ToString();
			MySupplyItemDetailInfo.m_Atk = supplyDetailInfoOK.supply_info.attack.ToString();
			MySupplyItemDetailInfo.m_ExpPer = supplyDetailInfoOK.supply_info.exp_inc.ToString();
			MySupplyItemDetailInfo.m_GoldPer = supplyDetailInfoOK.supply_info.gold_inc.ToString();
			MySupplyItemDetailInfo.m_SellCost = supplyDetailInfoOK.supply_info.sell_cost.ToString();
			// Only this branch clears the ability text before the in-game detail is shown.
			CMyItemDetailInfo.m_Ability = string.Empty;
			// The popup's Enchant child and its parent's Button_upcloth are hidden before the
			// supply detail is displayed.
			if (GameObject.Find("InvenList"))
			{
				GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.FindChild("Enchant").gameObject.SetActive(false);
				GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.parent.FindChild("Button_upcloth").gameObject.SetActive(false);
			}
			GameObject popup = GameObject.Find("InvenList").GetComponent<InvenList>().Popup;
			// The icon is set only when the parts string is "1", "2" or "3"; for other parts the
			// popup keeps whatever icon it had.
			if (MySupplyItemDetailInfo.m_Parts == "1" || MySupplyItemDetailInfo.m_Parts == "2" || MySupplyItemDetailInfo.m_Parts == "3")
			{
				GlobalFunc.SetIcon(popup, MySupplyItemDetailInfo.m_ItemID, MySupplyItemDetailInfo.m_Qty);
			}
			GlobalFunc.ShowIngameSupplyDetailInfo();
			GameObject itemSpaceBg = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelpopupEq").FindChild("Myinfo_itemblock_equip").FindChild("SlicedSprite (bg_itemspace)").gameObject;
			GameObject levelFixLabel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelpopupEq").FindChild("Myinfo_itemblock_equip").FindChild("LabelLVFix").gameObject;
			GameObject gradeSprite = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelpopupEq").FindChild("Myinfo_itemblock_equip").FindChild("SpriteGrade").gameObject;
			GameObject rareLabel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/PanelpopupEq/Panelrare/Label_rare").gameObject;
			string gradeIconByGrade = GlobalFunc.GetGradeIconByGrade(MySupplyItemDetailInfo.m_ItemGrade);
			// A grade that maps to "itembox_empty" hides the background and leaves levelFixLabel
			// as it was. Any other grade shows both and sets the background sprite to that icon.
			if (gradeIconByGrade == "itembox_empty")
			{
				itemSpaceBg.SetActive(false);
			}
			else
			{
				itemSpaceBg.SetActive(true);
				levelFixLabel.SetActive(true);
				itemSpaceBg.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(MySupplyItemDetailInfo.m_ItemGrade);
			}
			// The grade detail sprite and the rare label are set for every grade, the empty one
			// included.
			gradeSprite.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeDetailIconByGrade(MySupplyItemDetailInfo.m_ItemGrade);
			rareLabel.SetActive(true);
			rareLabel.GetComponent<UILabel>().text = GlobalFunc.GetGradeNameByGrade(MySupplyItemDetailInfo.m_ItemGrade);
			Debug.Log("SharedObject2.GetInstance().g_AutoGuide = " + SharedObject2.GetInstance().g_AutoGuide);
			// The auto-fishing guide moves one step per detail reply. If step 2 is visible, it is
			// hidden and step 3 shown; otherwise step 3 is hidden and step 4 shown. So a first
			// reply goes from 2 to 3 and a second from 3 to 4.
			if (SharedObject2.GetInstance().g_AutoGuide)
			{
				if (GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Autofishing/guide_Autofishing2").gameObject.activeSelf)
				{
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Autofishing/guide_Autofishing2").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Autofishing/guide_Autofishing3").gameObject.SetActive(true);
				}
				else
				{
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Autofishing/guide_Autofishing3").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Autofishing/guide_Autofishing4").gameObject.SetActive(true);
				}
			}
			if (SharedObject2.GetInstance().g_GbaitGuide)
			{
				// The bait guide needs two replies. The first only sets g_ClickInventoryEmpty; the
				// next, with the flag already true, swaps step 2 for step 3. Nothing here resets
				// the flag, so later replies repeat the swap.
				if (SharedObject2.GetInstance().g_ClickInventoryEmpty)
				{
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Gbait/guide_Gbait2").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Gbait/guide_Gbait3").gameObject.SetActive(true);
				}
				else
				{
					SharedObject2.GetInstance().g_ClickInventoryEmpty = true;
				}
			}
			if (SharedObject2.GetInstance().g_SuperRaidGuide)
			{
				// If step 2 is active it is switched off and step 3 is shown; otherwise step 3 is
				// shown.
				if (GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Superraid/guide_Superraid2").gameObject.activeSelf)
				{
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Superraid/guide_Superraid2").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Superraid/guide_Superraid3").gameObject.SetActive(true);
				}
				else
				{
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Superraid/guide_Superraid3").gameObject.SetActive(true);
				}
			}
			// Returning here skips the stat-gap update and the ButtonSynth hiding below, so
			// in-game details never show stat differences.
			return;
		}
		else if (sendScene == eScene.SCENE_MYITEM_INFO)
		{
			MySupplyItemDetailInfo.m_ItemID = supplyDetailInfoOK.supply_info.item_id.ToString();
			MySupplyItemDetailInfo.m_Qty = supplyDetailInfoOK.supply_info.qty.ToString();
			MySupplyItemDetailInfo.m_Parts = supplyDetailInfoOK.supply_info.parts.ToString();
			MySupplyItemDetailInfo.m_ReqLev = supplyDetailInfoOK.supply_info.req_lvl.ToString();
			MySupplyItemDetailInfo.m_ItemGrade = supplyDetailInfoOK.supply_info.item_grade.ToString();
			MySupplyItemDetailInfo.m_CanEquipYN = supplyDetailInfoOK.supply_info.can_equip_yn.ToString();
			MySupplyItemDetailInfo.m_CurEquipYN = supplyDetailInfoOK.supply_info.curr_equiped_yn.ToString();
			MySupplyItemDetailInfo.m_Desc = supplyDetailInfoOK.supply_info.desc.ToString();
			MySupplyItemDetailInfo.m_ReelSpeed = supplyDetailInfoOK.supply_info.reel_speed.ToString();
			MySupplyItemDetailInfo.m_TensionRecovery = supplyDetailInfoOK.supply_info.tension_recovery.ToString();
			MySupplyItemDetailInfo.m_FishTime = supplyDetailInfoOK.supply_info.time_enhance.ToString();
			MySupplyItemDetailInfo.m_CriPer = supplyDetailInfoOK.supply_info.critical.ToString();
			MySupplyItemDetailInfo.m_Atk = supplyDetailInfoOK.supply_info.attack.ToString();
			MySupplyItemDetailInfo.m_ExpPer = supplyDetailInfoOK.supply_info.exp_inc.ToString();
			MySupplyItemDetailInfo.m_GoldPer = supplyDetailInfoOK.supply_info.gold_inc.ToString();
			MySupplyItemDetailInfo.m_SellCost = supplyDetailInfoOK.supply_info.sell_cost.ToString();
			// A null category converts to 0, which fails the range check below.
			cMyRoomPanel myRoomPanel = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
			int selectedCategory = Convert.ToInt32(myRoomPanel.mSelectedCategory);
			// The prevEquip values are recorded before the category check, so they are updated
			// even when no detail view is shown.
			SharedObject2.GetInstance().prevEquipItemName = MySupplyItemDetailInfo.m_ItemID;
			SharedObject2.GetInstance().prevEquipItemGrade = MySupplyItemDetailInfo.m_ItemGrade;
			SharedObject2.GetInstance().prevEquipItemCtg = myRoomPanel.mSelectedCategory;
			// Only categories 1 to 3 open the detail view and hide the synthesis star. For
			// example, "2" shows it, while "0" or "4" leaves the view and the star untouched.
			if (selectedCategory > 0 && selectedCategory < 4)
			{
				CUseDetailInfo useDetailInfo = GameObject.Find("MyInfoDetail").GetComponent<CUseDetailInfo>();
				useDetailInfo.ShowDetail();
				GameObject synthStarIcon = GameObject.Find("UI/Camera/PanelpopupEq/Myinfo_itemblock_equip").transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
				synthStarIcon.SetActive(false);
			}
		}
		else if (sendScene != eScene.SCENE_FRIEND_INFO)
		{
			if (sendScene == eScene.SCENE_SHOP_INFO)
			{
				MySupplyItemDetailInfo.m_ItemID = supplyDetailInfoOK.supply_info.item_id.ToString();
				MySupplyItemDetailInfo.m_Qty = supplyDetailInfoOK.supply_info.qty.ToString();
				MySupplyItemDetailInfo.m_Parts = supplyDetailInfoOK.supply_info.parts.ToString();
				MySupplyItemDetailInfo.m_ReqLev = supplyDetailInfoOK.supply_info.req_lvl.ToString();
				MySupplyItemDetailInfo.m_ItemGrade = supplyDetailInfoOK.supply_info.item_grade.ToString();
				MySupplyItemDetailInfo.m_CanEquipYN = supplyDetailInfoOK.supply_info.can_equip_yn.ToString();
				MySupplyItemDetailInfo.m_CurEquipYN = supplyDetailInfoOK.supply_info.curr_equiped_yn.ToString();
				MySupplyItemDetailInfo.m_Desc = supplyDetailInfoOK.supply_info.desc.ToString();
				MySupplyItemDetailInfo.m_TensionRecovery = supplyDetailInfoOK.supply_info.tension_recovery.ToString();
				MySupplyItemDetailInfo.m_ReelSpeed = supplyDetailInfoOK.supply_info.reel_speed.ToString();
				MySupplyItemDetailInfo.m_FishTime = supplyDetailInfoOK.supply_info.time_enhance.ToString();
				MySupplyItemDetailInfo.m_CriPer = supplyDetailInfoOK.supply_info.critical.ToString();
				MySupplyItemDetailInfo.m_Atk = supplyDetailInfoOK.supply_info.attack.ToString();
				MySupplyItemDetailInfo.m_ExpPer = supplyDetailInfoOK.supply_info.exp_inc.ToString();
				MySupplyItemDetailInfo.m_GoldPer = supplyDetailInfoOK.supply_info.gold_inc.ToString();
				MySupplyItemDetailInfo.m_SellCost = supplyDetailInfoOK.supply_info.sell_cost.ToString();
				ShowMyItemDetailInfo itemDetailInfo = GameObject.Find("MyShopManager").GetComponent<ShowMyItemDetailInfo>();
				CMyShopManager myShopManager = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
				// MyEquipItemDetailInfo is called only after every MySupplyItemDetailInfo field
				// above has been set.
				myShopManager.MyEquipItemDetailInfo();
			}
		}
		// All seven gap fields are set before ShowStateGap, so the display reads one consistent
		// set taken from stat_diff.
		CCharacterStatusInfo.GapInfo.m_ReelingSpeed = supplyDetailInfoOK.stat_diff.reel_speed.ToString();
		CCharacterStatusInfo.GapInfo.m_TensionRecovery = supplyDetailInfoOK.stat_diff.tension_recovery.ToString();
		CCharacterStatusInfo.GapInfo.m_Atk = supplyDetailInfoOK.stat_diff.attack.ToString();
		CCharacterStatusInfo.GapInfo.m_ExpPer = supplyDetailInfoOK.stat_diff.exp_inc.ToString();
		CCharacterStatusInfo.GapInfo.m_CriPer = supplyDetailInfoOK.stat_diff.critical.ToString();
		CCharacterStatusInfo.GapInfo.m_GoldPer = supplyDetailInfoOK.stat_diff.gold_inc.ToString();
		CCharacterStatusInfo.GapInfo.m_FishTime = supplyDetailInfoOK.stat_diff.time_enhance.ToString();
		CCharacterStatusInfo.ShowStateGap();
		// ButtonSynth is hidden only when the popup is found by this path; otherwise this step is
		// skipped.
		if (GameObject.Find("UI/Camera/PanelpopupEq") != null)
		{
			GameObject.Find("UI/Camera/PanelpopupEq").transform.FindChild("ButtonSynth").gameObject.SetActive(false);
		}
	}
}
