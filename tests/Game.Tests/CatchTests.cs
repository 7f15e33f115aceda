using UnityEngine;
using Xunit;

/// <summary>What the fishing screens hold for the catch and raid tests, made as a scene would hold them.</summary>
static class CatchScene
{
	/// <summary>Game.Scene() with the scene change's objects and the loop sounds' sources (the sounds are art that is not here).</summary>
	public static GameObject Scene()
	{
		GameObject sm = Game.Scene();
		Game.SceneChange();
		Game.Sounds();
		EngineLoop.RunFrame();
		return sm;
	}
}

public class CatchTests
{
	// Job 14: bite alert ("nibble") fishing. The Bite button casts at the stage the alert names; the fish it hooks
	// is taken on in the game scene, whose start sets the stage up and, after the loading screen, starts the fight.
	[Fact]
	public void BiteButtonCastsAtTheAlertStageAndEntersTheGameScene()
	{
		CatchScene.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.g_NibbleStageID = "2";
		so.g_NibbleRegionID = "1";

		Game.Obj("UI/Camera/Anchor/Panel_AutoBite/popup_YN/Button_Yes").AddComponent<GoNibbleFising>().SendMessage("OnClick");

		Assert.Contains("\"casting_type\":\"3\"", Game.Pending("casting"));
		Assert.Contains("\"stage_id\":\"2\"", Game.Pending("casting"));
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Contains("Scene_Ingame_Android")));
		Assert.Equal("1", so.curFishID);
		Assert.True(so.g_IsNibbleFising);
		Assert.Empty(NetworkManager.GetInstance().m_PacketList); // the reply was handled to its end

		// The game scene (Ingame.OnLevelWasLoaded sets the stage up): once the loading screen is over the bite's fish is
		// resumed, 3-2-1, then the fight.
		Ingame ingame = FightTests.Casting();
		FightTests.FightScene(ingame);
		so.g_IsNibbleFising = true; // which the fight scene's helper clears for the other tests
		so.g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>(); // as an earlier stage entry left it
		Game.Obj("top_UI Root (2D)/Camera/Anchor/Panel_Questbtn");
		GameObject.Find("Effect").GetComponent<Effect>().breaker.AddComponent<Animation>();
		Game.Add<Light>("Point light");
		foreach (string camera in new[] { "FightingCamera", "Camera_move", "Castingpoint/CastingCamera" }) Game.Add<Camera>(camera);
		foreach (string popup in new[] { "Panel_popup_GBshop", "Panel_popup_Bshop" }) Game.Child(ingame.m_IngamePopup, popup);
		foreach (string count in new[] { "_3", "_2", "_1" }) Game.Child(ingame._321, count);
		ingame.fishtabbox.AddComponent<LandingFishRotate>();
		ingame.m_Catch_Bar.SetActive(false);
		ingame.m_MainCamera = GameObject.Find("Main Camera");
		ingame.m_MainCamera.AddComponent<Camera>();
		ingame.m_MainCamera.AddComponent<CameraRotate>();
		ingame.m_MainCamera.animation.AddClip(new AnimationClip(), "camera_opening");
		ingame.SendMessage("OnLevelWasLoaded", 0);

		Assert.True(Game.RunUntil(() => cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Fighting));
		Assert.True(ingame.m_FightingCamera.activeSelf && so.bFight); // the fight's start ran to its end
		Assert.Equal(GameDataObject.GetInstance().m_MyStage, cStage.GetInstance());
		Assert.False(so.g_IsNibbleFising);
		so.AutoNeedle = so.AutoNeedleFighting = so.bFight = false; // no bite alert or fight for the tests after
		cStage.GetInstance().ResetState();
	}

	// Job 11: resolve the catch, keeping the fish. The result screen's aquarium button sends the landed fish to the
	// aquarium; the reply marks the aquarium badge, readies fishing again and reports the daily quest it completes.
	[Fact]
	public void AquariumButtonKeepsTheFishAndReportsTheQuest()
	{
		CatchScene.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.m_IsTutorial = false;
		so.curFishSeq = "5001";
		QuestInfos.EnableQuestlist.Clear();
		QuestInfos.EnableSubQuestlist.Clear();
		QuestInfos.EnableSubQuestlist.Add(new SubQuestInfo { quest_id = "101", comp_type = "14", comp_cond = "NULL", success = "N", region_stage = "1_1" });
		ResultInvoke button = Game.Obj("Ingame_UI/Result/Button_Aqua").AddComponent<ResultInvoke>();
		button.trigger = ResultInvoke.Trigger.OnClickedAquariumBtn;

		button.SendMessage("OnClick");

		Assert.Contains("\"fishing_seq\":\"5001\"", Game.Pending("add_to_aquarium"));
		Assert.True(Game.RunUntil(() => so.g_AddAqua));
		Assert.True(GameObject.Find("SceneManager").GetComponent<CheckFishingState>().CheckFishingStageByStateValue(FishingStateValue.FISHING_READY));
		Assert.Contains("\"quest_seq\":\"101\"", Game.Pending("quest_exec"));
		QuestInfos.EnableSubQuestlist.Clear();
	}

	// The sell reply after a full aquarium: selling a fish in the aquarium makes room, so the fish that did not fit
	// goes in and the aquarium is listed again; elsewhere the failed fish is forgotten.
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void SellReplyMovesTheFishThatDidNotFitOnlyWhenSoldInTheAquarium(bool soldInAquarium)
	{
		CatchScene.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.m_IsTutorial = false;
		so.status_SellFish = eSellFish.Aqua;
		so.AddToAquaFail = true;
		so.AddToAquaFailFish = "5001";
		so.AuariumInSell = soldInAquarium;
		so.m_SellCost = "20";
		GameObject full = Game.Obj("Aquarium_Popup/Camera/Anchor/Panel/Panel_aquafull_sellfish");
		full.SetActive(false);
		Game.Obj("UI Root (2D)/Camera/fish_info");
		foreach (string digit in new[] { "1", "10", "100", "1000", "10000" })
			Game.Obj("Gold_effect/Camera/Anchor/Gold_effect/Gold_Value/Gold_" + digit).AddComponent<UISprite>();

		Game.Reply("{\"category\":\"Fnd\",\"res_id\":\"sell_fish_ok\"}");

		Assert.Equal(soldInAquarium, Game.Pending("add_to_aquarium") != null && Game.Pending("add_to_aquarium").Contains("\"fishing_seq\":\"5001\""));
		Assert.Equal(soldInAquarium, Game.Pending("aquarium_fish_list") != null);
		Assert.Equal(soldInAquarium, full.activeSelf);
		Assert.Equal(soldInAquarium, so.AddToAquaFail);
		Assert.Equal(string.Empty, so.AddToAquaFailFish);
		Assert.NotNull(Game.Pending("aquarium_list"));
		Assert.Equal(1, so.AquaStart);
	}

	// A failed nibble cast: a worn-out rod asks for the cost of repairing everything worn; a full inventory says
	// which one is full, asks for it and readies fishing again.
	[Fact]
	public void FailedNibbleCastAsksForRepairCostOrTheFullInventory()
	{
		CatchScene.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.IsAutoCasting = false;
		so.g_IsNibbleFising = true;

		Game.Reply("{\"category\":\"Fnd\",\"res_id\":\"casting_fail\",\"code\":\"need_repair_field1\",\"field1\":\"1\",\"message\":\"\"}");

		Assert.NotNull(Game.Pending("myitem_repair_all_equpied_cost"));
		Assert.True(so.g_IsNibbleFising);
		NetworkManager.GetInstance().m_SocketList.Clear(); // the repair cost's reply is the repair job's
		NetworkManager.GetInstance().m_PacketList.Clear();

		GameObject popup = Game.Obj("Popup_Inven_Full_Global/Camera");
		popup.SetActive(false);
		UILabel ctg = Game.Label("Popup_Inven_Full_Global/Camera/Anchor/popup_a-2/text_ctg");
		Game.Label("Popup_Inven_Full_Global/Camera/Anchor/popup_a-2/text");
		Game.Reply("{\"category\":\"Fnd\",\"res_id\":\"casting_fail\",\"code\":\"not_enough_inventory_field1\",\"field1\":\"1\",\"message\":\"\"}");

		Assert.True(popup.activeSelf);
		Assert.Equal(CConvertKorean.KoreaHashTable["20"].ToString(), ctg.text);
		Assert.False(so.g_IsNibbleFising);
		Assert.True(GameObject.Find("SceneManager").GetComponent<CheckFishingState>().CheckFishingStageByStateValue(FishingStateValue.FISHING_READY));
		Assert.Contains("\"ctg\":\"1\"", Game.Pending("inventory_info"));
	}

	// Job 13: in-game repair. The repair-all button asks what repairing the worn equipment costs and shows it in the
	// game's popup; its buy button repairs everything worn, the game says so, closes the equipment panel and asks for
	// the gold, equipment and stats again.
	[Fact]
	public void RepairAllShowsTheCostAndRepairsTheWornEquipment()
	{
		CatchScene.Scene();
		SharedObject2.GetInstance().g_RepairInGame = false;
		Ingame ingame = Game.Obj("Ingame").AddComponent<Ingame>();
		ingame.enabled = false;
		ingame.RepairPopup = Game.Obj("Ingame/RepairPopup");
		ingame.RepairPopup.SetActive(false);
		GameObject equipment = Game.Obj("UI Root (2D)/Camera_ui/Anchor/PanelpopupEq");
		GameObject repair = Game.Obj("Ingame_Popup/Camera/Anchor/Panel/Ingame_AllRepair");
		repair.SetActive(false);
		UILabel question = Game.Label("Ingame_Popup/Camera/Anchor/Panel/Ingame_AllRepair/LabelQuestion");
		UILabel gold = Game.Label("Ingame_Popup/Camera/Anchor/Panel/Ingame_AllRepair/ButtonBuy/LabelNeedGold");

		Game.Obj("Ingame_UI/Button_Repair").AddComponent<ClickAllRepair>().SendMessage("OnClick");

		Assert.True(Game.RunUntil(() => repair.activeSelf));
		Assert.Equal("120", gold.text);
		Assert.Equal(CConvertKorean.KoreaHashTable["106"].ToString(), question.text);

		repair.transform.Find("ButtonBuy").gameObject.AddComponent<ClickAllRepairGo>().SendMessage("OnClick");

		Assert.Contains("\"issue_seq\":\"equiped\"", Game.Pending("myitem_repair"));
		Assert.True(Game.RunUntil(() => ingame.RepairPopup.activeSelf));
		Assert.False(equipment.activeSelf);
		Assert.NotNull(Game.Pending("stat_info"));
		Assert.NotNull(Game.Pending("equip_info"));
	}

	// Job 14: giving up the bite alert. The lobby shows the Bite button when main_scene_info names the alert's stage;
	// giving it up tells the server, and its reply hides the Bite button and shows the auto-bite switch off.
	[Fact]
	public void BiteAlertGiveUpClearsTheAlert()
	{
		LobbyTests.MainScene(0);
		EngineLoop.RunFrame(); // the lobby's start
		Assert.True(Game.RunUntil(() => SharedObject2.GetInstance().m_SendPacketList.Count == 0));
		GameObject bite = Game.Obj("UI/Camera/Anchor/Panel_AutoBite/Button_Bite"), off = Game.Obj("UI/Camera/Anchor/Panel_AutoBite/Button_OFF");
		Game.Reply("{\"category\":\"Fnd\",\"res_id\":\"main_scene_info_ok\",\"unread_mail\":\"0\",\"res_friend\":\"0\","
			+ "\"curr_quest\":\"1\",\"wait_collection_reward\":\"0\",\"aquarium_full\":\"N\",\"aquarium_gold_full\":\"N\",\"super_raid_yn\":\"N\","
			+ "\"auto_nibble_on_yn\":\"Y\",\"auto_nibble_info\":{\"region_id\":\"1\",\"stage_id\":\"2\"},\"daily_attend\":\"N\"}");
		Assert.True(bite.activeSelf);
		Assert.False(off.activeSelf);

		Game.Obj("UI/Camera/Anchor/Panel_AutoBite/popup_YN/Button_No").AddComponent<ClickNibbleGiveUp>().SendMessage("OnClick");

		Assert.NotNull(Game.Pending("giveup_nibble"));
		Assert.True(Game.RunUntil(() => off.activeSelf));
		Assert.False(bite.activeSelf);
	}
}
