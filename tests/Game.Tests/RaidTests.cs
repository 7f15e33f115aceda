using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class RaidTests
{
	/// <summary>A row of the super raid list as ClickRaidFishListBtn builds it from a super_raid_list entry.</summary>
	static ClickGoRaid RaidRow()
	{
		const string row = "UI/Camera/Anchor/Window Root_Fish/Grid/SuperRaid_FishList/";
		RaidData data = CatchScene.Obj(row + "Button_Record").AddComponent<RaidData>();
		data.m_SuperRaidSeq = "7001";
		data.m_FishID = "3";
		data.m_FishMaxHp = "1000";
		data.m_FishRemainHP = "400";
		data.m_FishHeight = "100";
		data.m_FishWeight = "20";
		data.m_FishGrade = "4";
		data.m_FishRarity = "5";
		data.m_FishFactor = "1";
		data.m_RemainSec = "600";
		data.m_TimeLimit = "120";
		data.m_TimeObj = CatchScene.Label(row + "Label_Time").gameObject;
		data.m_BtnJoin = CatchScene.Obj(row + "Button_Join");
		data.m_Btnend = CatchScene.Obj(row + "Button_end");
		data.m_BtnClose = CatchScene.Obj(row + "Button_Closing");
		ClickGoRaid join = data.m_BtnJoin.AddComponent<ClickGoRaid>();
		join.m_DataObj = data.gameObject;
		join.m_RegionID = "1";
		join.m_StageID = "3";
		EngineLoop.RunFrame();
		return join;
	}

	// Job 15: super raid. Joining a friend's raid fish from the raid list takes on its remaining HP and enters its
	// stage with the raid fish set up for the fight.
	[Fact]
	public void JoiningARaidEntersItsStageWithTheRaidFish()
	{
		CatchScene.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.g_FishClass = string.Empty;
		ClickGoRaid join = RaidRow();

		join.SendMessage("OnClick");

		Assert.Contains("\"super_raid_seq\":\"7001\"", CatchScene.Pending("super_raid_join"));
		Assert.True(Game.RunUntil(() => so.g_FishClass == "4"));
		Assert.Equal("superRaid", so.curFishType);
		Assert.Equal("3", so.curFishID);
		Assert.Equal(400f, so.g_RaidFishCurHP);
		Assert.Equal(1000f, so.curFishMaxHP);
		Assert.Equal(3, GameDataObject.GetInstance().m_iFightFish);
		Assert.True(so.g_RaidGoBtn);
		Assert.Contains("\"stage_id\":\"3\"", CatchScene.Pending("enter_stage"));
		Assert.NotNull(CatchScene.Pending("skill_info"));
		so.g_RaidGoBtn = so.g_IsSuperRaid = so.g_RaidBtnSetFlage = false; // no raid for the tests after
	}

	// Job 16: stage raid (boss) fish. Landing a raid fish reports the boss through fishing_done with its remaining
	// life, not a plain landing, and deals no super raid damage. (The raid branch of casting_ok is FightTests'.)
	[Fact]
	public void LandingARaidFishReportsTheBoss()
	{
		Ingame ingame = Landing();
		SharedObject2 so = SharedObject2.GetInstance();
		so.curFishType = "raid"; // as casting_ok leaves it for a raid fish
		so.curFishSeq = "88";
		so.g_RaidAlarmFlage = false;
		so.g_RaidGoBtn = false;

		ingame.FightingSuccess();

		string done = CatchScene.Pending("fishing_done");
		Assert.Contains("\"fishing_seq\":\"88\"", done);
		Assert.Contains("\"success_yn\":\"Y\"", done);
		Assert.Contains("\"remain_hp\":\"0\"", done);
		Assert.True(GameObject.Find("SceneManager").GetComponent<CheckFishingState>().CheckFishingStageByStateValue(FishingStateValue.FISHING_FIGHTING_SUCCESS));
		Assert.Null(CatchScene.Pending("super_raid_deal"));
		Landed();
	}

	/// <summary>Gives each empty GameObject field of o (and of its struct fields) a new child of parent named after it.</summary>
	static object Fill(object o, Transform parent)
	{
		foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (f.FieldType == typeof(GameObject) && (GameObject)f.GetValue(o) == null)
			{
				GameObject go = new GameObject(f.Name);
				go.transform.parent = parent;
				f.SetValue(o, go);
			}
			else if (f.FieldType.IsValueType && f.FieldType.Namespace == null && !f.FieldType.IsPrimitive && !f.FieldType.IsEnum)
				f.SetValue(o, Fill(f.GetValue(o), parent));
		return o;
	}

	/// <summary>
	/// The game scene at the end of a fight, as far as the landing (Ingame.FightingSuccess) looks: "Ingame" with its
	/// references, the skill, auto and tutorial objects, the reel, the character and the fish.
	/// </summary>
	static Ingame Landing()
	{
		CatchScene.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.m_IsTutorial = false;
		so.m_EffectSoundMute = true;
		so.CharacterGender = "M";
		GameObject ing = CatchScene.Obj("Ingame");
		Ingame ingame = ing.AddComponent<Ingame>();
		ingame.enabled = false;
		ing.AddComponent<RageSystem>().m_RageGage = CatchScene.Obj("Ingame/RageGage");
		ing.GetComponent<RageSystem>().m_RageGage.AddComponent<UISlider>();
		ing.AddComponent<PerpectHoldingSystem>();
		GameObject reel = CatchScene.Obj("UI Root (2D)/Camera_ui/Anchor/Panel_1/Reel_BG");
		cReel2 reel2 = reel.AddComponent<cReel2>();
		reel2.enabled = false; // its Start loads an effect prefab (art that is not here); the effect object it keeps:
		typeof(cReel2).GetField("m_PerfectHoldingOverEffect", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reel2, CatchScene.Obj("UI Root (2D)/Camera_ui/Anchor/PanelEffect/Perfect_Holding_Fail"));
		ingame.m_UIIngame.m_OutReelUI = reel;
		Fill(ingame, ing.transform);
		ingame.m_FightingCamera.AddComponent<Camera>();
		ingame.m_LandingCamera.AddComponent<Animation>();
		foreach (string arrow in new[] { "ArrowUp", "ArrowDown", "ArrowLeft", "ArrowRight", "Label" })
			CatchScene.Obj("Ingame/SkillTouchUI/" + arrow);
		CatchScene.Obj("Ingame/m_TimeLimitObj/Fish_TimeLimit").AddComponent<AnimatedColor>();
		foreach (string path in new[] { "ResultPanel/Sprite (blank)", "Panel_1/Panel_Skill_btn/Skill_charge", "Panel_1/Panel_skill/skill_1",
			"Panel_1/Panel_skill/skill_2", "Panel_1/Panel_skill/skill_3", "PanelEffect/Panel_Fish_Type_Text" })
			CatchScene.Obj("UI Root (2D)/Camera_ui/Anchor/" + path);
		CatchScene.Obj("Tutorial/Camera/Anchor/guide_casting5");
		CatchScene.Obj("Tutorial/Camera/Anchor/guide_holding/Panel_hold5");
		Fill(CatchScene.Obj("SkillObj").AddComponent<SkillObj>(), CatchScene.Obj("SkillObj").transform);
		CatchScene.Obj("AutoChecker").AddComponent<AutoChecker>().enabled = false;
		cCharacter me = new cCharacter();
		GameDataObject.GetInstance().m_MyCharacter = me;
		Animation clips = CatchScene.Obj("MyCharacter").AddComponent<Animation>();
		for (int i = 0; i < XmlDatabase.GetInstance().GetAnimationInfoCount(); i++) // the model's clips (art that is not here)
			clips.AddClip(new AnimationClip { length = 1f }, XmlDatabase.GetInstance().GetAnimationInfo(i).m_sAnimationName[0]);
		me.SetCharacterObject(CatchScene.Obj("MyCharacter"));
		GameDataObject.GetInstance().m_Fish = new cFish();
		GameDataObject.GetInstance().m_MyStage = cStage.GetInstance();
		return ingame;
	}

	/// <summary>Leaves nothing of the landing for the tests after (the result screen's buttons clear it in the game).</summary>
	static void Landed()
	{
		SharedObject2 so = SharedObject2.GetInstance();
		so.AutoLandingSuccess = so.m_FishgSuccess = so.g_FishLanding = so.g_RaidGoBtn = false;
		cStage.GetInstance().m_eGameState = eIngameState.eIngameState_Ready;
	}

	// The super raid damage a landing deals (Ingame.FightingSuccess): the fish's remaining strength less the raid
	// fish's HP before the fight, or that HP when the difference is not positive (the fish is cleared).
	[Theory]
	[InlineData(700f, 400f, "300")]
	[InlineData(0f, 400f, "400")]
	public void RaidLandingDealsTheStrengthLeftOverTheHpOrTheWholeHp(float remainStrength, float raidHp, string dealt)
	{
		Ingame ingame = Landing();
		SharedObject2 so = SharedObject2.GetInstance();
		so.curFishType = "superRaid";
		so.g_RaidGoBtn = true;
		so.g_RaidAlarmFlage = false;
		so.g_RaidFishCurHP = raidHp;
		so.g_FriendRaidFishSeq = "7001";
		GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength = remainStrength;

		ingame.FightingSuccess();

		Assert.Equal(Convert.ToInt32(dealt), so.g_FriendRaidAccumulateDamage);
		Assert.Contains("\"deal\":\"" + dealt + "\"", CatchScene.Pending("super_raid_deal"));
		Assert.Contains("7001", CatchScene.Pending("super_raid_deal"));
		Assert.Null(CatchScene.Pending("fishing_done"));
		Landed();
	}
}
