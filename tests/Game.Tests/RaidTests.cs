using System;
using UnityEngine;
using Xunit;

public class RaidTests
{
	// Job 15: super raid. In the lobby the super raid button lists the raids going on ("super_raid_list", a
	// SuperRaid_FishList row each). A finished raid's row opens its record ("super_raid_info": the damage ranking, the
	// rewards, the best first, and the fish), whose bait button lists the bait for the fish ("super_raid_bait_list") and
	// whose reward button takes the reward ("super_raid_reward"), after which the list and the lobby are asked for
	// again. Joining an open raid from its row takes on its remaining HP and enters its stage with the raid fish set up
	// for the fight.
	[Fact]
	public void JoiningARaidEntersItsStageWithTheRaidFish()
	{
		LobbyTests.MainScene(0);
		SharedObject2 so = SharedObject2.GetInstance();
		so.g_FishClass = string.Empty;
		EngineLoop.RunFrame(); // the lobby's start
		Assert.True(Game.RunUntil(() => so.m_SendPacketList.Count == 0));
		Transform rows = Game.Add<UIGrid>("UI/Camera/Anchor/Window Root_Request/UIPanel (Window)/Grid").transform;
		ClickRaidFishListBtn list = Game.Add<ClickRaidFishListBtn>("UI/Camera/Anchor/Panel_mainbutton/ButtonSuperRaid");
		list.m_RaidInfoParentObj = rows.gameObject;
		list.m_RaidListFake = Game.Obj("UI/Camera/Anchor/Window Root_Request/UIPanel (Window)/Front_Fake_List");
		GameObject rewarded = Game.Obj("UI/Camera/Anchor/Window Root_Request/UIPanel (Window)/popup_RewardComp");
		rewarded.SetActive(false);
		SuperRaidRecordList record = RecordWindow();
		EngineLoop.RunFrame();

		list.SendMessage("OnClick");

		Assert.True(Game.RunUntil(() => rows.childCount == 2 && !list.m_RaidListFake.activeSelf));
		EngineLoop.RunFrame(); // the last row's start
		Transform row = rows.GetChild(0);
		Assert.Equal("King Pike", row.Find("Label_FishName").GetComponent<UILabel>().text);
		Assert.Equal("friend1", row.Find("Label_FindName").GetComponent<UILabel>().text);
		Assert.Equal(0.4f, row.Find("Fish_hp").GetComponent<UISlider>().sliderValue, 3);
		Assert.True(row.Find("Button_Join").gameObject.activeSelf);
		Assert.False(row.Find("Button_Closing").gameObject.activeSelf); // still open
		Transform finished = rows.GetChild(1);
		Assert.True(finished.Find("Button_end").gameObject.activeSelf);
		Assert.False(finished.Find("Button_Join").gameObject.activeSelf);

		finished.Find("Button_Record").SendMessage("OnClick");

		Assert.Contains("\"super_raid_seq\":\"7002\"", Game.Pending("super_raid_info"));
		Transform ranks = record.m_RankObjParent.transform, rewards = record.m_RewardObjParent.transform;
		Assert.True(Game.RunUntil(() => ranks.childCount == 2 && rewards.childCount == 2 && !record.transform.Find("Window Root_Rank/UIPanel (Window)/Left_Fake_List").gameObject.activeSelf));
		Assert.Equal("friend2", ranks.GetChild(0).Find("Label_Name").GetComponent<UILabel>().text);
		Assert.Equal("700", ranks.GetChild(0).Find("Label_DamageNum").GetComponent<UILabel>().text);
		Assert.Equal("Gold Rod", rewards.GetChild(0).Find("LabelItemName").GetComponent<UILabel>().text); // the rod before the gold
		Assert.Equal("itemicon_gold", rewards.GetChild(1).Find("ItemCoupon").GetComponent<UISprite>().spriteName);
		Assert.Equal("King Pike", record.transform.Find("Background/Label_FishName").GetComponent<UILabel>().text);
		Assert.Equal("0 : 00", record.transform.Find("Background/Progress Bar_Time/Label_TimeNum").GetComponent<UILabel>().text);
		Assert.True(record.transform.Find("Panel_Raid_Info/Sprite (superraid_icon_finish_s)").gameObject.activeSelf);
		GameObject reward = record.transform.Find("Background/Button_Reward").gameObject;
		Assert.True(reward.activeSelf);

		record.transform.Find("Panel_Raid_Info/Button_BiteView").SendMessage("OnClick");

		Assert.True(record.transform.Find("Window Root_Bite").gameObject.activeSelf);
		Assert.Contains("\"fish_id\":\"3\"", Game.Pending("super_raid_bait_list"));
		Transform baits = record.transform.Find("Window Root_Bite/Grid");
		Assert.True(Game.RunUntil(() => baits.childCount == 1));
		Assert.Equal("Shrimp", baits.GetChild(0).Find("LabelItemName").GetComponent<UILabel>().text);
		Assert.Equal("icon_bait_102", baits.GetChild(0).Find("ItemBait").GetComponent<UISprite>().spriteName);

		reward.SendMessage("OnClick");

		Assert.Contains("\"super_raid_seq\":\"7002\"", Game.Pending("super_raid_reward"));
		Assert.True(Game.RunUntil(() => rewarded.activeSelf));
		Assert.NotNull(Game.Pending("main_scene_info"));
		Assert.True(list.m_RaidListFake.activeSelf);
		Assert.True(Game.RunUntil(() => rows.childCount == 2 && !list.m_RaidListFake.activeSelf));

		rows.GetChild(0).Find("Button_Join").SendMessage("OnClick");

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

	// Job 15 in your own stage, from job 9's stage entry: a landing whose fishing_done reply raises a super raid alert
	// (super_raid_appear_yn) shows the raid alarm when fishing is readied again, and the next cast is the raid's
	// ("super_raid_casting" at the stage); its reply gives the raid fish, whose full life goes to the raid
	// ("super_raid_init"), and the alarm goes. The fish lost (the reel left alone), the life it lost is dealt
	// ("super_raid_deal", whose reply clears it); the fail screen's raid give-up invites friends to the raid
	// ("super_raid_invite") and readies fishing, with nothing of the raid left for the next cast, a plain one (the
	// deal reply's landing flag would show the next catch's result before its fishing_done reply).
	[Fact]
	public void RaidAlertInYourStageCastsTheRaidFishAndItsLossInvitesFriends()
	{
		Ingame ingame = IngameScene.Start();
		SharedObject2 so = SharedObject2.GetInstance();
		UnityEngine.Random.seed = 10;
		IngameScene.Ready(ingame);
		ingame.m_UIIngame.m_CastingBtn.SendMessage("OnPress", true);
		ingame.m_UIIngame.m_CastingBtn.SendMessage("OnPress", true);
		IngameScene.Hook(ingame);
		IngameScene.ReelIn(ingame);
		IngameScene.Answer("fishing_done", Game.ReplyFile("fishing_done").Replace("\"super_raid_appear_yn\":\"N\"", "\"super_raid_appear_yn\":\"Y\""));
		Assert.True(Game.RunUntil(() => ingame.ResultUI.activeSelf && so.m_SendPacketList.Count == 0));
		ResultInvoke keep = Game.Obj("UI Root (2D)/Camera_ui/Anchor/ResultPanel/Result_btn/Button_Aqua").AddComponent<ResultInvoke>();
		keep.trigger = ResultInvoke.Trigger.OnClickedAquariumBtn;
		keep.SendMessage("OnClick");
		IngameScene.Ready(ingame);
		Assert.True(ingame.m_RaidAlarmObj.activeSelf);

		ingame.m_UIIngame.m_CastingBtn.SendMessage("OnPress", true);
		ingame.m_UIIngame.m_CastingBtn.SendMessage("OnPress", true);

		Assert.Contains("\"stage_id\":\"1\"", Game.Pending("super_raid_casting"));
		Assert.Null(Game.Pending("casting"));
		Assert.True(Game.RunUntil(() => Game.Pending("super_raid_init") != null));
		Assert.Equal("superRaid", so.curFishType);
		Assert.Equal("3", so.curFishID);
		float life = Convert.ToSingle(XmlDatabase.GetInstance().GetFishInfo(3).m_FishLife) * 1.1f; // factor 1's bonus
		Assert.Equal(life, so.curFishMaxHP, 3);
		Assert.Contains("\"max_hp\":\"" + Convert.ToInt32(life) + "\",\"super_raid_seq\":\"7003\"", Game.Pending("super_raid_init"));
		Assert.False(ingame.m_RaidAlarmObj.activeSelf);
		IngameScene.Hook(ingame);
		Assert.True(Game.RunUntil(() => Game.Pending("super_raid_deal") != null));
		int dealt = Convert.ToInt32(life - GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength);
		Assert.Contains("\"deal\":\"" + dealt + "\",\"super_raid_seq\":\"7003\"", Game.Pending("super_raid_deal"));
		Assert.Null(Game.Pending("fishing_done"));
		Assert.True(Game.RunUntil(() => GameObject.Find("Ingame/LandingX") != null && so.m_SendPacketList.Count == 0));
		Assert.Equal(0, so.g_FriendRaidAccumulateDamage);
		GameObject giveUp = GameObject.Find("Ingame/LandingX/UI Root (2D)/Camera/Anchor/Panel/Panel/Panel_btn/Button_Raidgiveup");
		Assert.Null(GameObject.Find("Ingame/LandingX/UI Root (2D)/Camera/Anchor/Panel/Panel/Panel_btn/Button_giveup"));

		giveUp.SendMessage("OnClick");

		Assert.Contains("\"super_raid_seq\":\"7003\"", Game.Pending("super_raid_invite"));
		IngameScene.Ready(ingame);
		Assert.False(so.g_SuperRaidClickOrCasting);
		Assert.False(ingame.m_RaidAlarmObj.activeSelf);
		ingame.m_UIIngame.m_CastingBtn.SendMessage("OnPress", true);
		ingame.m_UIIngame.m_CastingBtn.SendMessage("OnPress", true);
		Assert.NotNull(Game.Pending("casting"));
		Assert.True(Game.RunUntil(() => so.m_SendPacketList.Count == 0));
		Assert.Equal("fish", so.curFishType);
	}

	/// <summary>
	/// What the lobby holds for a raid's record, closed: "Window Root_Fish" (SuperRaidRecordList) with its bars, labels
	/// and reward button, the rank and reward grids, the fish's panel with its bait button (ClickRaidBait) and the bait window.
	/// </summary>
	static SuperRaidRecordList RecordWindow()
	{
		const string w = "UI/Camera/Anchor/Window Root_Fish/";
		SuperRaidRecordList record = Game.Add<SuperRaidRecordList>(w.TrimEnd('/'));
		record.m_RankObjParent = Game.Add<UIGrid>(w + "Window Root_Rank/UIPanel (Window)/Grid_Rank").gameObject;
		record.m_RewardObjParent = Game.Add<UIGrid>(w + "Window Root_Rank/UIPanel (Window)/Grid_Reward").gameObject;
		foreach (string fake in new[] { "Left_Fake_List", "Right_Fake_List" })
			Game.Obj(w + "Window Root_Rank/UIPanel (Window)/" + fake);
		foreach (string bar in new[] { "Progress Bar_Fish", "Progress Bar_Time" })
			Game.Add<UISlider>(w + "Background/" + bar);
		foreach (string label in new[] { "Background/Progress Bar_Fish/Label_Max", "Background/Progress Bar_Fish/Label_Now",
			"Background/Progress Bar_Time/Label_TimeNum", "Background/Label_FishName", "Panel_Raid_Info/Panel_First_person/Label_First_person",
			"Panel_Raid_Info/Panel_Use_Gbait/Label_Use_Gbait", "Panel_Raid_Info/Label_FishHeight" })
			Game.Label(w + label);
		Game.Add<UISprite>(w + "Panel_Raid_Info/Sprite (grade_s)");
		Game.Obj(w + "Panel_Raid_Info/Sprite (superraid_icon_finish_s)");
		Game.Obj(w + "Panel_Raid_Info/SuperRaid_Dummy");
		Game.Add<ClickReward>(w + "Background/Button_Reward");
		Game.Add<ClickRaidBait>(w + "Panel_Raid_Info/Button_BiteView").m_BaitListParent = Game.Add<UIGrid>(w + "Window Root_Bite/Grid").gameObject;
		Game.Obj(w + "Window Root_Bite").SetActive(false);
		record.gameObject.SetActive(false);
		return record;
	}

	// Job 16: stage raid (boss) fish. The stage's raid item lists what its raid fish gives ("raid_reward_list", a
	// Raid_Item row each, the best first); landing a raid fish reports the boss through fishing_done with its
	// remaining life, not a plain landing, and deals no super raid damage. (The raid branch of casting_ok is FightTests'.)
	[Fact]
	public void LandingARaidFishReportsTheBoss()
	{
		StageTests.Scene();
		Transform rewards = Game.Add<UIGrid>("UI Root (2DStageSelect)/Camera/Anchor_Raid/Raid_Item_List/UIPanel (Clipped View)/UIGrid").transform;
		GameObject item = Game.Obj("UI Root (2DStageSelect)/Camera/Anchor - Center/Window Root1/Panel/UIPanel (Clipped View)1/UIGrid/Stage_Item1/Raid_Item");
		item.AddComponent<MapStageInfo>().RaidID = "3"; // as region_info_ok leaves it
		item.AddComponent<StageGetableItem>().ListGrid = Game.Obj("UI Root (2DStageSelect)/Camera/Anchor_Raid/Raid_Item_List");

		item.SendMessage("OnClick");

		Assert.Contains("\"fish_id\":\"3\"", Game.Pending("raid_reward_list"));
		Assert.True(Game.RunUntil(() => rewards.childCount == 2));
		Assert.Equal("itemicon_gold", rewards.Find("0/ItemCoupon").GetComponent<UISprite>().spriteName);
		Assert.Equal("3", rewards.Find("0/LabelNowLv").GetComponent<UILabel>().text);
		Assert.Equal("itemicon_cash", rewards.Find("1/ItemCoupon").GetComponent<UISprite>().spriteName);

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

	// A fish retried from the fail screen while a super raid alert is up (Ingame.FightingSuccess, FightingFail): its
	// landing or loss is reported ("fishing_done") and clears the alert, and it deals no raid damage.
	[Theory]
	[InlineData(true, "Y")]
	[InlineData(false, "N")]
	public void FishRetriedDuringARaidAlertIsReportedAndClearsTheAlert(bool landed, string success)
	{
		Ingame ingame = Landing();
		SharedObject2 so = SharedObject2.GetInstance();
		so.curFishType = "fish";
		so.curFishSeq = "89";
		so.g_RaidAlarmFlage = true; // the alert a fishing_done reply raised
		so.g_RaidGoBtn = false;
		so.g_RetryBtnClick = true; // the fail screen's retry button

		if (landed) ingame.FightingSuccess(); else ingame.FightingFail();

		Assert.Contains("\"fishing_seq\":\"89\"", Game.Pending("fishing_done"));
		Assert.Contains("\"success_yn\":\"" + success + "\"", Game.Pending("fishing_done"));
		Assert.False(so.g_RaidAlarmFlage);
		Assert.False(so.g_RetryBtnClick);
		Assert.Null(Game.Pending("super_raid_deal"));
		Landed();
	}

	/// <summary>The game scene at the end of a fight, as far as the landing (Ingame.FightingSuccess) looks: FightTests' fight rules' scene.</summary>
	static Ingame Landing()
	{
		FightTests.Reel();
		GameDataObject.GetInstance().m_MyStage = cStage.GetInstance();
		return GameObject.Find("Ingame").GetComponent<Ingame>();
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
