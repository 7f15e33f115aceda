using System;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>What Scene_Ingame holds, as its objects are named and bound in the scene (nothing a prefab or the code makes).</summary>
static class IngameScene
{
	const string Anchor = "UI Root (2D)/Camera_ui/Anchor/";

	/// <summary>
	/// The game scene after a scene change: "Ingame" (Ingame with its bound objects, the rage and perfect-hold systems,
	/// the auto bait table), "UI Root (2D)" with the reel, gauges, effects, catch, inventory and result panels, the
	/// cameras ("Main Camera" with CharPos, CastpointDummy and CubeDummy, "FightingCamera", "Camera_move", the casting
	/// camera, its target "Castingpoint"), the characters "base_m"/"base_w" with their clips, "Point light", "Effect", the top bar, popups,
	/// tutorial guides, "AutoChecker", "UserData", "SkillObj", "RetryObj" and "FriendAquaObj"; the fail screen's retry and
	/// give-up buttons, the cash prompt, the empty-bait popup, the result's event tank and treasure buttons and the
	/// treasure's popups.
	/// </summary>
	public static Ingame Build()
	{
		Game.SceneChange();
		Game.Sounds();
		GameObject ing = Game.Obj("Ingame");
		Ingame ingame = ing.AddComponent<Ingame>();
		ing.AddComponent<RageSystem>().m_RageGage = Game.Add<UISlider>("Ingame/RageGage").gameObject;
		ing.AddComponent<PerpectHoldingSystem>();
		ing.AddComponent<AutoBaitTable>();
		ingame.UIRoot = Game.Obj("UI Root (2D)");
		Game.Obj("UI Root (2D)/Camera_ui").AddComponent<Camera>().transform.localPosition = new Vector3(0f, 0f, -1662.8f); // a UI unit a pixel
		ingame.m_UIIngame.m_RodGauge = Game.Add<UISlider>(Anchor + "Panel_1/Progress Bar").gameObject;
		ingame.m_UIIngame.m_FishHealthGauge = Game.Add<UISlider>(Anchor + "Panel_1/Panel_fish_info/Fish_Health").gameObject;
		GameObject reel = Game.Obj(Anchor + "Panel_1/Reel_BG");
		reel.AddComponent<cReel2>();
		reel.AddComponent<BoxCollider>().size = new Vector3(388f, 388f, 0f);
		reel.SetActive(false);
		ingame.m_UIIngame.m_OutReelUI = ingame.m_Reel_BG = reel;
		ingame.m_UIIngame.m_CastingBtn = Game.Obj(Anchor + "Panel_1/CastingBtn");
		ingame.m_UIIngame.m_CastingBtn.AddComponent<IngameInvoke>();
		ingame.m_UIIngame.m_CatchBtn = Game.Obj(Anchor + "Panel_1/CatchBtn");
		ingame.m_UIIngame.m_CatchBtn.AddComponent<IngameInvoke>().trigger = IngameInvoke.Trigger.OnClickedCatchBtn;
		ingame.m_UIIngame.m_Inventory = Inventory();
		Game.Add<Animation>(Anchor + "Panel_1/Progress Bar2");
		foreach (string path in new[] { "Panel_1/Panel_fish_info/Sprite (icon_warning)", "PanelEffect/Perfect_Holding_Start_1",
			"PanelEffect/Perfect_Holding_Sucess", "PanelEffect/Perfect_Holding_Fail", "Panel_1/Panel_PerfectHold",
			"Panel_1/Panel_Alarm/Alarm_Collection", "Panel_1/Panel_Alarm/Alarm_Aqua_Fish", "Panel_1/Panel_Alarm/Alarm_Aqua_Gold",
			"PanelEffect/Casting_After_Effect/1_Casting/BigFishCasting", "PanelEffect/Casting_After_Effect/1_Casting/NiceCasting",
			"PanelEffect/Casting_After_Effect/2_Gbait/Gbait", "PanelEffect/Casting_After_Effect/3_Bait/Conform_Stage",
			"PanelEffect/Casting_After_Effect/3_Bait/Noconform_Stage", "PanelEffect/PanelCastign/Sprite (txt_normalcasting)",
			"PanelEffect/PanelCastign/Sprite (txt_nicecasting)", "PanelEffect/Panel_Fish_Type_Text", "Panel_1/Panel_Skill_btn/Skill_charge",
			"Panel_1/Panel_skill/skill_1", "Panel_1/Panel_skill/skill_2", "Panel_1/Panel_skill/skill_3", "ResultPanel/Sprite (blank)",
			"Panel_RaidAlarm" })
			Game.Obj(Anchor + path);
		foreach (string icon in new[] { "2_Gbait/Gbait/ItemGbait", "2_Gbait/Gbait/Icon_grade", "3_Bait/Conform_Stage/ItemBait",
			"3_Bait/Conform_Stage/Icon_grade", "3_Bait/Noconform_Stage/ItemBait", "3_Bait/Noconform_Stage/Icon_grade" })
			Game.Add<UISprite>(Anchor + "PanelEffect/Casting_After_Effect/" + icon);
		foreach (string path in new[] { "perfectcatch", "health15", "greatcatch", "health10", "nicecatch", "health5", "normalcatch", "Fish_Warning_Panel" })
			Game.Obj(Anchor + "PanelEffect/PanelCatch/" + path);
		ingame.m_TimeLimitObj = Game.Obj(Anchor + "Panel_1/Panel_TimeLimit");
		ingame.m_TimeLimitObj.AddComponent<Animation>();
		Game.Label(Anchor + "Panel_1/Panel_TimeLimit/Fish_TimeLimit").gameObject.AddComponent<AnimatedColor>();
		Game.Add<UISlider>(Anchor + "Panel_1/Panel_TimeLimit/Progress Bar");
		Game.Add<UISprite>(Anchor + "Panel_1/Panel_TimeLimit/PanelGut/Icon_grade");
		foreach (string slot in new[] { "ItemRod", "ItemFloat", "ItemFishinggut", "ItemGbait", "ItemBait", "ItemHair", "ItemUpper", "ItemPants", "ItemAccessory" })
			Game.Add<UISprite>(Anchor + "Panel_1/Panel_TimeLimit/PanelGut/" + slot);
		foreach (string path in new[] { "Button_off", "Button_on", "Button_off_Success", "Button_on_Success", "Button_off_Release", "Button_on_Release",
			"Panel_Count/Sprite (size_1)", "Panel_Count/Sprite (size_2)", "Panel_Count/Sprite (size_3)", "Panel_Count/Sprite (size_4)", "Panel_Count/Sprite (size_5)" })
			Game.Obj(Anchor + "Panel_Autofishing_Ingame/" + path);
		Game.Obj(Anchor + "Panel_Autofishing_Ingame/Button_on").AddComponent<AutoOn>();
		Game.Obj(Anchor + "Panel_Autofishing_Ingame/Button_off").AddComponent<AutoOff>();
		Game.Label(Anchor + "Panel_Autofishing_Ingame/Panel_TopText/QTY");
		foreach (string path in new[] { "Button_Aqua", "Button_Item Take", "Button_OK", "Button_sell", "Button_release" })
			Game.Obj(Anchor + "ResultPanel/Result_btn/" + path);

		// The cameras: the main one with the dummies the casting view moves, the fighting one, the casting point's.
		ingame.m_MainCamera = Game.Obj("Main Camera");
		ingame.m_MainCamera.AddComponent<Camera>();
		ingame.m_MainCamera.AddComponent<CameraRotate>();
		ingame.m_MainCamera.AddComponent<Animation>().AddClip(new AnimationClip(), "camera_opening");
		foreach (string dummy in new[] { "CharPos", "CastpointDummy", "CubeDummy", "effect_white" })
			Game.Obj("Main Camera/" + dummy);
		ingame.m_FightingCamera = Game.Obj("FightingCamera");
		ingame.m_FightingCamera.AddComponent<Camera>();
		Game.Obj("FightingCamera/effect_white");
		Game.Obj("FightingCamera/effect_tentionalert");
		Game.Add<Camera>("Camera_move");
		ingame.m_CastingObject.m_CastingTarget = Game.Obj("Castingpoint");
		Game.Add<Camera>("Castingpoint/CastingCamera");
		Game.Add<Light>("Point light");
		Game.Fill(Game.Add<Effect>("Effect")).breaker.AddComponent<Animation>();
		Game.Add<CastingPoint>("CatchPoint");
		Game.Add<CastingPoint>("CatchPoint_Lucky");
		foreach (string body in new[] { "base_m", "base_w" })
		{
			Animation clips = Game.Add<Animation>(body);
			for (int i = 0; i < XmlDatabase.GetInstance().GetAnimationInfoCount(); i++) // the model's clips
				foreach (string clip in XmlDatabase.GetInstance().GetAnimationInfo(i).m_sAnimationName)
					if (clip != null) clips.AddClip(new AnimationClip { length = 1f }, clip);
		}

		ingame.ResultUI = Game.Obj(Anchor + "ResultPanel");
		ingame.m_FishLandingX = Game.Obj("Ingame/LandingX/landing_ani_1");
		ingame.m_TrashLandingX = Game.Obj("Ingame/LandingX/landing_ani_2");
		Game.Fill(ingame);
		ingame.m_PerfectHoldingGage.AddComponent<UIPanel>();
		ingame.m_PerfectHoldingGage.AddComponent<UISlider>();
		ingame.m_UIFish.m_FishDistance.AddComponent<UILabel>();
		ingame.m_Catch_Bar.SetActive(false);
		ingame.m_LuckCatch_Bar.SetActive(false);
		ingame.fishtabbox.AddComponent<LandingFishRotate>();
		ingame.m_LandingCamera.AddComponent<Animation>();
		foreach (string path in new[] { "ArrowUp", "ArrowDown", "ArrowLeft", "ArrowRight", "Label" })
			Game.Child(ingame.SkillTouchUI, path);
		foreach (string popup in new[] { "Panel_popup_GBshop", "Panel_popup_Bshop", "Panel_popup_nobait", "Panel_popup_noinven" })
			Game.Child(ingame.m_IngamePopup, popup);
		foreach (string count in new[] { "_3", "_2", "_1" })
			Game.Child(ingame._321, count);
		IngameResult result = ingame.ResultUI.AddComponent<IngameResult>();
		Game.Fill(result, typeof(UILabel));
		result.m_ResultExpProgress.AddComponent<UISlider>();
		foreach (GameObject digit in new[] { result.fishsize1, result.fishsize2, result.fishsize3, result.fishsize4, result.fishsize5, result.Grade })
			digit.AddComponent<UISprite>();
		Game.Child(result.m_ResultExpProgress, "Label_exp").AddComponent<UILabel>();
		Game.Child(result.m_FishReleaseBtn, "label_release").AddComponent<UILabel>();
		Game.Child(result.NewRecord, "newrecord").AddComponent<UISprite>();
		Game.Add<UISprite>(Anchor + "ResultPanel/Sprite (grade_s)");

		foreach (string digit in new[] { "1", "10", "100", "1000", "10000" })
			Game.Add<UISprite>("Gold_effect/Camera/Anchor/Gold_effect/Gold_Value/Gold_" + digit);
		result.m_FishReleaseBtn.AddComponent<ClickFishReleaseBtn>();
		Release();
		Lost(ingame);
		foreach (string popup in new[] { "Panel_popup_Bshop", "Panel_popup_GBshop" })
			Game.Obj("Ingame_Popup/Camera/Anchor/Panel/" + popup);
		// The repair: the repair-all button, its cost popup (hidden) with the buy button, the equipment panel, the notice.
		Game.Add<ClickAllRepair>(Anchor + "PanelItem/Button_allrepair");
		Game.Obj(Anchor + "PanelpopupEq");
		const string repair = "Ingame_Popup/Camera/Anchor/Panel/Ingame_AllRepair/";
		Game.Label(repair + "LabelQuestion");
		Game.Label(repair + "ButtonBuy/LabelNeedGold");
		Game.Add<ClickAllRepairGo>(repair + "ButtonBuy");
		Game.Obj(repair.TrimEnd('/')).SetActive(false);
		ingame.RepairPopup.SetActive(false);

		// The top bar, its quest buttons, the popups and guides.
		foreach (string path in new[] { "Panel_userdata/Aqua_Default_Btn", "Panel_userdata/Aqua_Event_Btn" })
			Game.Obj("top_UI Root (2D)/Camera/Anchor/" + path);
		const string quests = "top_UI Root (2D)/Camera/Anchor/Panel_Questbtn/";
		Game.Add<MainQuestIconComp>(quests + "MainQuestBtn");
		Game.Obj(quests + "Main_Quest_Clear");
		foreach (string quest in new[] { "MainQuestBtn", "SubQuestBtn1", "SubQuestBtn2", "SubQuestBtn3" })
		{
			if (quest != "MainQuestBtn") Game.Add<SubQuestIconComp>(quests + quest).gameObject.AddComponent<IconQuestShow>();
			foreach (string label in new[] { "LabelName", "LabelNow", "LabelMax" })
				Game.Label(quests + quest + "/" + label);
			foreach (string icon in new[] { "icon", "Sprite (icon_rewardcount)", "Sprite (icon_now)" })
				Game.Obj(quests + quest + "/" + icon);
		}
		QuestTests.Windows();
		Game.Add<PopupAfter>("Popup_Basic/Camera/Anchor/popup_a-1");
		foreach (string guide in new[] { "guide_casting1", "guide_casting2", "guide_casting5", "guide_holding/Panel_hold5" })
			Game.Obj("Tutorial/Camera/Anchor/" + guide);
		Game.Fill(Game.Add<SkillObj>("SkillObj"));
		Game.Add<AutoChecker>("AutoChecker");
		Game.Add<UserData>("UserData");
		Game.Add<RetryObj>("RetryObj");
		Game.Fill(Game.Add<FriendAquaObj>("FriendAquaObj"));
		// The super raid alert (hidden), and the lost fight's give-up buttons, which go on fishing.
		ingame.m_RaidAlarmObj = Game.Obj(Anchor + "Panel_RaidAlarm");
		ingame.m_RaidAlarmObj.SetActive(false);
		foreach (string button in new[] { "Button_giveup", "Button_Raidgiveup" })
			Game.Add<LandingFailMove>(LostPanel + "Panel/Panel_btn/" + button);
		// The fail screen's retry button; the cash prompt a retry without cash opens, with its No.
		Game.Add<ClickRetryBtn>(LostPanel + "Panel/Panel_btn/Button_retry");
		Game.Label("Popup_Ask_Exchange/Camera/Anchor/Panel_popupBuy1/LabelQuestion");
		Game.Add<AskCashBuyNo>("Popup_Ask_Exchange/Camera/Anchor/Panel_popupBuy1/Button_No");
		Game.Obj("Popup_Ask_Exchange/Camera").SetActive(false);
		// The empty bait or line popup: its texts, the product's name and price, the currency's icon.
		GameObject noBait = ingame.m_IngamePopup.transform.Find("Panel_popup_nobait").gameObject;
		foreach (string label in new[] { "LabelText1", "LabelText2", "LabelItemname", "LabelMoney" })
			Game.Child(noBait, label).AddComponent<UILabel>();
		Game.Child(noBait, "Sprite (icon_gold)").AddComponent<UISprite>();
		noBait.SetActive(false);
		// The result's event tank button (its points) and the event tank's badge; the treasure's take button and the
		// popups its opening shows.
		ingame.eventBtn.AddComponent<EventAquaAddFish>();
		Game.Child(ingame.eventBtn, "Label_num").AddComponent<UILabel>();
		foreach (string label in new[] { "Label_PointNum", "Label_RankNum" })
			Game.Label("top_UI Root (2D)/Camera/Anchor/Panel_userdata/Aqua_Event_Btn/" + label);
		Game.Add<TreasureOK>(Anchor + "ResultPanel/Result_btn/Button_Item Take");
		foreach (string effect in new[] { "Panel_Effect", "Panel_Effect_legend", "Panel_Effect_unique" })
			Game.Obj("Popup_NewItem/Camera/Anchor/popup_Enchant_success/" + effect);
		foreach (string sprite in new[] { "ItemGoldCash", "Sprite (Event_bg_Itemspace)" })
			Game.Add<UISprite>("Popup_GoldCash/Camera/Anchor/popup_Enchant_success/Panel_Item/" + sprite);
		Game.Obj("Popup_NewItem/Camera").SetActive(false);
		Game.Obj("Popup_GoldCash/Camera").SetActive(false);
		return ingame;
	}

