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
	// Job 14: bite alert ("nibble") fishing, from a fresh lobby (no stage entered yet): main_scene_info_ok names the
	// alert's region and stage and shows the Bite button; its Yes casts at that stage; the fish it hooks is taken on
	// in the game scene, which opens on the alert's stage (OnLevelWasLoaded sets it up) and, after the loading
	// screen, resumes the fish: 3-2-1, then the fight, whose start replies are all handled (the scene's first
	// main_scene_info after a login among them), and the fish is reeled in.
	[Fact]
	public void BiteButtonCastsAtTheAlertStageAndTheGameSceneFightsItThere()
	{
		LobbyTests.MainScene(13);
		Game.SceneChange();
		GameDataObject.GetInstance().m_iMapID = -1; // as the program starts: no stage entered
		SharedObject2 so = SharedObject2.GetInstance();
		so.g_CheckFishingState = null; // as a login leaves it
		EngineLoop.RunFrame(); // MainMenu.Start sends the lobby's requests
		Assert.True(Game.RunUntil(() => so.m_SendPacketList.Count == 0));
		Game.Reply("{\"category\":\"Fnd\",\"res_id\":\"main_scene_info_ok\",\"unread_mail\":\"0\",\"res_friend\":\"0\","
			+ "\"curr_quest\":\"1\",\"wait_collection_reward\":\"0\",\"aquarium_full\":\"N\",\"aquarium_gold_full\":\"N\","
			+ "\"super_raid_yn\":\"N\",\"auto_nibble_on_yn\":\"Y\",\"auto_nibble_info\":{\"region_id\":\"1\",\"stage_id\":\"2\"},\"daily_attend\":\"N\"}");
		Assert.True(Game.Obj("UI/Camera/Anchor/Panel_AutoBite/Button_Bite").activeSelf);

		Game.Obj("UI/Camera/Anchor/Panel_AutoBite/popup_YN/Button_Yes").AddComponent<GoNibbleFising>().SendMessage("OnClick");

		Assert.Contains("\"casting_type\":\"3\"", Game.Pending("casting"));
		Assert.Contains("\"stage_id\":\"2\"", Game.Pending("casting"));
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Contains("Scene_Ingame_Android")));
		Assert.Equal("1", so.curFishID);
		Assert.True(so.g_IsNibbleFising);

		Ingame ingame = IngameScene.Build();
		ingame.SendMessage("OnLevelWasLoaded", EngineLoop.LoadedLevels.Count - 1);

		Assert.True(Game.RunUntil(() => cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Fighting && so.bFight));
		Assert.Equal(1, GameDataObject.GetInstance().m_iMapID);
		Assert.Equal(2, GameDataObject.GetInstance().m_iSelectedStage);
		Assert.Equal(GameDataObject.GetInstance().m_MyStage, cStage.GetInstance());
		Assert.True(ingame.m_FightingCamera.activeSelf);
		Assert.False(so.g_IsNibbleFising);
		Assert.True(Game.RunUntil(() => so.m_SendPacketList.Count == 0 && NetworkManager.GetInstance().m_PacketList.Count == 0)); // the start's replies
		Assert.Equal(eIngameState.eIngameState_Fighting, cStage.GetInstance().m_eGameState);
		IngameScene.ReelIn(ingame);
		Assert.True(Game.RunUntil(() => ingame.ResultUI.activeSelf));
		so.AutoNeedle = false; // no bite alert for the tests after
	}

	// Job 11: resolve the catch in the game scene (job 9's stage entry, then a fish reeled in, job 10). The result's
	// release button releases it ("exec_grow_costume"): the reply's costume growth rows fill the release screen (the
	// sell price as growth points, the cap's, shirt's and pants' rows), whose done button readies fishing again. The
	// next fish's aquarium button keeps it ("add_to_aquarium"); the reply readies fishing with the aquarium badge on.
	// A catch that earns event points shows them on the event tank button, which keeps it in the event tank
	// ("add_to_event_aqua"); the reply readies fishing with the tank's points and rank on its badge. A treasure (its
	// casting reply's type) is landed as a fish; its result offers only the take button, which opens it
	// ("open_treasure"), and the gold it held shows in the gold popup.
	[Fact]
	public void ReleaseButtonGrowsTheCostumesAndAquariumButtonKeepsTheNextFish()
	{
		Ingame ingame = IngameScene.Start();
		SharedObject2 so = SharedObject2.GetInstance();
		IngameScene.Land(ingame);
		ClickFishReleaseBtn release = GameObject.Find("Ingame").transform.Find("Release").GetComponent<ClickFishReleaseBtn>();

		ingame.ResultUI.GetComponent<IngameResult>().m_FishReleaseBtn.SendMessage("OnClick");

		Assert.Contains("\"fishing_seq\":\"77\"", Game.Pending("exec_grow_costume"));
		Assert.True(Game.RunUntil(() => release.gameObject.activeSelf && so.m_SendPacketList.Count == 0));
		Assert.Equal(new[] { "5", "6", "7" }, release.m_GrowCostumeDataList.ConvertAll(g => g.m_Parts));
		Assert.Equal("20", release.m_GrowPointObj.GetComponent<UILabel>().text);
		Assert.Equal("icon_cos_301", release.m_GrowHairObj.transform.Find("ItemHair").GetComponent<UISprite>().spriteName);
		Assert.True(release.m_GrowPantsObj.activeSelf);
		Assert.False(release.m_GrowAccObj.activeSelf);
		Assert.Equal(eIngameState.eIngameState_LandingR, cStage.GetInstance().m_eGameState);
		release.transform.Find("UI Root (2D)/Camera/Anchor/Button_done").SendMessage("OnClick");
		Assert.False(release.gameObject.activeSelf);

		IngameScene.Land(ingame);
		ResultInvoke keep = Game.Obj("UI Root (2D)/Camera_ui/Anchor/ResultPanel/Result_btn/Button_Aqua").AddComponent<ResultInvoke>();
		keep.trigger = ResultInvoke.Trigger.OnClickedAquariumBtn;

		keep.SendMessage("OnClick");

		Assert.Contains("\"fishing_seq\":\"77\"", Game.Pending("add_to_aquarium"));
		IngameScene.Ready(ingame);
		Assert.False(ingame.ResultUI.activeSelf);
		Assert.True(Game.Obj("top_UI Root (2D)/Camera/Anchor/Panel_userdata/Aqua_Default_Btn").activeSelf);
		Assert.Equal(eIngameState.eIngameState_Ready, cStage.GetInstance().m_eGameState);

		IngameScene.Land(ingame, fishingDone: Game.ReplyFile("fishing_done").Replace("\"event_aqua_pt\":\"0\"", "\"event_aqua_pt\":\"10\""));
		Assert.True(ingame.eventBtn.activeSelf);
		Assert.Equal("10", ingame.eventBtn.transform.Find("Label_num").GetComponent<UILabel>().text);

		ingame.eventBtn.SendMessage("OnClick");

		Assert.Contains("\"fishing_seq\":\"77\"", Game.Pending("add_to_event_aqua"));
		IngameScene.Ready(ingame);
		GameObject eventTank = GameObject.Find("top_UI Root (2D)/Camera/Anchor/Panel_userdata/Aqua_Event_Btn");
		Assert.NotNull(eventTank);
		Assert.Equal("120", eventTank.transform.Find("Label_PointNum").GetComponent<UILabel>().text);
		Assert.Equal("1", eventTank.transform.Find("Label_RankNum").GetComponent<UILabel>().text);

		IngameScene.Land(ingame, casting: Game.ReplyFile("casting").Replace("\"fish_type\":\"fish\"", "\"fish_type\":\"treasure\""));
		GameObject take = GameObject.Find("UI Root (2D)/Camera_ui/Anchor/ResultPanel/Result_btn/Button_Item Take");
		Assert.NotNull(take);
		Assert.False(Game.Obj("UI Root (2D)/Camera_ui/Anchor/ResultPanel/Result_btn/Button_sell").activeSelf);

		take.SendMessage("OnClick");

		Assert.Contains("\"fishing_seq\":\"77\"", Game.Pending("open_treasure"));
		Assert.True(Game.RunUntil(() => GameObject.Find("Popup_GoldCash/Camera") != null));
		Assert.Equal("100", GameObject.Find("SceneManager").GetComponent<NewItemPenalData>().m_NewGoldCashNamePenal.GetComponent<UILabel>().text);
		Assert.Equal("itemicon_gold", GameObject.Find("Popup_GoldCash/Camera/Anchor/popup_Enchant_success/Panel_Item/ItemGoldCash").GetComponent<UISprite>().spriteName);
		so.g_QuestComPupUp = false; // a result's quest popup holds back the next fish popup, not the tests' after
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

	// The sell reply shows the price in the gold effect, one digit sprite a place from its highest digit down.
	[Theory]
	[InlineData("1234")]
	[InlineData("20")]
	public void SellReplyShowsThePriceDigitByDigit(string price)
	{
		CatchScene.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.m_IsTutorial = false;
		so.status_SellFish = eSellFish.Aqua;
		so.AddToAquaFail = false;
		so.m_SellCost = price;
		Game.Obj("UI Root (2D)/Camera/fish_info");
		UISprite[] digits = new UISprite[5];
		string[] places = { "10000", "1000", "100", "10", "1" };
		for (int i = 0; i < 5; i++)
			digits[i] = Game.Add<UISprite>("Gold_effect/Camera/Anchor/Gold_effect/Gold_Value/Gold_" + places[i]);

		Game.Reply("{\"category\":\"Fnd\",\"res_id\":\"sell_fish_ok\"}");

		string shown = "";
		foreach (UISprite digit in digits)
			if (digit.gameObject.activeSelf) shown += digit.spriteName.Replace("font_level_", "");
		Assert.Equal(price, shown);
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

	// Job 13: in-game repair, in the game scene ready for a cast (job 9's stage entry). The repair-all button asks what repairing the worn equipment costs and shows it in the
	// game's popup; its buy button repairs everything worn, the game says so, closes the equipment panel and asks for
	// the gold, equipment and stats again.
	[Fact]
	public void RepairAllShowsTheCostAndRepairsTheWornEquipment()
	{
		Ingame ingame = IngameScene.Start();
		IngameScene.Ready(ingame);
		SharedObject2.GetInstance().g_RepairInGame = false;
		GameObject equipment = GameObject.Find("UI Root (2D)/Camera_ui/Anchor/PanelpopupEq");
		GameObject repair = GameObject.Find("Ingame_Popup/Camera/Anchor/Panel").transform.Find("Ingame_AllRepair").gameObject;

		GameObject.Find("UI Root (2D)/Camera_ui/Anchor/PanelItem/Button_allrepair").SendMessage("OnClick");

		Assert.True(Game.RunUntil(() => repair.activeSelf));
		Assert.Equal("120", repair.transform.Find("ButtonBuy/LabelNeedGold").GetComponent<UILabel>().text);
		Assert.Equal(CConvertKorean.KoreaHashTable["106"].ToString(), repair.transform.Find("LabelQuestion").GetComponent<UILabel>().text);

		repair.transform.Find("ButtonBuy").SendMessage("OnClick");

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
