using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class FightTests
{
	const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Members).Invoke(o, args); }
	static void Set(object o, string field, object value) { o.GetType().GetField(field, Members).SetValue(o, value); }
	static T Get<T>(object o, string field) { return (T)o.GetType().GetField(field, Members).GetValue(o); }

	static stFightingInfo Fish { get { return GameDataObject.GetInstance().m_Fish.m_FightingFishInfo; } }

	/// <summary>
	/// StageTests.Scene() and what the Ingame scene holds for a fight: "Ingame" with its references filled, the rage
	/// and perfect-hold systems, the gauges, the reel "UI Root (2D)/Camera_ui/Anchor/Panel_1/Reel_BG", the fighting
	/// fish "FightingFish" and the character "base_m"; a level 1 player with attack 100 on fish 0. The reel's Start
	/// has run.
	/// </summary>
	public static cReel2 Reel()
	{
		GameObject sm = StageTests.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.m_IsTutorial = false;
		so.m_StopIngame = false;
		so.m_EffectSoundMute = true;
		so.currentAuto = false;
		so.CharacterGender = "M";
		sm.GetComponent<CharacterInfoEx>().lvl = "1";
		CCharacterStatusInfo.Total = new SStatusInfo { Atk = "100", Cri_Per = "0", m_TensionResist = "20", m_HighTensionResist = "50", m_HigtTensionAttackInc = "10", m_TensionEnhance = "10", m_ReelSpeed = "0", m_TensionRecovery = "0" };

		Game.Sounds();
		GameObject ing = Game.Obj("Ingame");
		Ingame ingame = ing.AddComponent<Ingame>();
		ing.AddComponent<RageSystem>().m_RageGage = Game.Add<UISlider>("Ingame/RageGage").gameObject;
		ing.AddComponent<PerpectHoldingSystem>();
		ingame.m_UIIngame.m_RodGauge = Game.Add<UISlider>("UI Root (2D)/Camera_ui/Anchor/Panel_1/Progress Bar").gameObject;
		ingame.m_UIIngame.m_FishHealthGauge = Game.Add<UISlider>("UI Root (2D)/Camera_ui/Anchor/Panel_1/Panel_fish_info/Fish_Health").gameObject;
		GameObject reelObj = Game.Obj("UI Root (2D)/Camera_ui/Anchor/Panel_1/Reel_BG");
		cReel2 reel = reelObj.AddComponent<cReel2>();
		Game.Obj("UI Root (2D)/Camera_ui").AddComponent<Camera>();
		foreach (string path in new[] { "Panel_1/Panel_fish_info/Sprite (icon_warning)", "PanelEffect/Perfect_Holding_Start_1",
			"PanelEffect/Perfect_Holding_Sucess", "PanelEffect/Perfect_Holding_Fail", "Panel_1/Progress Bar2", "Panel_1/Panel_PerfectHold",
			"PanelEffect/Casting_After_Effect" })
			Game.Obj("UI Root (2D)/Camera_ui/Anchor/" + path);
		Game.Add<PopupAfter>("Popup_Basic/Camera/Anchor/popup_a-1");
		Game.Fill(Game.Add<SkillObj>("SkillObj"));
		Game.Obj("Tutorial/Camera/Anchor/guide_casting5");
		Game.Obj("Tutorial/Camera/Anchor/guide_holding/Panel_hold5");
		ingame.m_UIIngame.m_OutReelUI = reelObj;
		ingame.m_Reel_BG = reelObj;
		Game.Fill(ingame);
		ingame.m_PerfectHoldingGage.AddComponent<UIPanel>();
		ingame.m_PerfectHoldingGage.AddComponent<UISlider>();
		ingame.m_UIFish.m_FishDistance.AddComponent<UILabel>();
		Game.Obj("Ingame/m_FightingCamera/effect_tentionalert");

		GameDataObject.GetInstance().m_iFightFish = 0;
		so.curFishID = "0";
		so.m_FishInfo = XmlDatabase.GetInstance().GetFishInfo(0);
		cCharacter me = new cCharacter();
		GameDataObject.GetInstance().m_MyCharacter = me;
		me.SetAttack(100f);
		GameObject body = Game.Obj("base_m");
		Animation clips = body.AddComponent<Animation>();
		for (int i = 0; i < XmlDatabase.GetInstance().GetAnimationInfoCount(); i++) // the model's clips
			clips.AddClip(new AnimationClip { length = 1f }, XmlDatabase.GetInstance().GetAnimationInfo(i).m_sAnimationName[0]);
		me.SetCharacterObject(body);
		GameDataObject.GetInstance().m_Fish = new cFish();
		GameDataObject.GetInstance().m_Fish.m_FishInfo = so.m_FishInfo; // as its CreateFightingObject takes it
		cFightingFish fighting = Game.Add<cFightingFish>("FightingFish");
		fighting.enabled = false;
		fighting.fTesion_Regi_Descend = so.m_FishInfo.Tesion_Regi_Descend; // as its Start takes it
		EngineLoop.RunFrame();
		return reel;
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

	/// <summary>
	/// Reel() and what the casting button and the cast effects look up: the alarm, guide and effect objects, the
	/// aquarium buttons, "CatchPoint" and "CatchPoint_Lucky", "Main Camera", "Effect", the result panel; the stage is
	/// ready for a cast (as ResetIngameUI leaves it).
	/// </summary>
	public static Ingame Casting()
	{
		Reel();
		Ingame ingame = GameObject.Find("Ingame").GetComponent<Ingame>();
		foreach (string path in new string[] { "Panel_1/Panel_Alarm/Alarm_Collection", "Panel_1/Panel_Alarm/Alarm_Aqua_Fish",
			"Panel_1/Panel_Alarm/Alarm_Aqua_Gold", "PanelEffect/Casting_After_Effect/1_Casting/BigFishCasting",
			"PanelEffect/Casting_After_Effect/1_Casting/NiceCasting", "PanelEffect/Casting_After_Effect/2_Gbait/Gbait",
			"PanelEffect/Casting_After_Effect/3_Bait/Conform_Stage", "PanelEffect/Casting_After_Effect/3_Bait/Noconform_Stage",
			"PanelEffect/PanelCastign/Sprite (txt_normalcasting)", "PanelEffect/PanelCastign/Sprite (txt_nicecasting)" })
			Game.Obj("UI Root (2D)/Camera_ui/Anchor/" + path);
		Game.Obj("Tutorial/Camera/Anchor/guide_casting1");
		Game.Obj("Tutorial/Camera/Anchor/guide_casting2");
		Game.Obj("top_UI Root (2D)/Camera/Anchor/Panel_userdata/Aqua_Default_Btn");
		Game.Obj("top_UI Root (2D)/Camera/Anchor/Panel_userdata/Aqua_Event_Btn");
		Game.Add<CastingPoint>("CatchPoint");
		Game.Add<CastingPoint>("CatchPoint_Lucky");
		Game.Add<Animation>("Main Camera");
		Game.Fill(Game.Add<Effect>("Effect"));
		IngameResult result = ingame.ResultUI.AddComponent<IngameResult>();
		result.enabled = false;
		Game.Fill(result, typeof(UILabel));
		result.m_ResultExpProgress.AddComponent<UISlider>();
		Game.Child(result.m_ResultExpProgress, "Label_exp").AddComponent<UILabel>();
		Game.Label("Ingame/ResultUI/m_FishReleaseBtn/label_release");
		ingame.m_UIIngame.m_CatchBtn.AddComponent<IngameInvoke>().trigger = IngameInvoke.Trigger.OnClickedCatchBtn;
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

	/// <summary>What the catch, the fight's start, the landing and its result screen look up in the Ingame scene.</summary>
	public static void FightScene(Ingame ingame)
	{
		foreach (string path in new[] { "perfectcatch", "health15", "greatcatch", "health10", "nicecatch", "health5", "normalcatch", "Fish_Warning_Panel" })
			Game.Obj("UI Root (2D)/Camera_ui/Anchor/PanelEffect/PanelCatch/" + path);
		foreach (string path in new[] { "Panel_Skill_btn/Skill_charge", "Panel_skill/skill_1", "Panel_skill/skill_2", "Panel_skill/skill_3" })
			Game.Obj("UI Root (2D)/Camera_ui/Anchor/Panel_1/" + path);
		Game.Obj("UI Root (2D)/Camera_ui/Anchor/Panel_1/Panel_TimeLimit/Fish_TimeLimit").AddComponent<UILabel>();
		Game.Add<UISlider>("UI Root (2D)/Camera_ui/Anchor/Panel_1/Panel_TimeLimit/Progress Bar");
		Game.Obj("UI Root (2D)/Camera_ui/Anchor/Panel_1/Panel_TimeLimit/PanelGut/Icon_grade").AddComponent<UISprite>();
		foreach (string slot in new[] { "ItemRod", "ItemFloat", "ItemFishinggut", "ItemGbait", "ItemBait", "ItemHair", "ItemUpper", "ItemPants", "ItemAccessory" })
			Game.Add<UISprite>("UI Root (2D)/Camera_ui/Anchor/Panel_1/Panel_TimeLimit/PanelGut/" + slot);
		Game.Obj("UI Root (2D)/Camera_ui/Anchor/PanelEffect/Panel_Fish_Type_Text");
		ingame.m_FightingCamera.AddComponent<Camera>();
		Game.Obj("UI Root (2D)/Camera_ui/Anchor/ResultPanel/Sprite (blank)");
		foreach (string path in new[] { "ArrowUp", "ArrowDown", "ArrowLeft", "ArrowRight", "Label" })
			Game.Child(ingame.SkillTouchUI, path);
		ingame.m_TimeLimitObj = Game.Obj("UI Root (2D)/Camera_ui/Anchor/Panel_1/Panel_TimeLimit");
		Game.Obj("UI Root (2D)/Camera_ui/Anchor/Panel_1/Panel_TimeLimit/Fish_TimeLimit").AddComponent<AnimatedColor>();
		ingame.m_LandingCamera.AddComponent<Animation>();
		Game.Add<AutoChecker>("AutoChecker");
		Game.Add<UserData>("UserData");
		foreach (string path in new[] { "Button_off", "Button_on", "Button_off_Success", "Button_on_Success", "Button_off_Release", "Button_on_Release" })
			Game.Obj("Panel_Autofishing_Ingame/" + path);
		Game.Label("Panel_Autofishing_Ingame/Panel_TopText/QTY");
		foreach (string path in new[] { "Button_Aqua", "Button_Item Take", "Button_OK", "Button_sell", "Button_release" })
			Game.Obj("UI Root (2D)/Camera_ui/Anchor/ResultPanel/Result_btn/" + path);
		Game.Add<UISprite>("Ingame/ResultUI/Sprite (grade_s)");
		Game.Fill(Game.Add<FriendAquaObj>("FriendAquaObj"));
	}

	// Job 10: cast, hook, fight and land. The casting button puts up the casting bar, then sends "casting"; casting_ok
	// gives the fish (its table life and strength raised by the factor's bonus, max tension from the level's table and
	// TensionEnhance, the reel's start tension) and drops the float model. When it bites, the catch button hooks the
	// fish (a perfect catch takes 15% of its life, DamageCatchPanel shows it) and the fight starts; FightingSuccess sends
	// "fishing_done", fishing_done_ok gives the rewards and the result screen names the fish.
	[Fact]
	public void CastingButtonHooksAFishAndTheLandingBringsTheRewards()
	{
		Ingame ingame = Casting();
		SharedObject2 so = SharedObject2.GetInstance();
		UnityEngine.Random.seed = 10;
		cStage.GetInstance().ResetState(); // as the stage's start (cStage.Initialize) leaves it: Ready, the casting button shown
		IngameInvoke castBtn = ingame.m_UIIngame.m_CastingBtn.AddComponent<IngameInvoke>();
		castBtn.SendMessage("OnPress", true);
		Assert.Equal(eIngameState.eIngameState_Casting, cStage.GetInstance().m_eGameState);
		so.m_CastingPacketDone = false;

		castBtn.SendMessage("OnPress", true);

		Assert.True(Game.RunUntil(() => so.m_CastingPacketDone));
		cFishInfo bass = XmlDatabase.GetInstance().GetFishInfo(1);
		Assert.Equal("77", so.curFishSeq);
		Assert.Equal(1, GameDataObject.GetInstance().m_iFightFish);
		Assert.Equal(Convert.ToSingle(bass.m_FishLife) * 1.1f, so.curFishMaxHP, 3);
		Assert.Equal(Convert.ToSingle(bass.m_FishStrength) * 1.1f, so.m_CurFishStrength, 3);
		Assert.Equal(105f * 1.1f, so.m_CurFishMaxTension, 3);
		Assert.Equal(Convert.ToSingle(bass.m_FishStartTension), ingame.m_UIIngame.m_OutReelUI.GetComponent<cReel2>().GetCurTension(), 3);

		Assert.True(Game.RunUntil(() => so.g_FloatObject != null)); // the float model the cast drops
		so.FloatSink = false;
		Assert.True(Game.RunUntil(() => so.FloatSink)); // it swims ("ani03_swim"), then bites
		FightScene(ingame);
		ingame.m_UIIngame.m_CatchBtn.GetComponent<IngameInvoke>().SendMessage("OnPress", true);

		Assert.True(Game.RunUntil(() => cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Fighting));
		Assert.Equal(so.curFishMaxHP * 0.85f, GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength, 3); // a perfect catch takes 15%
		Assert.Equal("-" + Convert.ToInt32(so.curFishMaxHP * 0.15f), ingame.m_DamageEffectParent.transform.Find("DamageCatchPanel(Clone)/Label_critical").GetComponent<UILabel>().text);
		Assert.True(ingame.m_FightingCamera.activeSelf && so.bFight); // the fight's start ran to its end
		Assert.NotNull(GameObject.Find("FightingFish").GetComponent<cFightingFish>());

		so.m_FishDone = so.g_LandingPacketDone = false;
		ingame.FightingSuccess();

		Assert.True(Game.RunUntil(() => so.m_FishDone));
		Assert.Equal("15", so.curAddExp);
		Assert.Equal("3", so.g_UserRankPoint);
		Assert.True(so.bNewFish);
		Assert.True(so.bNewRecord);
		Assert.True(Game.RunUntil(() => so.g_LandingPacketDone));
		Assert.Equal("20", ingame.ResultUI.GetComponent<IngameResult>().m_FishReleaseBtn.transform.Find("label_release").GetComponent<UILabel>().text);
		Assert.True(Game.RunUntil(() => ingame.ResultUI.activeSelf));
		Assert.Equal("[f6f6f6]Bass[-]", ingame.ResultUI.GetComponent<IngameResult>().fishname.GetComponent<UILabel>().text);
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

	// Job 12: auto fishing. With an auto bait (Bait_AutoList) saved, the auto button turns auto on; AutoChecker then
	// sends the cast by itself ("casting", auto, always a good cast: casting_type 2, or 1 on a lucky cast), casting_ok
	// gives the fish, AutoChecker hooks it when it bites, the reel fights it by itself and lands it ("fishing_done").
	[Fact]
	public void AutoButtonCastsHooksAndLandsAFishByItself()
	{
		Ingame ingame = Casting();
		FightScene(ingame);
		SharedObject2 so = SharedObject2.GetInstance();
		Game.Add<AutoBaitTable>("Ingame");
		GameObject on = Game.Obj("Panel_Autofishing_Ingame/Button_on");
		EngineLoop.RunFrame();
		so.SavedBaitID = "101";
		so.SavedBaitQty = "5";
		so.curFishSeq = string.Empty;
		UnityEngine.Random.seed = 10;
		ingame.m_UIIngame.m_CastingBtn.AddComponent<IngameInvoke>();
		cStage.GetInstance().ResetState(); // as the stage's start (cStage.Initialize) leaves it

		on.AddComponent<AutoOn>().SendMessage("OnClick");

		Assert.True(so.currentAuto);
		Assert.True(Game.RunUntil(() => so.m_SendPacketList.Exists(p => p.m_ReqID == "casting")));
		Assert.Contains("\"casting_type\":\"" + (so.m_IsLuckyCasting ? 1 : 2) + "\"", so.m_SendPacketList.Find(p => p.m_ReqID == "casting").m_PackData);
		Assert.True(so.IsAutoCasting);
		Assert.True(Game.RunUntil(() => so.m_CastingPacketDone));
		Assert.Equal("77", so.curFishSeq);
		Assert.Equal(1, GameDataObject.GetInstance().m_iFightFish);
		Assert.True(Game.RunUntil(() => so.m_SendPacketList.Exists(p => p.m_ReqID == "fishing_done")));
		Assert.Contains("\"fishing_seq\":\"77\"", Game.Pending("fishing_done"));
		Assert.Contains("\"success_yn\":\"Y\"", Game.Pending("fishing_done"));
		so.currentAuto = so.IsAutoCasting = false; // no auto fishing for the tests after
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