	/// <summary>
	/// Job 9's stage entry (StageTests.Enter), then the game scene as Scene_Ingame holds it, started as the engine
	/// starts it; runs until the loading screen's wait is over and fishing is readied (the combined info request).
	/// </summary>
	public static Ingame Start()
	{
		StageTests.Enter();
		Ingame ingame = IngameScene.Build();
		ingame.SendMessage("OnLevelWasLoaded", EngineLoop.LoadedLevels.Count - 1);
		Assert.True(Game.RunUntil(() => Game.Pending("combined") != null));
		return ingame;
	}

	/// <summary>Runs until fishing is ready: the opening over, the casting button out and its wait over, every reply in.</summary>
	public static void Ready(Ingame ingame)
	{
		Assert.True(Game.RunUntil(() => ingame.m_UIIngame.m_CastingBtn.activeSelf && !ingame.OpeningAni && !ingame.m_CastingWaitTimeFlage
			&& SharedObject2.GetInstance().m_SendPacketList.Count == 0));
	}

	/// <summary>Runs until the fish bites, then the catch button hooks it; runs until the fight is on.</summary>
	public static void Hook(Ingame ingame)
	{
		Assert.True(Game.RunUntil(() => SharedObject2.GetInstance().FloatSink)); // casting_ok's fish takes the float, swims, then bites
		ingame.m_UIIngame.m_CatchBtn.GetComponent<IngameInvoke>().SendMessage("OnPress", true);
		Assert.True(Game.RunUntil(() => cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Fighting && SharedObject2.GetInstance().bFight));
	}

