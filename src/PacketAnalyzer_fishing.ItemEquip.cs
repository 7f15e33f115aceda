/*
 * Applies the client side of a server's confirmation that an item was equipped, with one handler
 * for rods, floats, costume and skills (RecvItemEquipOK) and one for line, bait and G bait
 * (RecvItemSupplyEquipOK), which can also report an unequip. Both read the current selection from
 * the SharedObject2 singleton: category string, ID, icon, counts, 3D prefab and SendScene. They
 * branch on SendScene and send follow-up requests through one PacketSender to re-fetch equipped
 * and owned lists. In game they also redraw the inventory slot through IconChange, swap the
 * character model or toggle G bait effects. Each path that does not return early ends by checking
 * enabled quests against prevEquipItemName and requesting stats.
 */
using UnityEngine;
using System;

/// <summary>
/// 서버로부터 해당 개체의 장착이 OK가 되었다는 패킷을 받았면 클라이언트에서 해당 개체를 장착하는 루틴
/// </summary>
public partial class PacketAnalyzer_fishing : MonoBehaviour
{
	#region iconChange
	/// <summary>
	/// Maps SelectItemCtg ("0" to "11") to one inventory slot. It stores the selected ID in one of
	/// four selection records, shows the slot icon and its count, slash and max labels, and writes
	/// the counts. Last, it points the slot icon's sprite at SelectItemIcon. Only the in-game
	/// branch of RecvItemEquipOK calls it.
	/// </summary>
	private void IconChange()
	{
		// Holds the slot icon picked by the category branch; the sprite swap at the end writes to
		// it.
		GameObject t_obj = null;
		if (SharedObject2.GetInstance().SelectItemCtg == "0") // 낚시대 , rod - 0
		{
			// Rod and float IDs go to equipSelectInfo, line and both baits to useSelectInfo, hair,
			// upper, pants and accessory to cosSelectInfo, and skills to skillSelectInfo.
			equipSelectInfo.mRodID = SharedObject2.GetInstance().SelectItemID;
			t_obj = GameObject.Find("PanelItem").GetComponent<Inventory>().rod;
			t_obj.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().rodCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().rodSlash.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().rodMaxCount.SetActive(true);
			// Count and max labels get the selection's text values, so a now count of "3" and a
			// max of "10" read 3 / 10 around the slash label.
			GameObject.Find("PanelItem").GetComponent<Inventory>().rodCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemNowCount;
			GameObject.Find("PanelItem").GetComponent<Inventory>().rodMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
		}
		else if (SharedObject2.GetInstance().SelectItemCtg == "1") // 낚시줄 , gut -1
		{
			useSelectInfo.mLineName = SharedObject2.GetInstance().SelectItemID;
			if (GameObject.Find("PanelItem") != null)
			{
				t_obj = GameObject.Find("PanelItem").GetComponent<Inventory>().gut;
				t_obj.SetActive(true);
			}
			GameObject.Find("PanelItem").GetComponent<Inventory>().gutCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().gutSlash.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().gutMaxCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().gutCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemNowCount;
			GameObject.Find("PanelItem").GetComponent<Inventory>().gutMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
			// For line, bait and G bait the slash label's text is replaced by SelectItemQty; rod,
			// float and costume slots leave their slash label text alone.
			GameObject.Find("PanelItem").GetComponent<Inventory>().gutSlash.GetComponent<UILabel>().text = SharedObject2.GetInstance().SelectItemQty;
		}
		else if (SharedObject2.GetInstance().SelectItemCtg == "2") //미끼,bait -2
		{
			useSelectInfo.mBaitName = SharedObject2.GetInstance().SelectItemID;
			// For bait the whole slot update, labels included, runs only when a PanelItem object
			// exists in the scene.
			if (GameObject.Find("PanelItem") != null)
			{

				t_obj = GameObject.Find("PanelItem").GetComponent<Inventory>().bait;
				t_obj.SetActive(true);
				GameObject.Find("PanelItem").GetComponent<Inventory>().baitCount.SetActive(true);
				GameObject.Find("PanelItem").GetComponent<Inventory>().baitSlash.SetActive(true);
				GameObject.Find("PanelItem").GetComponent<Inventory>().baitMaxCount.SetActive(true);
				GameObject.Find("PanelItem").GetComponent<Inventory>().baitCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemNowCount;
				GameObject.Find("PanelItem").GetComponent<Inventory>().baitMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
				GameObject.Find("PanelItem").GetComponent<Inventory>().baitSlash.GetComponent<UILabel>().text = SharedObject2.GetInstance().SelectItemQty;
			}
		}
		else if (SharedObject2.GetInstance().SelectItemCtg == "3") // G미끼, Gbait -3
		{
			useSelectInfo.mGBaitName = SharedObject2.GetInstance().SelectItemID;
			t_obj = GameObject.Find("PanelItem").GetComponent<Inventory>().Gbait;
			t_obj.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().GbaitCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().GbaitSlash.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().GbaitMaxCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().GbaitCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemNowCount;
			GameObject.Find("PanelItem").GetComponent<Inventory>().GbaitMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
			GameObject.Find("PanelItem").GetComponent<Inventory>().GbaitSlash.GetComponent<UILabel>().text = SharedObject2.GetInstance().SelectItemQty;
		}
		else if (SharedObject2.GetInstance().SelectItemCtg == "4") // float-찌 -4
		{
			equipSelectInfo.mFloatName = SharedObject2.GetInstance().SelectItemID;
			t_obj = GameObject.Find("PanelItem").GetComponent<Inventory>().Float;
			t_obj.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().FloatCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().FloatSlash.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().FloatMaxCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().FloatCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemNowCount;
			GameObject.Find("PanelItem").GetComponent<Inventory>().FloatMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
		}
		else if (SharedObject2.GetInstance().SelectItemCtg == "5") // 머리,hair -5
		{
			cosSelectInfo.mHairName = SharedObject2.GetInstance().SelectItemID;
			t_obj = GameObject.Find("PanelItem").GetComponent<Inventory>().hair;
			t_obj.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().hairCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().hairSlash.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().hairMaxCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().hairCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemNowCount;
			GameObject.Find("PanelItem").GetComponent<Inventory>().hairMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
		}
		else if (SharedObject2.GetInstance().SelectItemCtg == "6") // 상의,upper - 6
		{
			cosSelectInfo.mUpperName = SharedObject2.GetInstance().SelectItemID;
			t_obj = GameObject.Find("PanelItem").GetComponent<Inventory>().upper;
			t_obj.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().upperCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().upperSlash.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().upperMaxCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().upperCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemNowCount;
			GameObject.Find("PanelItem").GetComponent<Inventory>().upperMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
		}
		else if (SharedObject2.GetInstance().SelectItemCtg == "7") // 하의,pants - 7
		{
			cosSelectInfo.mPantsName = SharedObject2.GetInstance().SelectItemID;
			t_obj = GameObject.Find("PanelItem").GetComponent<Inventory>().pants;
			t_obj.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().pantsCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().pantsSlash.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().pantsMaxCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().pantsCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemNowCount;
			GameObject.Find("PanelItem").GetComponent<Inventory>().pantsMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
		}
		else if (SharedObject2.GetInstance().SelectItemCtg == "8") // 액세서리,accessary - 8
		{
			cosSelectInfo.mAccessoryName = SharedObject2.GetInstance().SelectItemID;
			t_obj = GameObject.Find("PanelItem").GetComponent<Inventory>().accessary;
			t_obj.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessaryCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessarySlash.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessaryMaxCount.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessaryCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemNowCount;
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessaryMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
		}
		else if (SharedObject2.GetInstance().SelectItemCtg == "9") // 상단스킬,upskill - 9
		{
			// Skill categories "9", "10" and "11" show only the skill icon and hide the accessory
			// count, slash and max labels; they have no count labels of their own.
			skillSelectInfo.mUpSkillName = SharedObject2.GetInstance().SelectItemID;
			t_obj = GameObject.Find("PanelItem").GetComponent<Inventory>().upskill;
			t_obj.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessaryCount.SetActive(false);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessarySlash.SetActive(false);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessaryMaxCount.SetActive(false);
		}
		//##게임스킬셋 변경##
		else if (SharedObject2.GetInstance().SelectItemCtg == "11") // 측면스킬,sideskill - 11
		{
			skillSelectInfo.mSideSkillName = SharedObject2.GetInstance().SelectItemID;
			t_obj = GameObject.Find("PanelItem").GetComponent<Inventory>().sideskill;
			t_obj.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessaryCount.SetActive(false);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessarySlash.SetActive(false);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessaryMaxCount.SetActive(false);
		}
		else if (SharedObject2.GetInstance().SelectItemCtg == "10") // 하단스킬,downskill - 10
		{
			skillSelectInfo.mDownSkillName = SharedObject2.GetInstance().SelectItemID;
			t_obj = GameObject.Find("PanelItem").GetComponent<Inventory>().downskill;
			t_obj.SetActive(true);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessaryCount.SetActive(false);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessarySlash.SetActive(false);
			GameObject.Find("PanelItem").GetComponent<Inventory>().accessaryMaxCount.SetActive(false);
		}

		// A category of "-1" skips the sprite swap; any other value writes the icon name into the
		// chosen slot's UISprite.
		if (SharedObject2.GetInstance().SelectItemCtg != "-1")
		{
			t_obj.GetComponent<UISprite>().spriteName = SharedObject2.GetInstance().SelectItemIcon;
		}


	}
	#endregion
	/// <summary>
	/// Plays the confirmation sound and stops in the tutorial scene. Otherwise it refreshes the
	/// my-room panel if one is loaded, re-requests equipment and item lists for the scene that sent
	/// the request, then checks quests and asks for stats.
	/// </summary>
	private void RecvItemEquipOK(string newpacket)
	{
		UnityEngine.Debug.Log("DEV ***RecvItemEquipOK( string newpacket ).SharedObject2.GetInstance().SendScene:" + SharedObject2.GetInstance().SendScene);
		// Every follow-up request in this method goes through this PacketSender, found as a child
		// of SceneManager.
		PacketSender t_ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// The sound plays before the tutorial check, so a tutorial equip still gets audio
		// feedback.
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(44, false);
		// In the tutorial scene there is no panel refresh, list request, quest check or stat
		// request.
		if (SharedObject2.GetInstance().SendScene == eScene.SCENE_TUTORIAL) return;
		// The my-room panel is refreshed whenever its manager object exists, whatever SendScene
		// is.
		if (GameObject.Find("MyInfoManager") != null)
		{
			cMyRoomPanel mrp_cls = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
			mrp_cls.EquipNoEquip();
			t_ps.SendMyEquipInfo(eScene.SCENE_MY_ROOM_INFO);

			// One-shot my-room tutorial step. It turns on the tutorial camera, hides the alarm
			// popups when an "Ingame" object exists, and shows tip "56" in the Label_tip object.
			// Clearing the flag keeps the tip from showing again on later equips.
			if (SharedObject2.GetInstance().g_MyRoomTutorial)
			{
				GameObject tutorialCamera = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
				tutorialCamera.SetActive(true);
				if (GameObject.Find("Ingame"))
				{
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
				}
				GlobalFunc.ShowTutorial("56", tutorialCamera.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
				SharedObject2.GetInstance().g_MyRoomTutorial = false;
			}
		}
		// Only the in-game branch assigns this; it is used there to stop the method when no
		// character model is found.
		GameObject fishObj = null;
		if (SharedObject2.GetInstance().SendScene == eScene.SCENE_MY_ROOM_INFO)
		{
			t_ps.SendMyEquipInfo(eScene.SCENE_MY_ROOM_INFO);
			// The my-room menu index picks which owned-item list to re-request: 0 sends "0", 1
			// sends "2", 2 sends "3". Any other index sends no list request.
			int klist = SharedObject2.GetInstance().m_MyRoomClickMenuIndex;
			/*
			0.피팅실
			1.장신구
			2.미끼
			*/
			switch (klist)
			{
				case 0:
					t_ps.SendMyItemInfo("0", "Y", string.Empty);
					// 장비(낚시대)
					break;
				case 1:
					//15피팅실. 의상
					t_ps.SendMyItemInfo("2", "Y", string.Empty);
					break;
				case 2:
					t_ps.SendMyItemInfo("3", "Y", string.Empty);
					break;
			}
		}
		else if (SharedObject2.GetInstance().SendScene == 0)
		{
			// Compares SendScene to the enum's zero value. This path requests in-game equipment
			// and the "0" list but does not call IconChange.
			t_ps.SendMyEquipInfo(eScene.SCENE_IN_GAME);
			t_ps.SendMyItemInfo("0", "Y", string.Empty);
		}
		else if (SharedObject2.GetInstance().SendScene == eScene.SCENE_IN_GAME)
		{
			t_ps.SendMyEquipInfo(eScene.SCENE_IN_GAME);
			// 인게임 혹은 인게임 상점에서만 보낸다. 따라서 이 부분은 인게임, 인게임상점에만 적용된다.
			IconChange();
			// The category picks the list to refresh. "0" and "4" use list "0", "1" to "3" use the
			// supply list, "5" and "8" use list "3", and "6" and "7" use list "2". Skill
			// categories send nothing here.
			switch (SharedObject2.GetInstance().SelectItemCtg)
			{
				case "0":  // 낚시대 . rod
				case "4":  // float-찌
					t_ps.SendMyItemInfo("0", "Y", string.Empty);
					break;
				case "1":  // 낚시줄 . gut  // 낚시줄
				case "2":  // 미끼  . bait // 미끼
				case "3":  // G미끼, Gbait // G미끼
					t_ps.SendMyItemSupplyInfo("Y");
					break;
				case "5": // 머리,hair
				case "8": // 액세서리 . accessary
					t_ps.SendMyItemInfo("3", "Y", string.Empty);
					// Only the accessory case swaps the PanelpopupEq buttons, hiding Button_wear
					// and showing Button_wearoff.
					if (SharedObject2.GetInstance().SelectItemCtg == "8")
					{
						GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wear").gameObject.SetActive(false);
						GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wearoff").gameObject.SetActive(true);
					}
					break;
				case "6": // 상의,upper
				case "7": // 하의,pants
					t_ps.SendMyItemInfo("2", "Y", string.Empty);
					break;
				default:
					break;
			}
			// 갑옷을 입었을 때 인게임에서의 고양이 모양 변경
			if (SharedObject2.GetInstance().CharacterGender == "M")
			{
				// The model object is chosen by CharacterGender, "M" giving base_m and "F" giving
				// base_w; any other value leaves it null.
				fishObj = GameObject.Find("base_m");
			}
			else if (SharedObject2.GetInstance().CharacterGender == "F")
			{
				fishObj = GameObject.Find("base_w");
			}
			// With no model in the scene the method returns before the quest check and stat
			// request. The model object is not otherwise used in this method.
			if (fishObj == null) return;
		}

		int i;
		// For each enabled quest with comp_type "3" or "4", looks up its main quest. If the
		// quest's comp_cond equals prevEquipItemName, not the new selection, it sends
		// SendQuestExec with a stage key, so region "2" and stage "5" give "2_5". quest_id must be
		// numeric text, because Convert.ToInt32 throws on anything else.
		for (i = 0; i < QuestInfos.EnableQuestlist.Count; i++)
		{
			EnableQuestInfo tempGenQuest = QuestInfos.EnableQuestlist[i];
			if (tempGenQuest.comp_type == "3"
				|| tempGenQuest.comp_type == "4"
				)
			{
				QuestInfos tempQuestInfos = GameObject.Find("SceneManager").GetComponent<QuestInfos>();
				QuestInfo tempSelectedQuestInfo = tempQuestInfos.GetMainQuestInfo(tempGenQuest.region_id, tempGenQuest.stage_id, tempGenQuest.quest_num);
				if (tempSelectedQuestInfo.comp_cond == SharedObject2.GetInstance().prevEquipItemName)
				{
					string stagenum = tempGenQuest.region_id + "_" + tempGenQuest.stage_id;
					t_ps.SendQuestExec(eScene.SCENE_QUEST_INFO, Convert.ToInt32(tempGenQuest.quest_id), stagenum);
				}
			}
		}
		// Stats are requested on every path that reaches this point, after any quest executions.
		t_ps.SendStatInfo();
		// The shop path sets CCharacterStatusInfo.bCanShow before re-requesting shop equipment,
		// and this runs after the stat request.
		if (SharedObject2.GetInstance().SendScene == eScene.SCENE_SHOP_INFO)
		{
			CCharacterStatusInfo.bCanShow = true;
			t_ps.SendMyEquipInfo(eScene.SCENE_SHOP_INFO);
		}
	}
	/// <summary>
	/// Handles confirmation for line, bait and G bait. unEquip true mutes the sound, and in the G
	/// bait branch it calls IngameUnWearGbait and leaves the effect hidden. An accessory category
	/// in game is handled as an accessory removal.
	/// </summary>
	private void RecvItemSupplyEquipOK(string newPacket, bool unEquip)
	{
		// Unlike RecvItemEquipOK, the panel refresh and the auto-bait popup run before the
		// tutorial check, so they still happen in the tutorial scene.
		if (GameObject.Find("MyInfoManager") != null)
		{
			cMyRoomPanel mrp_cls = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
			mrp_cls.EquipNoEquip();
		}

		// When equipping came from the auto-bait shop, this opens its second popup, marks
		// IngameBaitChange and clears the flag so the popup opens once.
		if (SharedObject2.GetInstance().g_AutoBaitShop)
		{
			GameObject.Find("Item_AutoBite_Shop").transform.FindChild("Panel_popup2").gameObject.SetActive(true);
			SharedObject2.GetInstance().IngameBaitChange = true;
			SharedObject2.GetInstance().g_AutoBaitShop = false;
		}

		PacketSender t_ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// The sound plays only for an equip, never for an unequip.
		if (unEquip == false) GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(44, false);
		// My room re-requests supply equipment and the supply list, then falls through to the
		// quest check. The tutorial scene returns right after this branch.
		if (SharedObject2.GetInstance().SendScene == eScene.SCENE_MY_ROOM_INFO)
		{
			t_ps.SendMyEquipSupplyInfo(eScene.SCENE_MY_ROOM_INFO);
			//					1.장신구 : 미끼,G미끼
			t_ps.SendMyItemSupplyInfo("Y");
		}
		else if (SharedObject2.GetInstance().SendScene == eScene.SCENE_TUTORIAL) return;
		else if (SharedObject2.GetInstance().SendScene == eScene.SCENE_IN_GAME)
		{
			// The G bait effect ID takes the selected icon on every in-game confirmation, whatever
			// the category.
			SharedObject2.GetInstance().g_GBaitEffectID = SharedObject2.GetInstance().SelectItemIcon;
			// 인게임 혹은 인게임 상점에서만 보낸다. 따라서 이 부분은 인게임, 인게임상점에만 적용된다.
			if (SharedObject2.GetInstance().SelectItemCtg == "8")
			{
				// An accessory in this handler takes it off through the inventory object,
				// re-requests equipment and list "3", and returns before the model, quest and stat
				// steps.
				SharedObject2.GetInstance().m_IngameInvenObj.GetComponent<SelectInventoryItem>().IngameUnWearAcc();
				t_ps.SendMyEquipInfo(eScene.SCENE_IN_GAME);
				t_ps.SendMyItemInfo("3", "Y", string.Empty);
				return;
			}
			// This in-game supply-equipment request is separate from the one at the end of the
			// method.
			t_ps.SendMyEquipSupplyInfo(eScene.SCENE_DEFAULT);
			t_ps.SendMyItemSupplyInfo("Y");

			// 갑옷을 입었을 때 인게임에서의 고양이 모양 변경
			GameObject fishObj = null;
			if (SharedObject2.GetInstance().CharacterGender == "M")
			{
				fishObj = GameObject.Find("base_m");
			}
			else if (SharedObject2.GetInstance().CharacterGender == "F")
			{
				fishObj = GameObject.Find("base_w");
			}
			// With no model found, the method returns before G bait effects, the m_GBaitUnWear
			// step, quests and stats.
			if (fishObj == null) return;

			if (SharedObject2.GetInstance().SelectItemCtg == "0")
			{
				// The rod model is swapped only in asset-bundle mode. It resolves the equipment
				// path from selectItem3DPrefab, stores BodyPart.Rod and the model on the
				// singleton, then starts the loader with "Character", -1 and 0.
				if (SharedObject2.GetInstance().m_IsAssetBundle == true)
				{
					CTotalLoad load = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
					string path = load.Get3DEquip(SharedObject2.GetInstance().selectItem3DPrefab);
					SharedObject2.GetInstance().selectBodyPart = BodyPart.Rod;
					SharedObject2.GetInstance().ins_actor = fishObj;
					GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", path, -1, 0);
				}
			}
			else if (SharedObject2.GetInstance().SelectItemCtg == "3")
			{
				// All five effect children of the one object tagged "Gbait" are hidden first, so
				// at most one shows after an equip.
				GameObject Gbait = GameObject.FindGameObjectWithTag("Gbait");
				Gbait.transform.Find("Gbait_c").gameObject.SetActive(false);
				Gbait.transform.Find("Gbait_b").gameObject.SetActive(false);
				Gbait.transform.Find("Gbait_a").gameObject.SetActive(false);
				Gbait.transform.Find("Gbait_high").gameObject.SetActive(false);
				Gbait.transform.Find("GbaitStar").gameObject.SetActive(false);


				// The popup buttons switch to wear-off for both equip and unequip.
				GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wear").gameObject.SetActive(false);
				GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wearoff").gameObject.SetActive(true);
				// The icon name picks the effect child. Two icons share GbaitStar, and an icon not
				// listed leaves all five children hidden.
				if (unEquip == true)
				{
					SharedObject2.GetInstance().m_IngameInvenObj.GetComponent<SelectInventoryItem>().IngameUnWearGbait();
					switch (SharedObject2.GetInstance().SelectItemIcon)
					{
						case "A2020_3_Gbait_1": Gbait.transform.Find("Gbait_c").gameObject.SetActive(false); break;
						case "A2030_3_Gbait_2": Gbait.transform.Find("Gbait_b").gameObject.SetActive(false); break;
						case "A2040_3_Gbait_3": Gbait.transform.Find("Gbait_a").gameObject.SetActive(false); break;
						case "A2050_3_Gbait_4": Gbait.transform.Find("Gbait_high").gameObject.SetActive(false); break;
						case "A2060_3_Gbait_5": Gbait.transform.Find("GbaitStar").gameObject.SetActive(false); break;
						case "A7001_3_Gbait_1": Gbait.transform.Find("GbaitStar").gameObject.SetActive(false); break;
					}
				}
				else
				{
					switch (SharedObject2.GetInstance().SelectItemIcon)
					{
						case "A2020_3_Gbait_1": Gbait.transform.Find("Gbait_c").gameObject.SetActive(true); break;
						case "A2030_3_Gbait_2": Gbait.transform.Find("Gbait_b").gameObject.SetActive(true); break;
						case "A2040_3_Gbait_3": Gbait.transform.Find("Gbait_a").gameObject.SetActive(true); break;
						case "A2050_3_Gbait_4": Gbait.transform.Find("Gbait_high").gameObject.SetActive(true); break;
						case "A2060_3_Gbait_5": Gbait.transform.Find("GbaitStar").gameObject.SetActive(true); break;
						case "A7001_3_Gbait_1": Gbait.transform.Find("GbaitStar").gameObject.SetActive(true); break;
					}
				}

			}
			else if (SharedObject2.GetInstance().SelectItemCtg == "5" ||
				SharedObject2.GetInstance().SelectItemCtg == "6" ||
				SharedObject2.GetInstance().SelectItemCtg == "7")
			{
				// Category "5" gives Hair, "6" Upper and "7" Pants; Hair is also the starting
				// value. Costumes use Get3DCostume rather than Get3DEquip, but the loader call is
				// the same as for the rod.
				BodyPart tmpType = BodyPart.Hair;
				if (SharedObject2.GetInstance().SelectItemCtg == "5") tmpType = BodyPart.Hair; // Hair
				else if (SharedObject2.GetInstance().SelectItemCtg == "6") tmpType = BodyPart.Upper; // Upper
				else if (SharedObject2.GetInstance().SelectItemCtg == "7") tmpType = BodyPart.Pants; // Pants

				if (SharedObject2.GetInstance().m_IsAssetBundle == true)
				{
					CTotalLoad load = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
					string path = load.Get3DCostume(SharedObject2.GetInstance().selectItem3DPrefab);
					SharedObject2.GetInstance().selectBodyPart = tmpType;
					SharedObject2.GetInstance().ins_actor = fishObj;
					GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", path, -1, 0);
				}
			}
			// gbaitUnWear ( SharedObject2.GetInstance().SelectItemCtg == "3" ) 거친 다음, 나와야함. 프로시져에서 처리완료
			if (SharedObject2.GetInstance().m_GBaitUnWear)
			{
				// Walks the fixed UI path to PanelGbait and asks its SelectInventoryItem to unwear
				// the G bait. Clearing the flag means this runs once each time the flag is set.
				GameObject PanelGbaitObj = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelItem").FindChild("PanelGbait").gameObject;
				PanelGbaitObj.GetComponent<SelectInventoryItem>().GBaitUnWear();

				SharedObject2.GetInstance().m_GBaitUnWear = false;
			}
		}

		int i;
		// The same quest check as in RecvItemEquipOK, matched against prevEquipItemName.
		for (i = 0; i < QuestInfos.EnableQuestlist.Count; i++)
		{
			EnableQuestInfo tempGenQuest = QuestInfos.EnableQuestlist[i];
			if (tempGenQuest.comp_type == "3"
				|| tempGenQuest.comp_type == "4"
				)
			{
				QuestInfos tempQuestInfos = GameObject.Find("SceneManager").GetComponent<QuestInfos>();
				QuestInfo tempSelectedQuestInfo = tempQuestInfos.GetMainQuestInfo(tempGenQuest.region_id, tempGenQuest.stage_id, tempGenQuest.quest_num);
				if (tempSelectedQuestInfo.comp_cond == SharedObject2.GetInstance().prevEquipItemName)
				{
					string stagenum = tempGenQuest.region_id + "_" + tempGenQuest.stage_id;
					t_ps.SendQuestExec(eScene.SCENE_QUEST_INFO, Convert.ToInt32(tempGenQuest.quest_id), stagenum);
				}
			}
		}
		t_ps.SendStatInfo();

		// Every path that reaches the end, my room included, finishes with a SCENE_DEFAULT
		// supply-equipment request after the stat request.
		t_ps.SendMyEquipSupplyInfo(eScene.SCENE_DEFAULT);

	}
}
