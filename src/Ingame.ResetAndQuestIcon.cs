/*
 * Part of the in-game fishing controller that finds and caches scene UI objects by name, resets
 * per-round state, fills the quest buttons, and sets up auto-fishing from the saved bait.
 * InitIngameUI has to run first, because ResetIngameObject uses the casting references it stores.
 * SetQuestIcon reads the map and stage from GameDataObject and the quest lists from QuestInfos. It
 * writes the matched main quest back into SharedObject2 and reports it through PacketSender.
 * GetAutoBaitEquip and AutoBaitCheck both check SharedObject2's saved bait ID against
 * AutoBaitTable; AutoBaitCheck also sets the catch-grade thresholds and the auto toggle.
 */
using System;
using UnityEngine;

public partial class Ingame : MonoBehaviour
{
	/// <summary>
	/// The first nine references are looked up only while null, so references that are already set
	/// survive repeated calls. The rest are looked up again on every call. GameObject.Find returns
	/// null for missing or inactive objects, so a panel hidden at call time leaves its field null.
	/// </summary>
	public void InitIngameUI()
	{
		if (this.m_UIIngame.m_Inventory == null)
		{
			this.m_UIIngame.m_Inventory = GameObject.Find("PanelItem");
		}
		if (this.m_UIIngame.m_TopUI == null)
		{
			this.m_UIIngame.m_TopUI = GameObject.Find("top_UI Root (2D)");
		}
		if (this.m_UIIngame.m_CastingBtn == null)
		{
			this.m_UIIngame.m_CastingBtn = GameObject.Find("Button_casting");
		}
		if (this.m_UIIngame.m_CatchBtn == null)
		{
			this.m_UIIngame.m_CatchBtn = GameObject.Find("Button_catch");
		}
		if (this.m_UIIngame.m_FishHealthGauge == null)
		{
			this.m_UIIngame.m_FishHealthGauge = GameObject.Find("Progress Bar1");
		}
		if (this.m_UIIngame.m_RodGauge == null)
		{
			this.m_UIIngame.m_RodGauge = GameObject.Find("Progress Bar2");
		}
		if (this.m_UIIngame.m_OutReelUI == null)
		{
			this.m_UIIngame.m_OutReelUI = GameObject.Find("Reel_BG");
		}
		if (this.m_UIIngame.m_InReelUI == null)
		{
			this.m_UIIngame.m_InReelUI = GameObject.Find("Reel_BG2");
		}
		if (this.m_UIFish.m_MainFishInfoUI == null)
		{
			this.m_UIFish.m_MainFishInfoUI = GameObject.Find("Panel_fish_info");
		}
		this.m_UIFish.m_FishDistance = GameObject.Find("Label_distance");
		this.m_UIFish.m_FishFeel = GameObject.Find("Sprite (icon_fishfeel_1)");
		this.m_UISkill.m_MainSkillUI = GameObject.Find("Panel_skill");
		this.m_UISkill.m_Skill1 = GameObject.Find("Skill Bar1");
		this.m_UISkill.m_Skill2 = GameObject.Find("Skill Bar2");
		this.m_UISkill.m_Skill3 = GameObject.Find("Skill Bar3");
		this.m_UICatch.m_MainCatchUI = GameObject.Find("Catch_Bar");
		this.m_UICatch.m_CatchPoint = GameObject.Find("CatchPoint");
		// Both arrays are rebuilt on each call with six slots, matched to the names d1 to d6.
		this.m_UICatch.m_CatchPointArea = new GameObject[6];
		this.m_UICatch.m_LuckyCatchPointArea = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			this.m_UICatch.m_CatchPointArea[i] = GameObject.Find("d" + (i + 1));
			// The lucky areas are found as children of m_LuckCatch_Bar, not by a global Find. For
			// example, i = 2 looks for "d3_Lucky". If a child is missing, FindChild returns null
			// and reading .gameObject throws.
			this.m_UICatch.m_LuckyCatchPointArea[i] = this.m_LuckCatch_Bar.transform.FindChild("d" + (i + 1) + "_Lucky").gameObject;
		}
		this.m_CastingObject.m_CastingTarget = GameObject.Find("Castingpoint");
		this.m_CastingObject.m_FloatRenderTarget = GameObject.Find("CastingCamera");
		this.m_CastingObject.m_CastingRing = GameObject.Find("fx_castingpoint_sign");
	}

	/// <summary>
	/// Returns true when the saved bait ID appears in AutoBaitTable and the saved quantity is not
	/// an empty string. Unlike AutoBaitCheck, it does not parse the quantity, so a saved quantity
	/// of "0" still gives true.
	/// </summary>
	public bool GetAutoBaitEquip()
	{
		string savedBaitID = SharedObject2.GetInstance().SavedBaitID;
		string savedBaitQty = SharedObject2.GetInstance().SavedBaitQty;
		bool flag = false;
		for (int i = 0; i < AutoBaitTable.AutoBaitlist.Count; i++)
		{
			AutoBaitInfo autoBaitInfo = AutoBaitTable.AutoBaitlist[i];
			if (autoBaitInfo.ID == savedBaitID)
			{
				flag = true;
				break;
			}
		}
		return savedBaitQty != string.Empty && flag;
	}

	/// <summary>
	/// The order is fixed: scene objects first, then the UI, then the perfect-holding combo state.
	/// </summary>
	public void ResetIngame()
	{
		this.ResetIngameObject();
		this.ResetIngameUI();
		this.ReSetPerfectHolding();
	}

	/// <summary>
	/// Reaches the PerpectHoldingSystem on the object named "Ingame" and zeroes its counter. If
	/// that object is absent, GetComponent is called on null and throws.
	/// </summary>
	public void ReSetPerfectHolding()
	{
		PerpectHoldingSystem component = GameObject.Find("Ingame").GetComponent<PerpectHoldingSystem>();
		component.counter_perfect_holding = 0;
		SharedObject2.GetInstance().comboDamage_X2 = false;
		SharedObject2.GetInstance().comboDamage_X3 = false;
		SharedObject2.GetInstance().comboDamage_X3 =  false;
		SharedObject2.GetInstance().comboDamage_X3 =  false;				
		SharedObject2.GetInstance().comboDamage_X3 =  false;
		SharedObject2.GetInstance().comboDamage_X3 =  false;                
		SharedObject2.GetInstance().comboDamage_X3 =  false;
		SharedObject2.GetInstance().comboDamage_X3 =  false;
		SharedObject2.GetInstance().comboDamage_X3 =  false;
		SharedObject2.GetInstance().comboDamage_X3 =  false;
		SharedObject2.GetInstance().comboDamage_X3 =  false;
		SharedObject2.GetInstance().comboDamage_X3 =  false;
		SharedObject2.GetInstance().comboDamage_X3 =  false;
	}

	public void ResetIngameObject()
	{
		// Needs InitIngameUI to have filled m_CastingObject; otherwise these calls dereference
		// null. The casting target and ring are shown again, and the float render camera is hidden
		// until the next cast.
		this.m_CastingObject.m_CastingTarget.SetActive(true);
		this.m_CastingObject.m_CastingRing.SetActive(true);
		this.m_CastingObject.m_FloatRenderTarget.SetActive(false);
		// Per is set to -1 here so that a new round starts from this value.
		this.Per = -1;
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(18u);
	}

	/// <summary>
	/// Tutorial steps "1" to "3" leave the quest buttons untouched. A scene without Panel_Questbtn
	/// also returns early, before any child lookup can throw.
	/// </summary>
	public void SetQuestIcon()
	{
		if (SharedObject2.GetInstance().g_TutorialNum == "1" || SharedObject2.GetInstance().g_TutorialNum == "2" || SharedObject2.GetInstance().g_TutorialNum == "3")
		{
			return;
		}
		int mapId = GameDataObject.GetInstance().m_iMapID;
		int selectedStage = GameDataObject.GetInstance().m_iSelectedStage;
		if (GameObject.Find("Panel_Questbtn") == null)
		{
			return;
		}
		GameObject mainQuestBtn = GameObject.Find("Panel_Questbtn").transform.Find("MainQuestBtn").gameObject;
		GameObject subQuestBtn1 = GameObject.Find("Panel_Questbtn").transform.Find("SubQuestBtn1").gameObject;
		GameObject subQuestBtn2 = GameObject.Find("Panel_Questbtn").transform.Find("SubQuestBtn2").gameObject;
		GameObject subQuestBtn3 = GameObject.Find("Panel_Questbtn").transform.Find("SubQuestBtn3").gameObject;
		// In tutorial mode all four buttons are hidden, but the code still fills their labels
		// below.
		if (SharedObject2.GetInstance().m_IsTutorial)
		{
			mainQuestBtn.SetActive(false);
			subQuestBtn1.SetActive(false);
			subQuestBtn2.SetActive(false);
			subQuestBtn3.SetActive(false);
		}
		else
		{
			mainQuestBtn.SetActive(true);
			subQuestBtn1.SetActive(true);
			subQuestBtn2.SetActive(true);
			subQuestBtn3.SetActive(true);
		}
		// questInfo stays null unless an enabled quest for the current map and stage matches a
		// quest definition. After the loop, that null decides between the clear marker and the
		// main button.
		QuestInfo questInfo = null;
		for (int i = 0; i < QuestInfos.EnableQuestlist.Count; i++)
		{
			EnableQuestInfo enableQuestInfo = QuestInfos.EnableQuestlist[i];
			// Region, stage and number are parsed and then turned back into strings for
			// comparison, so padded values are normalised. For example, a stage_id of "02" becomes
			// 2 and matches a definition stage of "2".
			int regionId = Convert.ToInt32(enableQuestInfo.region_id);
			int stageId = Convert.ToInt32(enableQuestInfo.stage_id);
			int questNum = Convert.ToInt32(enableQuestInfo.quest_num);
			if (regionId == mapId)
			{
				if (stageId == selectedStage)
				{
					System.Collections.Generic.List<QuestInfo> questList = GameObject.Find("SceneManager").GetComponent<QuestInfos>().GetQuestList();
					for (int j = 0; j < questList.Count; j++)
					{
						// All matching entries are visited without a break, so if several match,
						// the last one supplies questInfo and the icon's world, stage and number.
						if (questList[j].world.CompareTo(regionId.ToString()) == 0 && questList[j].stage.CompareTo(stageId.ToString()) == 0 && questList[j].num.CompareTo(questNum.ToString()) == 0)
						{
							questInfo = questList[j];
							mainQuestBtn.GetComponent<MainQuestIconComp>().world = regionId.ToString();
							mainQuestBtn.GetComponent<MainQuestIconComp>().stage = stageId.ToString();
							mainQuestBtn.GetComponent<MainQuestIconComp>().num = questNum.ToString();
						}
					}
					if (questInfo != null)
					{
						mainQuestBtn.transform.Find("LabelName").gameObject.GetComponent<UILabel>().text = questInfo.condition;
						mainQuestBtn.transform.Find("LabelNow").gameObject.GetComponent<UILabel>().text = enableQuestInfo.curr_num;
						mainQuestBtn.transform.Find("LabelMax").gameObject.GetComponent<UILabel>().text = questInfo.comp_num;
						mainQuestBtn.transform.Find("icon").gameObject.SetActive(false);
						// This is a plain string comparison. The reward icon appears only when the
						// current count text is exactly the same as the completion count text, for
						// example "5" and "5", but not "05" and "5".
						if (enableQuestInfo.curr_num == questInfo.comp_num)
						{
							mainQuestBtn.transform.FindChild("Sprite (icon_rewardcount)").gameObject.SetActive(true);
						}
						else
						{
							mainQuestBtn.transform.FindChild("Sprite (icon_rewardcount)").gameObject.SetActive(false);
						}
						// Stores the matched quest as the one to track and sets the popup, landing
						// and next-quest flags. It then sends the current tutorial through
						// PacketSender. This runs once for each matching enabled quest entry.
						SharedObject2.GetInstance().g_CompQuestRegionID = regionId.ToString();
						SharedObject2.GetInstance().g_CompQuestStageID = stageId.ToString();
						SharedObject2.GetInstance().g_CompQuestNum = questInfo.num.ToString();
						Debug.Log("SharedObject2.GetInstance().g_CompQuestRegionID = " + SharedObject2.GetInstance().g_CompQuestRegionID);
						Debug.Log("SharedObject2.GetInstance().g_CompQuestStageID = " + SharedObject2.GetInstance().g_CompQuestStageID);
						Debug.Log("SharedObject2.GetInstance().g_CompQuestNum = " + SharedObject2.GetInstance().g_CompQuestNum);
						SharedObject2.GetInstance().g_NewQuestPopUp = false;
						SharedObject2.GetInstance().g_FishLanding = false;
						SharedObject2.GetInstance().g_NextQuestShowFlage = true;
						PacketSender component = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
						component.SendCurrentTutorial();
					}
				}
			}
		}
		// With no main quest for this stage, the clear marker replaces the main button.
		if (questInfo == null)
		{
			mainQuestBtn.transform.parent.FindChild("Main_Quest_Clear").gameObject.SetActive(true);
			mainQuestBtn.SetActive(false);
			// The region and stage tested here are the values stored in SharedObject2 by an
			// earlier call, because this call found no match. Only region 1, stages 1 to 4, send a
			// named Partytrack event.
			if (SharedObject2.GetInstance().g_CompQuestRegionID == "1" && SharedObject2.GetInstance().g_CompQuestStageID == "1")
			{
				Partytrack.sendEvent("stage_1_1_clear");
			}
			else if (SharedObject2.GetInstance().g_CompQuestRegionID == "1" && SharedObject2.GetInstance().g_CompQuestStageID == "2")
			{
				Partytrack.sendEvent("stage_1_2_clear");
			}
			else if (SharedObject2.GetInstance().g_CompQuestRegionID == "1" && SharedObject2.GetInstance().g_CompQuestStageID == "3")
			{
				Partytrack.sendEvent("stage_1_3_clear");
			}
			else if (SharedObject2.GetInstance().g_CompQuestRegionID == "1" && SharedObject2.GetInstance().g_CompQuestStageID == "4")
			{
				Partytrack.sendEvent("stage_1_4_clear");
			}
		}
		else
		{
			mainQuestBtn.transform.parent.FindChild("Main_Quest_Clear").gameObject.SetActive(false);
		}
		// With no sub quests, only the "icon" children are hidden; the sub-quest labels are left
		// as they are.
		if (QuestInfos.EnableSubQuestlist.Count == 0)
		{
			subQuestBtn1.transform.Find("icon").gameObject.SetActive(false);
			subQuestBtn2.transform.Find("icon").gameObject.SetActive(false);
			subQuestBtn3.transform.Find("icon").gameObject.SetActive(false);
		}
		else
		{
			// Only the first three sub quests have a button. For k of 3 or more, the switch
			// matches no case and those entries are skipped. questInfo is reused here for each sub
			// quest's DailyQuests definition.
			for (int k = 0; k < QuestInfos.EnableSubQuestlist.Count; k++)
			{
				SubQuestInfo subQuestInfo = QuestInfos.EnableSubQuestlist[k];
				questInfo = GameObject.Find("SceneManager").GetComponent<DailyQuests>().GetQuestInfo(subQuestInfo.quest_id);
				switch (k)
				{
				case 0:
					subQuestBtn1.transform.Find("LabelName").gameObject.GetComponent<UILabel>().text = questInfo.condition;
					subQuestBtn1.transform.Find("LabelNow").gameObject.GetComponent<UILabel>().text = subQuestInfo.curr_num;
					subQuestBtn1.transform.Find("LabelMax").gameObject.GetComponent<UILabel>().text = questInfo.comp_num;
					subQuestBtn1.transform.Find("icon").gameObject.SetActive(false);
					subQuestBtn1.GetComponent<SubQuestIconComp>().quest_id = subQuestInfo.quest_id;
					subQuestBtn1.GetComponent<SubQuestIconComp>().quest_seq = subQuestInfo.quest_seq;
					// A success flag of "Y" shows the reward icon and hides the in-progress icon.
					// Any other value does the opposite.
					if (subQuestInfo.success == "Y")
					{
						subQuestBtn1.transform.Find("Sprite (icon_rewardcount)").gameObject.SetActive(true);
						subQuestBtn1.transform.Find("Sprite (icon_now)").gameObject.SetActive(false);
					}
					else
					{
						subQuestBtn1.transform.Find("Sprite (icon_rewardcount)").gameObject.SetActive(false);
						subQuestBtn1.transform.Find("Sprite (icon_now)").gameObject.SetActive(true);
					}
					break;
				case 1:
					subQuestBtn2.transform.Find("LabelName").gameObject.GetComponent<UILabel>().text = questInfo.condition;
					subQuestBtn2.transform.Find("LabelNow").gameObject.GetComponent<UILabel>().text = subQuestInfo.curr_num;
					subQuestBtn2.transform.Find("LabelMax").gameObject.GetComponent<UILabel>().text = questInfo.comp_num;
					subQuestBtn2.transform.Find("icon").gameObject.SetActive(false);
					subQuestBtn2.GetComponent<SubQuestIconComp>().quest_id = subQuestInfo.quest_id;
					subQuestBtn2.GetComponent<SubQuestIconComp>().quest_seq = subQuestInfo.quest_seq;
					if (subQuestInfo.success == "Y")
					{
						subQuestBtn2.transform.Find("Sprite (icon_rewardcount)").gameObject.SetActive(true);
						subQuestBtn2.transform.Find("Sprite (icon_now)").gameObject.SetActive(false);
					}
					else
					{
						subQuestBtn2.transform.Find("Sprite (icon_rewardcount)").gameObject.SetActive(false);
						subQuestBtn2.transform.Find("Sprite (icon_now)").gameObject.SetActive(true);
					}
					break;
				case 2:
					subQuestBtn3.transform.Find("LabelName").gameObject.GetComponent<UILabel>().text = questInfo.condition;
					subQuestBtn3.transform.Find("LabelNow").gameObject.GetComponent<UILabel>().text = subQuestInfo.curr_num;
					subQuestBtn3.transform.Find("LabelMax").gameObject.GetComponent<UILabel>().text = questInfo.comp_num;
					subQuestBtn3.transform.Find("icon").gameObject.SetActive(false);
					subQuestBtn3.GetComponent<SubQuestIconComp>().quest_id = subQuestInfo.quest_id;
					subQuestBtn3.GetComponent<SubQuestIconComp>().quest_seq = subQuestInfo.quest_seq;
					if (subQuestInfo.success == "Y")
					{
						subQuestBtn3.transform.Find("Sprite (icon_rewardcount)").gameObject.SetActive(true);
						subQuestBtn3.transform.Find("Sprite (icon_now)").gameObject.SetActive(false);
					}
					else
					{
						subQuestBtn3.transform.Find("Sprite (icon_rewardcount)").gameObject.SetActive(false);
						subQuestBtn3.transform.Find("Sprite (icon_now)").gameObject.SetActive(true);
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// The thresholds are cleared to zero first, so a saved bait missing from the table leaves them
	/// all at zero. The AutoBtnCheck parameter is not read.
	/// </summary>
	public void AutoBaitCheck(bool AutoBtnCheck)
	{
		string savedBaitID = SharedObject2.GetInstance().SavedBaitID;
		string savedBaitQty = SharedObject2.GetInstance().SavedBaitQty;
		bool flag = false;
		for (int i = 0; i < AutoBaitTable.AutoBaitlist.Count; i++)
		{
			AutoBaitInfo autoBaitInfo = AutoBaitTable.AutoBaitlist[i];
			if (autoBaitInfo.ID == savedBaitID)
			{
				flag = true;
				break;
			}
		}
		SharedObject2.GetInstance().perfact = 0;
		SharedObject2.GetInstance().great = 0;
		SharedObject2.GetInstance().nice = 0;
		SharedObject2.GetInstance().normal = 0;
		for (int j = 0; j < AutoBaitTable.AutoBaitlist.Count; j++)
		{
			AutoBaitInfo autoBaitInfo2 = AutoBaitTable.AutoBaitlist[j];
			if (savedBaitID == autoBaitInfo2.ID)
			{
				// The four percentages are added up, so each field holds a running upper bound.
				// For example, Perfect 10, Great 20, Nice 30 and Normal 40 give perfact 10, great
				// 30, nice 60 and normal 100.
				SharedObject2.GetInstance().perfact = Convert.ToInt32(autoBaitInfo2.Catch_Perpect_per);
				SharedObject2.GetInstance().great = SharedObject2.GetInstance().perfact + Convert.ToInt32(autoBaitInfo2.Catch_Great_per);
				SharedObject2.GetInstance().nice = SharedObject2.GetInstance().great + Convert.ToInt32(autoBaitInfo2.Catch_Nice_per);
				SharedObject2.GetInstance().normal = SharedObject2.GetInstance().nice + Convert.ToInt32(autoBaitInfo2.Catch_Normal_per);
				break;
			}
		}
		GameObject autoFishingPanel = GameObject.Find("Panel_Autofishing_Ingame");
		// The && order matters. Convert.ToInt32 runs only after the empty and single-space checks
		// pass, and any other text that is not a number makes it throw. With a positive quantity,
		// the on/off buttons follow currentAuto: when auto is on, Button_off is shown.
		if (autoFishingPanel != null && flag && savedBaitQty != string.Empty && savedBaitQty != " " && Convert.ToInt32(savedBaitQty) > 0)
		{
			if (SharedObject2.GetInstance().currentAuto)
			{
				autoFishingPanel.transform.Find("Button_off").gameObject.SetActive(true);
				autoFishingPanel.transform.Find("Button_on").gameObject.SetActive(false);
			}
			else
			{
				autoFishingPanel.transform.Find("Button_off").gameObject.SetActive(false);
				autoFishingPanel.transform.Find("Button_on").gameObject.SetActive(true);
			}
		}
		// If the saved bait is not an auto bait and AutoNeedle is false, auto mode is switched
		// off. The visible buttons are not changed in that case.
		if (autoFishingPanel != null && !flag && !SharedObject2.GetInstance().AutoNeedle)
		{
			SharedObject2.GetInstance().currentAuto = false;
		}
	}
}