	/// <summary>
	/// Two presses of the casting button cast; Hook, ReelIn; runs until the result screen shows the fish. A casting or
	/// fishing_done reply given is the game server's instead of the stand-in's.
	/// </summary>
	public static void Land(Ingame ingame, string casting = null, string fishingDone = null)
	{
		Ready(ingame);
		ingame.m_UIIngame.m_CastingBtn.SendMessage("OnPress", true);
		ingame.m_UIIngame.m_CastingBtn.SendMessage("OnPress", true);
		if (casting != null) Answer("casting", casting);
		Hook(ingame);
		ReelIn(ingame);
		if (fishingDone != null) Answer("fishing_done", fishingDone);
		Assert.True(Game.RunUntil(() => ingame.ResultUI.activeSelf && SharedObject2.GetInstance().m_SendPacketList.Count == 0
			&& !SharedObject2.GetInstance().g_LandingPacketDone)); // the result's popups are out
	}

	/// <summary>The game server's reply to reqId instead of the stand-in's, once the stand-in has answered the other requests waiting.</summary>
	public static void Answer(string reqId, string reply)
	{
		while (SharedObject2.GetInstance().m_SendPacketList.Exists(p => p.m_ReqID != reqId))
			ScreenObjects.Reply(SharedObject2.GetInstance().m_SendPacketList.Find(p => p.m_ReqID != reqId).m_ReqID);
		ScreenObjects.Reply(reqId, reply);
	}

