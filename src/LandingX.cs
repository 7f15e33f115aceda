/*
 * Drives the screen shown after a fish escapes during landing. SetLandingXFish sets the screen up
 * from shared state: it hides leftover popups, chooses the retry and give-up buttons by fish type
 * and cost, and sets the rarity medal and colored name. It also clears the previous fish model,
 * shows the failure popup and, in auto mode, arms a five-second countdown. Update ticks that
 * countdown every frame; when it runs out, it either restarts fishing or presses retry itself.
 * Update also shows a super raid tutorial tip after 7.5 seconds. SetLandingFishX scales the fish
 * model and parents it under this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LandingX : MonoBehaviour
{
	public GameObject FishName;

	public GameObject Medal;

	public GameObject RetryCash;

	public GameObject Cost;

	public GameObject Retry;

	public GameObject m_FailPopup;

	public GameObject m_EenchantPopup;

	public GameObject m_EluckyPopup;

	public GameObject m_EShopPopup;

	public GameObject m_ETansionDownPopup;

	public GameObject m_ERangePopup;

	public GameObject m_TimeLimitPopup;

	public GameObject m_TansionUpPopup;

	public GameObject m_EffectWhite;

	public GameObject m_PanelBoss;

	public GameObject m_PanelHidden;

	public GameObject m_PanelMonster;

	public GameObject m_PanelRaid;

	public GameObject m_MonsterFishHP;

	/// <summary>
	/// Seconds accumulated while g_SuperRaidGuide is set, compared against 7.5 in Update.
	/// </summary>
	private float m_SuperRaidGuidResultTime;

	private void Update()
	{
		// Runs on a frame that starts in another state, because the state is forced to LandingX
		// right below. It turns off the fighting camera's white and tension-alert effects and
		// clears both retry flags.
		if (cStage.GetInstance().m_eGameState != eIngameState.eIngameState_LandingX)
		{
			if (GameObject.Find("FightingCamera") != null)
			{
				GameObject.Find("FightingCamera").transform.FindChild("effect_white").gameObject.SetActive(false);
				GameObject.Find("FightingCamera").transform.FindChild("effect_tentionalert").gameObject.SetActive(false);
			}
			SharedObject2.GetInstance().g_Retry = false;
			SharedObject2.GetInstance().bRetry = false;
		}
		cStage.GetInstance().m_eGameState = eIngameState.eIngameState_LandingX;
		// This path lookup throws if Ingame, LandingX or Panel_Autofishing is missing, because
		// Find returns null.
		GameObject autoFishingPanel = GameObject.Find("Ingame").transform.Find("LandingX").transform.Find("Panel_Autofishing").gameObject;
		// The countdown runs only while auto fishing is on and SetLandingXFish has armed
		// AutoResultNumberCount.
		if (SharedObject2.GetInstance().currentAuto && SharedObject2.GetInstance().AutoResultNumberCount)
		{
			// Checked from the largest offset down, so only the latest step applies. At 3.5 s past
			// the start, the +5 and +4 tests fail and the +3 branch swaps the 3 sprite for the 2.
			if (SharedObject2.GetInstance().AutoResultNumberCountTime + 5f < Time.time)
			{
				Debug.Log("SharedObject2.GetInstance().bAutoRetry : " + SharedObject2.GetInstance().bAutoRetry);
				// Without an auto retry, or with no retry offered, fishing restarts and this screen
				// closes; with an auto retry the next cast also goes out by itself (Ingame's auto
				// fishing restart), as after a result.
				if (!SharedObject2.GetInstance().bAutoRetry || !this.Retry.activeSelf)
				{
					Ingame ingame = GameObject.Find("Ingame").GetComponent<Ingame>();
					ingame.AutoFishingRestart = SharedObject2.GetInstance().bAutoRetry;
					ingame.AutoFishingRestartTime = Time.time;
					ingame.FishingReady(false);
					Ingame ingame2 = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
					ingame2.HideIngamePopup();
					GameObject.Find("Ingame").transform.Find("LandingX").gameObject.SetActive(false);
					autoFishingPanel.transform.Find("Panel_Count").gameObject.SetActive(false);
					SharedObject2.GetInstance().AutoResultNumberCount = false;
				}
				else
				{
					// With an auto retry the lost fish is retried through the retry button, once
					// (its click sets g_RetryBtnClick), and retry_ok closes this screen. The count
					// stays armed: a declined cash prompt (AskCashBuyNo) clears bAutoRetry, and
					// the next frame restarts fishing.
					autoFishingPanel.transform.Find("Panel_Count").gameObject.SetActive(false);
					// Stops the retry button from being clicked again on each later frame once its
					// click has set g_RetryBtnClick.
					if (!SharedObject2.GetInstance().g_RetryBtnClick)
					{
						// SendMessage calls OnClick on the retry button's components, as a tap
						// would.
						this.Retry.SendMessage("OnClick");
					}
				}
			}
			else if (SharedObject2.GetInstance().AutoResultNumberCountTime + 4f < Time.time)
			{
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_2)").gameObject.SetActive(false);
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_1)").gameObject.SetActive(true);
			}
			else if (SharedObject2.GetInstance().AutoResultNumberCountTime + 3f < Time.time)
			{
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_3)").gameObject.SetActive(false);
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_2)").gameObject.SetActive(true);
			}
			else if (SharedObject2.GetInstance().AutoResultNumberCountTime + 2f < Time.time)
			{
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_4)").gameObject.SetActive(false);
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_3)").gameObject.SetActive(true);
			}
			else if (SharedObject2.GetInstance().AutoResultNumberCountTime + 1f < Time.time)
			{
				// First step, one second in: the 5 sprite shown by SetLandingXFish gives way to
				// the 4.
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_5)").gameObject.SetActive(false);
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_4)").gameObject.SetActive(true);
			}
		}
		// Delta times add up while the flag is set, so the tip appears about 7.5 seconds after the
		// flag is first seen here. It appears once, because the flag is cleared after the tip is
		// shown.
		if (SharedObject2.GetInstance().g_SuperRaidGuide)
		{
			m_SuperRaidGuidResultTime += Time.deltaTime;
			if (m_SuperRaidGuidResultTime >= 7.5f)
			{
				GameObject tutorialCamera = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
				tutorialCamera.SetActive(true);
				if (GameObject.Find("Ingame"))
				{
					// Hides the tutorial's range and tension alarms before the tip is shown.
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
				}
				// Fills the tip label with the tutorial entry keyed "83".
				GlobalFunc.ShowTutorial("83", tutorialCamera.transform.FindChild("Anchor/TutorialTip/Panel_Tip/Label_tip").gameObject);
				SharedObject2.GetInstance().g_SuperRaidGuide = false;
			}
		}
	}

	/// <summary>
	/// Decides whether the auto-fishing toggle is offered: the saved bait must appear in
	/// AutoBaitTable and have a quantity above zero. The linear search stops at the first matching
	/// ID. When the toggle is offered, Button_on shows while auto is off and Button_off shows while
	/// it is on. Otherwise both buttons and Panel_TopText are hidden.
	/// </summary>
	private void setauto()
	{
		string savedBaitID = SharedObject2.GetInstance().SavedBaitID;
		string savedBaitQty = SharedObject2.GetInstance().SavedBaitQty;
		bool isAutoBait = false;
		int i = 0;
		while (i < AutoBaitTable.AutoBaitlist.Count)
		{
			AutoBaitInfo autoBaitInfo = AutoBaitTable.AutoBaitlist[i];
			if (autoBaitInfo.ID == savedBaitID)
			{
				isAutoBait = true;
				break;
			}
			i++;
		}
		GameObject autoFishingPanel = GameObject.Find("Ingame").transform.Find("LandingX").transform.Find("Panel_Autofishing").gameObject;
		// The quantity is parsed only when the bait matched. Convert.ToInt32 treats a null
		// quantity as 0, which hides the buttons; an empty or non-numeric one throws
		// FormatException.
		if (isAutoBait && Convert.ToInt32(savedBaitQty) > 0)
		{
			if (autoFishingPanel != null)
			{
				if (!SharedObject2.GetInstance().currentAuto)
				{
					autoFishingPanel.transform.Find("Button_off").gameObject.SetActive(false);
					autoFishingPanel.transform.Find("Button_on").gameObject.SetActive(true);
					Debug.Log(string.Empty);
				}
				else
				{
					autoFishingPanel.transform.Find("Button_off").gameObject.SetActive(true);
					autoFishingPanel.transform.Find("Button_on").gameObject.SetActive(false);
					Debug.Log(string.Empty);
				}
			}
		}
		else if (autoFishingPanel != null)
		{
			autoFishingPanel.transform.Find("Button_off").gameObject.SetActive(false);
			autoFishingPanel.transform.Find("Button_on").gameObject.SetActive(false);
			autoFishingPanel.transform.Find("Panel_TopText").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Refreshes the auto toggle first, so it is updated even when the super raid guide returns
	/// early. Each listed failure reason maps to one popup, shown only when auto fishing is off. A
	/// reason that is not listed shows nothing.
	/// </summary>
	private void ShowLandingFailPopup()
	{
		Debug.Log("ShowLandingFailPopup");
		this.setauto();
		if (SharedObject2.GetInstance().g_SuperRaidGuide)
		{
			return;
		}
		switch (SharedObject2.GetInstance().LandingFail)
		{
		case LANDINGFAIL.LANDINGFAIL_DISTANCE_OVER:
			if (!SharedObject2.GetInstance().currentAuto)
			{
				m_FailPopup.transform.FindChild("Panel_popup_Nrange").gameObject.SetActive(true);
			}
			break;
		case LANDINGFAIL.LANDINGFAIL_TIME_LIMITE:
			if (!SharedObject2.GetInstance().currentAuto)
			{
				m_FailPopup.transform.FindChild("Panel_popup_Ntime").gameObject.SetActive(true);
			}
			break;
		case LANDINGFAIL.LANDINGFAIL_TENSION_LOW:
			if (!SharedObject2.GetInstance().currentAuto)
			{
				m_FailPopup.transform.FindChild("Panel_popup_Ndown_tension").gameObject.SetActive(true);
			}
			break;
		case LANDINGFAIL.LANDINGFAIL_TENSION_OVER:
			if (!SharedObject2.GetInstance().currentAuto)
			{
				// Random.Range with int bounds excludes the maximum, so this yields 1 or 2, and
				// each tension-over variant is picked about half the time.
				int randomNum = UnityEngine.Random.Range(1, 3);
				Debug.Log("randomNum = " + randomNum);
				if (randomNum == 1)
				{
					m_FailPopup.transform.FindChild("Panel_popup_Nup_tension").gameObject.SetActive(true);
				}
				else
				{
					m_FailPopup.transform.FindChild("Panel_popup_Nup_tension2").gameObject.SetActive(true);
				}
			}
			break;
		}
	}

	/// <summary>
	/// Looks up the equipped rod and float in the equipment table and reads their required level,
	/// grade and enchant level. It then shows the failure popup through ShowLandingFailPopup.
	/// </summary>
	private void SetLandingFailData()
	{
		List<EquipInfo> equipList = SharedObject2.GetInstance().equipList;
		List<UseInfo> useList = SharedObject2.GetInstance().useList;
		List<BaitInfo> baitList = SharedObject2.GetInstance().baitList;
		List<CostumeInfo> costumeList = SharedObject2.GetInstance().costumeList;
		List<SkillInfo> skillList = SharedObject2.GetInstance().skillList;
		Hashtable hashTableEquip = SharedObject2.GetInstance().HashTableEquip;
		Hashtable hashTableUse = SharedObject2.GetInstance().HashTableUse;
		Hashtable hashTableBait = SharedObject2.GetInstance().HashTableBait;
		Hashtable hashTableCos = SharedObject2.GetInstance().HashTableCos;
		Hashtable hashTableSkill = SharedObject2.GetInstance().HashTableSkill;
		int userLevel = Convert.ToInt32(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl);
		// Hashtable returns null for an unknown ID, and Convert.ToInt32 turns null into 0, so an
		// unknown rod ID reads equipList[0]. An empty list throws.
		int rodIndex = Convert.ToInt32(hashTableEquip[equipSelectInfo.mRodID]);
		int rodNeedLevel = Convert.ToInt32(equipList[rodIndex].Need_level);
		string needGrade = equipList[rodIndex].Item_grade;
		int rodEnchantLevel;
		// An empty enchant string counts as level 0; any other text must parse as an integer.
		if (equipSelectInfo.RodEnchantLv == string.Empty)
		{
			rodEnchantLevel = 0;
		}
		else
		{
			rodEnchantLevel = Convert.ToInt32(equipSelectInfo.RodEnchantLv);
		}
		int floatIndex = Convert.ToInt32(hashTableEquip[equipSelectInfo.mFloatName]);
		int floatNeedLevel = Convert.ToInt32(equipList[floatIndex].Need_level);
		string needGradeF = equipList[floatIndex].Item_grade;
		int floatEnchantLevel;
		if (equipSelectInfo.FloatEnchantLv == string.Empty)
		{
			floatEnchantLevel = 0;
		}
		else
		{
			floatEnchantLevel = Convert.ToInt32(equipSelectInfo.FloatEnchantLv);
		}
		this.ShowLandingFailPopup();
	}

	/// <summary>
	/// Sets up the failure screen from the shared state of the current fish. It arms
	/// AutoResultNumberCount and its start time, which Update's countdown reads, so it has to run
	/// before that countdown can tick.
	/// </summary>
	public void SetLandingXFish()
	{
		Debug.Log("==================== LandingX.SetLandingXFish().currentAuto:" + SharedObject2.GetInstance().currentAuto + " curFishType:" + SharedObject2.GetInstance().curFishType);
		if (GameObject.Find("PanelEffect") != null)
		{
			GameObject.Find("PanelEffect").transform.Find("Panel_Fish_Type_Text").gameObject.SetActive(false);
		}
		// Popups left from the previous failure are hidden before this failure's popup is chosen
		// below.
		this.ResetPopup();
		this.m_EffectWhite.SetActive(false);
		SharedObject2.GetInstance().m_LandingX = true;
		if (SharedObject2.GetInstance().bFriendAqua)
		{
			GameObject.Find("FriendAquaObj").GetComponent<FriendAquaObj>().friend.SetActive(true);
			GameObject.Find("FriendAquaObj").GetComponent<FriendAquaObj>().Btn.SetActive(true);
		}
		else
		{
			GameObject.Find("FriendAquaObj").GetComponent<FriendAquaObj>().friend.SetActive(false);
			GameObject.Find("FriendAquaObj").GetComponent<FriendAquaObj>().Btn.SetActive(false);
		}
		string curFishType = SharedObject2.GetInstance().curFishType;
		// Only fish and treasure can be retried. Creep and raid types hide retry, and any other
		// type leaves the button as it was.
		switch (curFishType)
		{
		case "fish":
		case "treasure":
			this.Retry.SetActive(true);
			break;
		case "creep":
		case "raid":
		case "superRaid":
			this.Retry.SetActive(false);
			break;
		}
		GameObject giveUpButton = GameObject.Find("Ingame").transform.FindChild("LandingX/UI Root (2D)/Camera/Anchor/Panel/Panel/Panel_btn/Button_giveup").gameObject;
		GameObject raidGiveUpButton = GameObject.Find("Ingame").transform.FindChild("LandingX/UI Root (2D)/Camera/Anchor/Panel/Panel/Panel_btn/Button_Raidgiveup").gameObject;
		// The raid give-up button replaces the normal one only for a super raid with
		// g_RaidGiveUpBtn set, and it stays hidden during the guided super raid fight. The flag is
		// cleared on both paths, so it affects one screen only.
		if (SharedObject2.GetInstance().curFishType == "superRaid" && SharedObject2.GetInstance().g_RaidGiveUpBtn)
		{
			giveUpButton.SetActive(false);
			if (!SharedObject2.GetInstance().g_SuperRaidGuideFighting)
			{
				raidGiveUpButton.SetActive(true);
			}
			else
			{
				raidGiveUpButton.SetActive(false);
			}
			SharedObject2.GetInstance().g_RaidGiveUpBtn = false;
		}
		else
		{
			giveUpButton.SetActive(true);
			raidGiveUpButton.SetActive(false);
			SharedObject2.GetInstance().g_RaidGiveUpBtn = false;
		}
		// No retry cost means no retry, even for the types enabled above.
		if (SharedObject2.GetInstance().curFishRetryCost == string.Empty || SharedObject2.GetInstance().curFishRetryCost == null)
		{
			this.Retry.SetActive(false);
		}
		cFishInfo fishInfo = XmlDatabase.GetInstance().GetFishInfo(Convert.ToInt32(SharedObject2.GetInstance().curFishID));
		int curFishRarity = SharedObject2.GetInstance().curFishRarity;
		string text = string.Empty;
		int rarity = curFishRarity;
		// Rarities 1 to 5 pick one to five stars; any other value leaves the previous sprite in
		// place.
		switch (rarity)
		{
		case 1:
			this.Medal.GetComponent<UISprite>().spriteName = "icon_star_one";
			break;
		case 2:
			this.Medal.GetComponent<UISprite>().spriteName = "icon_star_two";
			break;
		case 3:
			this.Medal.GetComponent<UISprite>().spriteName = "icon_star_three";
			break;
		case 4:
			this.Medal.GetComponent<UISprite>().spriteName = "icon_star_four";
			break;
		case 5:
			this.Medal.GetComponent<UISprite>().spriteName = "icon_star_five";
			break;
		}
		rarity = curFishRarity;
		// The name is wrapped in an NGUI color tag. Rarities 1 to 3 share one color, 4 and 5 each
		// have their own, and any other value leaves the text empty.
		switch (rarity)
		{
		case 1:
		case 2:
		case 3:
			text = "[f6f6f6]" + fishInfo.m_sKName + "[-]";
			break;
		case 4:
			text = "[ffcc00]" + fishInfo.m_sKName + "[-]";
			break;
		case 5:
			text = "[d800ff]" + fishInfo.m_sKName + "[-]";
			break;
		}
		this.RetryCash.GetComponent<UILabel>().text = SharedObject2.GetInstance().curFishRetryCost;
		this.Cost.GetComponent<UILabel>().text = SharedObject2.GetInstance().curFishRetryCost;
		// Removes the previous fish model that SetLandingFishX placed under this object. Destroy
		// takes effect at the end of the frame, so childCount stays fixed while the loop runs.
		for (int i = 0; i < base.transform.childCount; i++)
		{
			UnityEngine.Object.Destroy(base.transform.GetChild(i).gameObject);
		}
		if (fishInfo != null)
		{
			// With asset bundles, the name label is set and the fish model is loaded by coroutine;
			// without them, neither happens here.
			if (SharedObject2.GetInstance().m_IsAssetBundle)
			{
				this.FishName.GetComponent<UILabel>().text = text;
				GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("fish", fishInfo.m_sFileName, -1, 0);
			}
			// Any of the level, grade or enchant flags routes through SetLandingFailData. Both
			// paths end in ShowLandingFailPopup.
			if (SharedObject2.GetInstance().m_NeedLevPupup || SharedObject2.GetInstance().m_ItemGread || SharedObject2.GetInstance().m_ItemEnchant)
			{
				this.SetLandingFailData();
			}
			else
			{
				this.ShowLandingFailPopup();
			}
			// A pending LastBait flag turns auto back on before the countdown check below, so the
			// countdown starts for this screen.
			if (SharedObject2.GetInstance().LastBait)
			{
				SharedObject2.GetInstance().currentAuto = true;
				SharedObject2.GetInstance().LastBait = false;
			}
			GameObject autoFishingPanel = GameObject.Find("Ingame").transform.Find("LandingX").transform.Find("Panel_Autofishing").gameObject;
			// All five digit sprites are hidden first. In auto mode, only the 5 is then shown and
			// the start time is recorded for Update.
			autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_1)").gameObject.SetActive(false);
			autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_2)").gameObject.SetActive(false);
			autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_3)").gameObject.SetActive(false);
			autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_4)").gameObject.SetActive(false);
			autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_5)").gameObject.SetActive(false);
			if (SharedObject2.GetInstance().currentAuto)
			{
				autoFishingPanel.transform.Find("Panel_Count").gameObject.SetActive(true);
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_1)").gameObject.SetActive(false);
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_2)").gameObject.SetActive(false);
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_3)").gameObject.SetActive(false);
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_4)").gameObject.SetActive(false);
				autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_5)").gameObject.SetActive(true);
				SharedObject2.GetInstance().AutoResultNumberCountTime = Time.time;
				SharedObject2.GetInstance().AutoResultNumberCount = true;
			}
			else
			{
				SharedObject2.GetInstance().AutoResultNumberCount = false;
			}
			this.m_PanelBoss.SetActive(false);
			this.m_PanelMonster.SetActive(false);
			this.m_PanelHidden.SetActive(false);
			this.m_PanelRaid.SetActive(false);
			// g_FishClass picks one of the four panels, and each case returns. An unmatched class
			// ends with all four hidden.
			curFishType = SharedObject2.GetInstance().g_FishClass;
			switch (curFishType)
			{
			case "1":
				this.m_PanelBoss.SetActive(true);
				return;
			case "2":
			{
				this.m_PanelMonster.SetActive(true);
				// Remaining strength over full life: 250 of 1000 sets the slider to 0.25 and the
				// label to 25. Convert.ToInt32 rounds halves to even, so 12.5 shows as 12. A full
				// life of 0 gives a non-finite ratio, which it rejects with an OverflowException.
				float curHp = GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength;
				float fullLife = SharedObject2.GetInstance().m_RaidFishFullLife;
				float hpRate = curHp / fullLife;
				this.m_MonsterFishHP.GetComponent<UISlider>().sliderValue = curHp / fullLife;
				this.m_PanelMonster.transform.FindChild("Label_num").gameObject.GetComponent<UILabel>().text = Convert.ToInt32(hpRate * 100f).ToString();
				return;
			}
			case "3":
				this.m_PanelHidden.SetActive(true);
				return;
			case "4":
				this.m_PanelRaid.SetActive(true);
				return;
			}
			this.m_PanelBoss.SetActive(false);
			this.m_PanelMonster.SetActive(false);
			this.m_PanelHidden.SetActive(false);
			this.m_PanelRaid.SetActive(false);
		}
	}

	/// <summary>
	/// Hides every failure popup, including the second tension-over variant, which has no field and
	/// is reached through the first variant's parent.
	/// </summary>
	private void ResetPopup()
	{
		this.m_EenchantPopup.SetActive(false);
		this.m_EluckyPopup.SetActive(false);
		this.m_EShopPopup.SetActive(false);
		this.m_ETansionDownPopup.SetActive(false);
		this.m_ERangePopup.SetActive(false);
		this.m_TimeLimitPopup.SetActive(false);
		this.m_TansionUpPopup.SetActive(false);
		this.m_TansionUpPopup.transform.parent.FindChild("Panel_popup_Nup_tension2").gameObject.SetActive(false);
	}

	/// <summary>
	/// Scales the fish model uniformly by the size table's factor for the current fish height and
	/// parents it here, where the next SetLandingXFish's cleanup loop destroys it. It then
	/// registers the model with the fish data object.
	/// </summary>
	public void SetLandingFishX(GameObject fishObj)
	{
		float fishScale = GameObject.Find("SceneManager").GetComponent<FishSizeTable>().GetFishScale(SharedObject2.GetInstance().curFishHeight);
		fishObj.transform.localScale = new Vector3(fishScale, fishScale, fishScale);
		fishObj.transform.parent = base.transform;
		GameDataObject.GetInstance().m_Fish.SetLandingFish(fishObj);
	}
}
