using System;
using UnityEngine;
using Xunit;

public class RaidTests
{
	/// <summary>A row of the super raid list as ClickRaidFishListBtn builds it from a super_raid_list entry.</summary>
	static ClickGoRaid RaidRow()
	{
		const string row = "UI/Camera/Anchor/Window Root_Fish/Grid/SuperRaid_FishList/";
		RaidData data = Game.Obj(row + "Button_Record").AddComponent<RaidData>();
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
		data.m_TimeObj = Game.Label(row + "Label_Time").gameObject;
		data.m_BtnJoin = Game.Obj(row + "Button_Join");
		data.m_Btnend = Game.Obj(row + "Button_end");
		data.m_BtnClose = Game.Obj(row + "Button_Closing");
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

		Assert.Contains("\"super_raid_seq\":\"7001\"", Game.Pending("super_raid_join"));
		Assert.True(Game.RunUntil(() => so.g_FishClass == "4"));
		Assert.Equal("superRaid", so.curFishType);
		Assert.Equal("3", so.curFishID);
		Assert.Equal(400f, so.g_RaidFishCurHP);
		Assert.Equal(1000f, so.curFishMaxHP);
		Assert.Equal(3, GameDataObject.GetInstance().m_iFightFish);
		Assert.True(so.g_RaidGoBtn);
		Assert.Contains("\"stage_id\":\"3\"", Game.Pending("enter_stage"));
		Assert.NotNull(Game.Pending("skill_info"));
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

		string done = Game.Pending("fishing_done");
		Assert.Contains("\"fishing_seq\":\"88\"", done);
		Assert.Contains("\"success_yn\":\"Y\"", done);
		Assert.Contains("\"remain_hp\":\"0\"", done);
		Assert.True(GameObject.Find("SceneManager").GetComponent<CheckFishingState>().CheckFishingStageByStateValue(FishingStateValue.FISHING_FIGHTING_SUCCESS));
		Assert.Null(Game.Pending("super_raid_deal"));
		Landed();
	}

	/// <summary>The game scene at the end of a fight, as far as the landing (Ingame.FightingSuccess) looks: FightTests' fight scene.</summary>
	static Ingame Landing()
	{
		FightTests.Reel();
		Ingame ingame = GameObject.Find("Ingame").GetComponent<Ingame>();
		FightTests.FightScene(ingame);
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
		Assert.Contains("\"deal\":\"" + dealt + "\"", Game.Pending("super_raid_deal"));
		Assert.Contains("7001", Game.Pending("super_raid_deal"));
		Assert.Null(Game.Pending("fishing_done"));
		Landed();
	}
}