	/// <summary>A finger on the reel turns it clockwise, 20 degrees a frame, until the fish is in and "fishing_done" goes out.</summary>
	public static void ReelIn(Ingame ingame)
	{
		Vector3 reelAt = GameObject.Find("Camera_ui").camera.WorldToScreenPoint(ingame.m_Reel_BG.transform.position);
		int frames = 0;
		Assert.True(Game.RunUntil(() =>
		{
			double a = (90 - 20 * frames++) * Math.PI / 180;
			Input.Touch = reelAt + new Vector3(150f * (float)Math.Cos(a), 150f * (float)Math.Sin(a), 0f);
			return Game.Pending("fishing_done") != null || !SharedObject2.GetInstance().bFight;
		}));
		Input.Touch = null;
		Assert.Contains("\"success_yn\":\"Y\"", Game.Pending("fishing_done"));
	}

	/// <summary>
	/// The release screen "Ingame/Release" (hidden), kept by its ClickFishReleaseBtn: the fish's stars, size, grade and
	/// name, the growth points, a row and a bar for each costume part that grows, the fish's place, the done button.
	/// </summary>
	static void Release()
	{
		const string r = "Ingame/Release/UI Root (2D)/Camera/Anchor/";
		ClickFishReleaseBtn release = Game.Add<ClickFishReleaseBtn>("Ingame/Release");
		for (int i = 1; i <= 5; i++)
			Game.Obj(r + "Panel_fishinfo/Panel_rarity/Icon_full_" + i);
		Game.Label(r + "Panel_fishinfo/Label");
		Game.Label(r + "Panel_fishsize/Label_num");
		Game.Add<UISprite>(r + "Sprite (grade_s)");
		release.m_GrowPointObj = Game.Label(r + "Label_point").gameObject;
		release.m_ReleaseFishDummy = Game.Obj(r + "FishDummy");
		GameObject[] rows = new GameObject[4], bars = new GameObject[4];
		string[] icons = { "ItemHair", "ItemUpper", "ItemPants", "ItemAccesory" };
		for (int i = 0; i < 4; i++)
		{
			string row = r + "Grow/" + icons[i] + "Row/";
			Game.Add<UISprite>(row + icons[i]);
			Game.Add<UISprite>(row + "Sprite (itembox_unique)");
			Game.Add<UISprite>(row + "Panel_upgrade/Sprite (icon_levelup)");
			foreach (string label in new[] { "Panel_step/Label_stepnum", "Label_num", "Label_per" })
				Game.Label(row + label);
			rows[i] = Game.Obj(r + "Grow/" + icons[i] + "Row");
			bars[i] = Game.Add<UISlider>(r + "Grow/" + icons[i] + "Bar").gameObject;
			Game.Obj(r + "Grow/" + icons[i] + "Bar/Max_text");
		}
		release.m_GrowHairObj = rows[0]; release.m_GrowUpperObj = rows[1]; release.m_GrowPantsObj = rows[2]; release.m_GrowAccObj = rows[3];
		release.m_GrowHairProgress = bars[0]; release.m_GrowUpperProgress = bars[1]; release.m_GrowPantsProgress = bars[2]; release.m_GrowAccProgress = bars[3];
		Game.Add<ClickReleaseDone>(r + "Button_done");
		release.gameObject.SetActive(false);
	}

	public const string LostPanel = "Ingame/LandingX/UI Root (2D)/Camera/Anchor/Panel/";

	/// <summary>
	/// The lost fight's screen "Ingame/LandingX" (hidden): its give-up buttons, its auto panel with the countdown, the
	/// white flash, the fish's and the junk's landings "landing_ani_1/2" (each a LandingX with its name, star, retry
	/// cost and fail popups).
	/// </summary>
	static void Lost(Ingame ingame)
	{
		foreach (string button in new[] { "Button_giveup", "Button_Raidgiveup" })
			Game.Obj(LostPanel + "Panel/Panel_btn/" + button);
		foreach (string part in new[] { "Button_on", "Button_off", "Panel_Count/Sprite (size_1)", "Panel_Count/Sprite (size_2)",
			"Panel_Count/Sprite (size_3)", "Panel_Count/Sprite (size_4)", "Panel_Count/Sprite (size_5)" })
			Game.Obj("Ingame/LandingX/Panel_Autofishing/" + part);
		Game.Label("Ingame/LandingX/Panel_Autofishing/Panel_TopText/QTY");
		Game.Obj("Ingame/LandingX/UI/effect_white");
		foreach (GameObject place in new[] { ingame.m_FishLandingX, ingame.m_TrashLandingX })
		{
			LandingX lost = place.AddComponent<LandingX>();
			lost.m_TansionUpPopup = Game.Child(Game.Child(place, "Popup"), "Panel_popup_Nup_tension");
			foreach (string popup in new[] { "Panel_popup_Nup_tension2", "Panel_popup_Nrange", "Panel_popup_Ntime", "Panel_popup_Ndown_tension" })
				Game.Child(lost.m_TansionUpPopup.transform.parent.gameObject, popup);
			lost.m_FailPopup = lost.m_TansionUpPopup.transform.parent.gameObject;
			lost.Retry = Game.Obj(LostPanel + "Panel/Panel_btn/Button_retry"); // the screen's, not under the fish's place
			lost.RetryCash = Game.Label(LostPanel + "Panel/Panel_btn/Button_retry/Label_cash").gameObject;
			Game.Fill(lost, typeof(UILabel));
			lost.Medal.AddComponent<UISprite>();
			lost.m_MonsterFishHP.AddComponent<UISlider>();
			Transform shown = Game.Obj(LostPanel + "Panel_" + place.name).transform; // the place's own children are its fish, cleared at each loss
			while (place.transform.childCount > 0) place.transform.GetChild(0).parent = shown;
		}
		Game.Obj("Ingame/LandingX").SetActive(false);
	}

	/// <summary>The in-game inventory "PanelItem" (Inventory): a slot for each part, its icon, counts and marks; the chum slot's list button "PanelGbait".</summary>
	static GameObject Inventory()
	{
		Inventory inventory = Game.Add<Inventory>(Anchor + "PanelItem");
		Game.Add<SelectInventoryItem>(Anchor + "PanelItem/PanelGbait").m_Ctg = "3";
		foreach (string part in new[] { "rod", "Float", "bait", "Gbait", "gut", "hair", "upper", "pants", "accessary", "upskill", "sideskill", "downskill" })
		{
			string slot = Anchor + "PanelItem/Slot_" + part + "/";
			typeof(Inventory).GetField(part).SetValue(inventory, Game.Add<UISprite>(slot + part).gameObject);
			foreach (string label in new[] { "Count", "Slash", "MaxCount" })
				typeof(Inventory).GetField(part + label).SetValue(inventory, Game.Label(slot + part + label).gameObject);
			foreach (string sprite in new[] { "Icon_grade", "Sprite (Icon_Synth_Star)" })
				Game.Add<UISprite>(slot + sprite);
			Game.Label(slot + "Enchant");
			Game.Label(slot + "Panel_upgrade/Label_num");
			foreach (string mark in new[] { "Icon_repair", "Sprite (icon_max)" })
				Game.Obj(slot + mark);
		}
		return inventory.gameObject;
	}
}

public class FightTests
{
	const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Members).Invoke(o, args); }
	static void Set(object o, string field, object value) { o.GetType().GetField(field, Members).SetValue(o, value); }
	static T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, Members).GetValue(o); }

	static stFightingInfo Fish { get { return GameDataObject.GetInstance().m_Fish.m_FightingFishInfo; } }

	/// <summary>
	/// StageTests.Scene() and the game scene (IngameScene.Build) for the fight's rules: a level 1 player with attack 100
	/// and its character "base_m" on fish 0, the fighting fish "FightingFish"; the reel is out and its Start has run.
	/// </summary>
	public static cReel2 Reel()
	{
		GameObject sm = StageTests.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.m_IsTutorial = false;
		so.m_StopIngame = false;
		so.currentAuto = false;
		so.CharacterGender = "M";
		sm.GetComponent<CharacterInfoEx>().lvl = "1";
		CCharacterStatusInfo.Total = new SStatusInfo { Atk = "100", Cri_Per = "0", m_TensionResist = "20", m_HighTensionResist = "50", m_HigtTensionAttackInc = "10", m_TensionEnhance = "10", m_ReelSpeed = "0", m_TensionRecovery = "0" };
		Ingame ingame = IngameScene.Build();
		ingame.m_Reel_BG.SetActive(true);

		GameDataObject.GetInstance().m_iFightFish = 0;
		so.curFishID = "0";
		so.m_FishInfo = XmlDatabase.GetInstance().GetFishInfo(0);
		cCharacter me = new cCharacter();
		GameDataObject.GetInstance().m_MyCharacter = me;
		me.SetAttack(100f);
		me.SetCharacterObject(GameObject.Find("base_m"));
		GameDataObject.GetInstance().m_Fish = new cFish();
		GameDataObject.GetInstance().m_Fish.m_FishInfo = so.m_FishInfo; // as its CreateFightingObject takes it
		cFightingFish fighting = Game.Add<cFightingFish>("FightingFish");
		fighting.enabled = false;
		fighting.fTesion_Regi_Descend = so.m_FishInfo.Tesion_Regi_Descend; // as its Start takes it
		EngineLoop.RunFrame();
		return ingame.m_Reel_BG.GetComponent<cReel2>();
	}

	/// <summary>The fish's stats as casting_ok gives them: max tension 100, strength 150, 1000 hp.</summary>
	static void Hooked(float tension)
	{
		SharedObject2 so = SharedObject2.GetInstance();
		so.m_CurFishMaxTension = 100f;
		so.m_BasicTensionGrow = 1f;
		so.m_CurFishStrength = 150f;
		so.curFisHp = so.curFishMaxHP = 1000f;
		GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fStrength = 1000f;
		GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength = 1000f;
		GameObject.Find("Ingame").GetComponent<Ingame>().m_UIIngame.m_RodGauge.GetComponent<UISlider>().sliderValue = tension;
	}

	// cReel2.CalculationTension: a turn adds grow × (1 + (strength - atk) / atk) / 360 × (1 - resist/100 × the fish's
	// descend) per degree, less HighTensionResist in the high-tension zone; at max tension × Tension_max_Per the line
	// breaks (-1000, LANDINGFAIL_TENSION_OVER; the ground-bait guide is on, so the fail waits for it).
	[Fact]
	public void ReelTurnAddsTensionAndBreaksTheLineAtTheLimit()
	{
		cReel2 reel = Reel();
		Hooked(0f);
		float perDegree = 1.5f / 360f * (1f - 0.2f * SharedObject2.GetInstance().m_FishInfo.Tesion_Regi_Descend);
		reel.SetStartTension(10f);
		Set(reel, "m_TensionDegree", 40f);

		Assert.Equal(1.5f, (float)Call(reel, "CalculationTension", true, 0f, 0f), 4);
		Assert.Equal(10f + perDegree * 40f, reel.GetCurTension(), 4);

		reel.SetStartTension(95f);
		Call(reel, "CalculationTension", false, 0f, 0f); // the gauge shows 95 of 100: the high-tension zone (High_Tension a)
		Set(reel, "m_TensionDegree", 40f);
		Call(reel, "CalculationTension", true, 0f, 0f);
		Assert.Equal(95f + perDegree * 0.5f * 40f, reel.GetCurTension(), 4);

		SharedObject2.GetInstance().g_GBaitGuideStart = true;
		reel.SetStartTension(100f * Get<float>(reel, "m_TensionMaxPer"));
		Assert.Equal(-1000f, (float)Call(reel, "CalculationTension", false, 0f, 0f));
		Assert.Equal(LANDINGFAIL.LANDINGFAIL_TENSION_OVER, SharedObject2.GetInstance().LandingFail);
		SharedObject2.GetInstance().g_GBaitGuideStart = false;
	}

	static float Hit(cReel2 reel)
	{
		float before = Fish.m_fRemainStrength;
		Call(reel, "CalculationDamage", false);
		return before - Fish.m_fRemainStrength;
	}

	// cReel2.CalculationDamage: atk × (1 - fish def); in the high-tension zone × (1 + HighTensionAttackInc/100 + base);
	// × 2 on a critical (chance control/100 + revision + Cri_Per), and the critical holds for the next hits.
	[Fact]
	public void ReelHitDamagesTheFishMoreInHighTensionAndDoubleOnACritical()
	{
		cReel2 reel = Reel();
		float normal = 100f * (1f - Convert.ToSingle(SharedObject2.GetInstance().m_FishInfo.m_FishDef));
		Hooked(0f);
		Assert.Equal(normal, Hit(reel), 3);

		Hooked(GameDataObject.GetInstance().m_HighTensionValue);
		Assert.Equal(normal * (1f + 0.1f + GameDataObject.GetInstance().m_HighTensionBaseDamage), Hit(reel), 3);

		Hooked(0f);
		CCharacterStatusInfo.Total.Cri_Per = "100";
		Assert.Equal(normal * 2f, Hit(reel), 3);
		CCharacterStatusInfo.Total.Cri_Per = "0";
		Assert.Equal(normal * 2f, Hit(reel), 3);
	}

	// cReel2.AutoRotate: auto mode reels until tension passes max × AutoUpTentionLimit, then releases until it is
	// below max × AutoDownTentionLimit.
	[Fact]
	public void AutoReelTurnsAtTheUpperAndLowerTensionLimits()
	{
		cReel2 reel = Reel();
		Hooked(0f);
		GameObject fish = GameObject.Find("FightingFish");

		reel.AutoTensionUp = true;
		reel.SetStartTension(100f * reel.AutoUpTentionLimit + 1f);
		Call(reel, "AutoRotate", fish);
		Assert.False(reel.AutoTensionUp);

		reel.SetStartTension(100f * reel.AutoDownTentionLimit + 1f);
		Call(reel, "AutoRotate", fish);
		Assert.False(reel.AutoTensionUp);

		reel.SetStartTension(100f * reel.AutoDownTentionLimit - 1f);
		Call(reel, "AutoRotate", fish);
		Assert.True(reel.AutoTensionUp);
	}

	// cReel2.Initialize readies a new fight: the first auto-reel frame turns one frame's step (16 degrees), less than a
	// hit's Reel_Damage_Angle, whatever angle the reel was left at.
	[Fact]
	public void AutoReelsFirstFrameOfAFightDealsNoHit()
	{
		cReel2 reel = Reel();
		Hooked(0f);
		GameObject fish = GameObject.Find("FightingFish");
		typeof(cFishBase).GetField("m_FightingObject", Members).SetValue(GameDataObject.GetInstance().m_Fish, fish); // as CreateFightingObject sets it
		fish.transform.position = new Vector3(0f, 0f, 50f);
		reel.Initialize();
		reel.AutoTensionUp = true;
		reel.SetStartTension(10f);
		Call(reel, "AutoRotate", fish);
		Assert.Equal(1000f, Fish.m_fRemainStrength);
	}

	/// <summary>
	/// Reel() with the stage ready for a cast, as the game scene's start leaves it: the stage (cStage) on map 1 stage 1,
	/// the reel and the result put away, the float equip_info names.
	/// </summary>
	public static Ingame Casting()
	{
		Reel();
		Ingame ingame = GameObject.Find("Ingame").GetComponent<Ingame>();
		GameDataObject.GetInstance().m_MyStage = cStage.GetInstance(); // as cStage.Initialize sets it
		GameDataObject.GetInstance().m_iMapID = 1;
		GameDataObject.GetInstance().m_iSelectedStage = 1;
		SharedObject2.GetInstance().g_DoubleCasting = true;
		SharedObject2.GetInstance().g_RaidAlarmFlage = false;
		SharedObject2.GetInstance().g_IsNibbleFising = false;
		ingame.m_UIIngame.m_OutReelUI.SetActive(false);
		ingame.ResultUI.SetActive(false); // as FishingReady leaves it
		equipSelectInfo.mFloatName = "A0003_0_float_1"; // equip_info's bob_id
		return ingame;
	}

	// Job 10 from job 9's stage entry. The game scene's start (OnLevelWasLoaded: the stage, the character, then the
	// loading screen's wait) readies fishing by itself: the opening camera, the main camera on and the fighting one
	// off, the combined info request (combined_ok: the supply), then the casting button. Two presses cast; casting_ok
	// gives the fish (its table life and strength raised by the factor's bonus, max tension from the level's table, the
	// reel's start tension); it takes the float and bites, the catch button hooks it and the fight starts inside the
	// break line (balance.xml's Distance on the stage's geometry: the character at CharPos, the float at
	// CastpointDummy). A finger turning the reel brings it to cReel2's distance success, FightingSuccess sends
	// "fishing_done", fishing_done_ok gives the rewards and the result screen names the fish.
	[Fact]
	public void StageEntryReadiesTheGameSceneAndAReeledFishIsLanded()
	{
		Ingame ingame = IngameScene.Start();
		SharedObject2 so = SharedObject2.GetInstance();

		Assert.True(ingame.OpeningAni);
		Assert.True(ingame.m_MainCamera.activeSelf);
		Assert.False(ingame.m_FightingCamera.activeSelf);
		IngameScene.Ready(ingame);
		Assert.Equal("101", FishingSupplyInfo.m_BaitID);

		UnityEngine.Random.seed = 10;
		IngameInvoke castBtn = ingame.m_UIIngame.m_CastingBtn.GetComponent<IngameInvoke>();
		castBtn.SendMessage("OnPress", true);
		Assert.Equal(eIngameState.eIngameState_Casting, cStage.GetInstance().m_eGameState);
		castBtn.SendMessage("OnPress", true);
		Assert.Contains("\"stage_id\":\"1\"", Game.Pending("casting"));
		Assert.True(Game.RunUntil(() => Game.Pending("casting") == null));
		cFishInfo bass = XmlDatabase.GetInstance().GetFishInfo(1);
		Assert.Equal("77", so.curFishSeq);
		Assert.Equal(Convert.ToSingle(bass.m_FishLife) * 1.1f, so.curFishMaxHP, 3);
		Assert.Equal(Convert.ToSingle(bass.m_FishStrength) * 1.1f, so.m_CurFishStrength, 3);
		Assert.Equal(105f, so.m_CurFishMaxTension, 3);
		Assert.Equal(Convert.ToSingle(bass.m_FishStartTension), ingame.m_Reel_BG.GetComponent<cReel2>().GetCurTension(), 3);
		IngameScene.Hook(ingame);
		Assert.True(ingame.m_FightingCamera.activeSelf);
		Assert.InRange(Convert.ToSingle(ingame.m_UIFish.m_FishDistance.GetComponent<UILabel>().text.TrimEnd('m')), 30f, GameDataObject.GetInstance().m_fBreakLine);

		IngameScene.ReelIn(ingame);

		Assert.True(Game.RunUntil(() => ingame.ResultUI.activeSelf && so.m_SendPacketList.Count == 0));
		Assert.Equal("15", so.curAddExp);
		Assert.Equal("3", so.g_UserRankPoint);
		Assert.True(so.bNewFish);
		Assert.Equal("20", ingame.ResultUI.GetComponent<IngameResult>().m_FishReleaseBtn.transform.Find("label_release").GetComponent<UILabel>().text);
		Assert.Equal("[f6f6f6]Bass[-]", ingame.ResultUI.GetComponent<IngameResult>().fishname.GetComponent<UILabel>().text);
	}

	// Job 10, the lost fight and the supplies. A fish lost (its one-second time limit) shows the fail screen with its
	// retry cost; the retry button buys a retry of it ("retry"): retry_ok flashes the screen white, then the fish is
	// fought again (3-2-1, the fight, its life less the hook's first hit). Lost again, the give-up button readies
	// fishing; with no bait left in the supplies (combined), the casting button asks for the last bait's product
	// ("prod_info_via_item") and shows its name and price in the empty-bait popup, and no cast goes out.
	[Fact]
	public void LostFishIsRetriedFromTheFailScreenAndAnEmptyBaitOffersItsProduct()
	{
		Ingame ingame = IngameScene.Start();
		SharedObject2 so = SharedObject2.GetInstance();
		IngameScene.Ready(ingame);
		ingame.m_UIIngame.m_CastingBtn.SendMessage("OnPress", true);
		ingame.m_UIIngame.m_CastingBtn.SendMessage("OnPress", true);
		IngameScene.Answer("casting", Game.ReplyFile("casting").Replace("\"time_limit\":\"60\"", "\"time_limit\":\"1\""));
		IngameScene.Hook(ingame);
		Assert.True(Game.RunUntil(() => GameObject.Find("Ingame/LandingX") != null && so.m_SendPacketList.Count == 0));
		LandingX lost = ingame.m_FishLandingX.GetComponent<LandingX>();
		Assert.True(lost.Retry.activeSelf);
		Assert.Equal("5", lost.RetryCash.GetComponent<UILabel>().text);

		lost.Retry.SendMessage("OnClick");

		Assert.Contains("\"fishing_seq\":\"77\"", Game.Pending("retry"));
		Assert.True(Game.RunUntil(() => Game.Pending("retry") == null));
		Assert.True(GameObject.Find("Ingame/LandingX/UI/effect_white").activeSelf);
		Assert.True(Game.RunUntil(() => cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Fighting && so.bFight));
		Assert.Null(GameObject.Find("Ingame/LandingX"));
		Assert.True(ingame.m_FightingCamera.activeSelf);
		Assert.Equal(so.curFishMaxHP * 0.85f, Fish.m_fRemainStrength, 3);

		Assert.True(Game.RunUntil(() => GameObject.Find("Ingame/LandingX") != null && so.m_SendPacketList.Count == 0));
		GameObject.Find(IngameScene.LostPanel + "Panel/Panel_btn/Button_giveup").SendMessage("OnClick");
		IngameScene.Answer("combined", Game.ReplyFile("combined").Replace("\"bait_id\":\"101\",\"bait_grade\":\"1\",\"bait_qty\":\"5\"",
			"\"bait_id\":\"\",\"bait_grade\":\"\",\"bait_qty\":\"\""));
		IngameScene.Ready(ingame);

		ingame.m_UIIngame.m_CastingBtn.SendMessage("OnPress", true);

		Assert.Contains("\"item_id\":\"101\"", Game.Pending("prod_info_via_item"));
		Assert.Equal(eIngameState.eIngameState_Ready, cStage.GetInstance().m_eGameState);
		GameObject noBait = ingame.m_IngamePopup.transform.Find("Panel_popup_nobait").gameObject;
		Assert.True(Game.RunUntil(() => noBait.activeSelf));
		Assert.Equal("Worm", noBait.transform.Find("LabelItemname").GetComponent<UILabel>().text);
		Assert.Equal("10", noBait.transform.Find("LabelMoney").GetComponent<UILabel>().text);
		Assert.Equal("icon_gold", noBait.transform.Find("Sprite (icon_gold)").GetComponent<UISprite>().spriteName);
		Assert.Null(Game.Pending("casting"));
	}

	// Ingame.SetPerfectHoldingDamageEffect: a perfect hold's damage shows as "-damage" at its effect parent, wherever
	// the scene has put that parent.
	[Fact]
	public void PerfectHoldDamageShowsAtItsParent()
	{
		Reel();
		Ingame ingame = GameObject.Find("Ingame").GetComponent<Ingame>();
		ingame.m_DamageEffectParent_Perfect.transform.localPosition = new Vector3(0f, 120f, 0f);

		ingame.SetPerfectHoldingDamageEffect(12f);

		Transform shown = ingame.m_DamageEffectParent_Perfect.transform.GetChild(0);
		Assert.Equal("-12", shown.Find("Label_critical").GetComponent<UILabel>().text);
		Assert.Equal(Vector3.zero, shown.localPosition);
	}

	// Ingame.StartCasting: the cast is lucky when Lucky_Casting[bait] + Lucky_Casting2[chum] reaches the roll (0..99).
	[Fact]
	public void CastIsLuckyWhenTheBaitAndChumChanceReachTheRoll()
	{
		Ingame ingame = Casting();
		int seed = 0;
		while (true) { UnityEngine.Random.seed = seed; if (UnityEngine.Random.Range(0, 100) == 15) break; seed++; } // StartCasting's first roll is 15
		FishingSupplyInfo.m_BaitID = "102"; // 10
		FishingSupplyInfo.m_ChumID = "101"; // 5

		UnityEngine.Random.seed = seed;
		ingame.StartCasting();
		Assert.True(SharedObject2.GetInstance().m_IsLuckyCasting);
		Assert.True(ingame.m_LuckyCastingEffect.activeSelf);

		FishingSupplyInfo.m_BaitID = "101"; // 5
		UnityEngine.Random.seed = seed;
		ingame.StartCasting();
		Assert.False(SharedObject2.GetInstance().m_IsLuckyCasting);
		Assert.False(ingame.m_LuckyCastingEffect.activeSelf);
	}

	// Job 12: auto fishing, after a visit to the aquarium (whose start makes its sales go on there) and job 9's stage
	// entry; the game scene's start makes its own sales go on with fishing. With the auto bait combined_ok gives
	// (Bait_AutoList), the auto button turns auto on: AutoChecker casts by itself ("casting", auto, always a good cast:
	// casting_type 2, or 1 on a lucky cast), hooks the bite, the reel fights and lands the fish ("fishing_done"); the
	// result's countdown sells it ("sell_fish"), sell_fish_ok readies fishing and Ingame's auto fishing restart casts
	// again, with no click. A fish lost (its time limit) shows the fail screen, whose countdown, with auto retry on,
	// retries it; a retry without the cash asks to buy cash, whose No ends auto retry.
	[Fact]
	public void AutoButtonCastsLandsSellsAndCastsAgainByItself()
	{
		AquariumTests.AquaScene();
		EngineLoop.RunFrame();
		SharedObject2 so = SharedObject2.GetInstance();
		Assert.Equal(eSellFish.Aqua, so.status_SellFish);
		Ingame ingame = IngameScene.Start();
		IngameScene.Ready(ingame);
		Assert.Equal(eSellFish.Ingame, so.status_SellFish);
		UnityEngine.Random.seed = 10;

		GameObject.Find("Panel_Autofishing_Ingame/Button_on").SendMessage("OnClick");

		Assert.True(so.currentAuto);
		Assert.True(Game.RunUntil(() => Game.Pending("casting") != null));
		Assert.Contains("\"casting_type\":\"" + (so.m_IsLuckyCasting ? 1 : 2) + "\"", Game.Pending("casting"));
		Assert.True(Game.RunUntil(() => Game.Pending("fishing_done") != null));
		Assert.Contains("\"fishing_seq\":\"77\"", Game.Pending("fishing_done"));
		Assert.Contains("\"success_yn\":\"Y\"", Game.Pending("fishing_done"));
		Assert.True(Game.RunUntil(() => Game.Pending("sell_fish") != null));
		Assert.True(Game.RunUntil(() => Game.Pending("sell_fish") == null && cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Ready));
		Assert.True(Game.RunUntil(() => Game.Pending("casting") != null));
		Assert.Equal(eIngameState.eIngameState_Casting, cStage.GetInstance().m_eGameState);

		// A fish with a one-second time limit is lost: with auto retry on (the auto button's), the fail screen's
		// countdown retries it through the retry button. Without the cash (retry_fail not_enough_cash), the cash
		// prompt's No ends auto retry, and the countdown readies fishing.
		IngameScene.Answer("casting", Game.ReplyFile("casting").Replace("\"77\"", "\"79\"").Replace("\"time_limit\":\"60\"", "\"time_limit\":\"1\""));
		Assert.True(Game.RunUntil(() => Game.Pending("fishing_done") != null));
		Assert.Contains("\"success_yn\":\"N\"", Game.Pending("fishing_done"));
		Assert.True(Game.RunUntil(() => GameObject.Find("Ingame/LandingX") != null));
		Assert.True(Game.RunUntil(() => Game.Pending("retry") != null));
		Assert.Contains("\"fishing_seq\":\"79\"", Game.Pending("retry"));
		IngameScene.Answer("retry", "{\"category\":\"Fnd\",\"res_id\":\"retry_fail\",\"code\":\"not_enough_cash\",\"field1\":\"\",\"message\":\"\"}");
		Assert.Equal("Cash", so.g_CurPopupType);
		Assert.NotNull(GameObject.Find("Ingame/LandingX"));

		GameObject.Find("Popup_Ask_Exchange/Camera/Anchor/Panel_popupBuy1/Button_No").SendMessage("OnClick");

		Assert.False(so.bAutoRetry);
		Assert.True(Game.RunUntil(() => GameObject.Find("Ingame/LandingX") == null));
		Assert.Equal(eIngameState.eIngameState_Ready, cStage.GetInstance().m_eGameState);
		Assert.Null(Game.Pending("retry"));
		so.currentAuto = so.IsAutoCasting = so.g_RetryBtnClick = false; // no auto fishing for the tests after
	}

	// PacketAnalyzer_fishing.RecvEnterCastingOK with remain_hp other than "-1" (a raid fish fought before): the full
	// life is still the table's life with the factor's bonus, but the fight starts from the remaining life.
	[Fact]
	public void CastingReplyOfAFishFoughtBeforeStartsFromItsRemainingLife()
	{
		Casting();
		SharedObject2 so = SharedObject2.GetInstance();
		so.m_CastingPacketDone = false;

		NetworkManager.GetInstance().m_PacketList.Add("{\"category\":\"Fnd\",\"res_id\":\"casting_ok\",\"fish_info\":{\"fish_id\":\"3\",\"fishing_seq\":\"78\","
			+ "\"height\":\"90\",\"weight\":\"9\",\"factor\":\"2\",\"rarity\":\"5\",\"grade\":\"5\",\"fish_type\":\"raid\",\"fish_class\":\"1\","
			+ "\"time_limit\":\"60\",\"gold_per_hour\":\"0\",\"sell_cost\":\"500\",\"retry_cost\":\"5\",\"remain_hp\":\"500\"}}");

		Assert.True(Game.RunUntil(() => so.m_CastingPacketDone));
		Assert.True(so.g_IsRaidFish);
		Assert.Equal(500f, so.curFisHp);
		Assert.Equal(500f, so.curFishMaxHP);
		Assert.Equal(Convert.ToSingle(XmlDatabase.GetInstance().GetFishInfo(3).m_FishLife) * 1.2f, so.m_RaidFishFullLife, 3);
	}
}
