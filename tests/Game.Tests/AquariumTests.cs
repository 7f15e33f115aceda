using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Scene objects the aquarium and social screens look up by name, made as a scene would hold them.</summary>
static class ScreenObjects
{
	/// <summary>The game scene with what the replies here pass through.</summary>
	public static GameObject Scene()
	{
		held.Clear();
		GameObject sm = Game.Scene();
		Game.Sounds();
		Game.Obj("WaitLoading/Camera");
		return sm;
	}

	/// <summary>A scrolled list: the draggable panel at path and its grid "Grid".</summary>
	public static GameObject ScrolledGrid(string path)
	{
		Game.Add<UIPanel>(path);
		Game.Add<UIDraggablePanel>(path);
		return Game.Add<UIGrid>(path + "/Grid").gameObject;
	}

	/// <summary>
	/// What every tank screen holds: the fish's swim paths "PathCamera/path1-3" and their starts, "AquaManager"'s fish
	/// grid, the tank's top labels and backs, the loading ring's backs in "fish_list", and "FishCrowd".
	/// </summary>
	public static void Tanks()
	{
		for (int i = 1; i <= 3; i++) { Game.Add<iTweenPath>("PathCamera/path" + i).nodes.Add(Vector3.zero); Game.Obj("PathCamera/Start_" + i); }
		Game.Add<UIGrid>("AquaManager/FishGrid");
		foreach (string label in new[] { "Label_Now_Fish", "Label_Max_Fish", "Label_Aqua_Title", "Label_rep_Aqua" })
			Game.Label("AquaManager/normalAquaFishTop/" + label);
		foreach (string back in new[] { "Aqua1", "Aqua2", "Aqua3", "AquaEvent" })
		{
			Game.Obj("AquaManager/AquaUICamera/" + back);
			Game.Obj("fish_list/Camera/Anchor - Center/" + back);
		}
		Game.Obj("FishCrowd");
	}

	/// <summary>Runs frames until the tank's fish models are in and the screen has taken down its loading ring.</summary>
	public static void FishLoaded()
	{
		Assert.True(Game.RunUntil(() => !SharedObject2.GetInstance().g_IsAquarium && !SharedObject2.GetInstance().AquaFishTotalLoading, 2));
	}

	static readonly List<string> held = new List<string>();

	/// <summary>
	/// Runs frames until the game server stand-in's reply to reqId is dispatched, holding back the replies to the
	/// other requests meanwhile (their order over the sockets is not fixed); they go on after it. A reply given is
	/// dispatched instead.
	/// </summary>
	public static void Reply(string reqId, string reply = null)
	{
		Assert.True(Game.Pending(reqId) != null, reqId + " was not sent");
		System.Predicate<string> answer = p => p.Contains("\"res_id\":\"" + reqId + "_ok\"") || p.Contains("\"res_id\":\"" + reqId + "_fail\"");
		List<string> packets = NetworkManager.GetInstance().m_PacketList;
		if (reply != null)
		{
			NetworkManager.GetInstance().m_SocketList.Clear();
			packets.Clear();
			held.Clear();
			packets.Add(reply);
		}
		packets.AddRange(held.FindAll(answer));
		held.RemoveAll(answer);
		Assert.True(Game.RunUntil(() =>
		{
			if (Game.Pending(reqId) == null) return true; // once answered, the others go on as they come
			held.AddRange(packets.FindAll(p => !answer(p)));
			packets.RemoveAll(p => !answer(p));
			return false;
		}), reqId + " was not answered");
		packets.AddRange(held); // the replies held meanwhile go on as they came, unless another Reply asks first
		held.Clear();
	}
}

public class AquariumTests
{
	/// <summary>The aquarium screen's objects: "AquaManager" and the UI roots its Start switches.</summary>
	public static AquariumManager AquaScene()
	{
		ScreenObjects.Scene();
		Game.Add<UserData>("UserData"); // the basic_info replies look it up
		Game.Label("AquaManager/fishlistupperbtn/Label_Aqua_Title");
		Game.Label("AquaManager/fishlistupperbtn/Label_rep_Aqua");
		Game.Obj("UI Root (2D)/Camera");
		Game.Obj("UI Root (Event)/Camera");
		ScreenObjects.Tanks();
		AquariumManager am = Game.Obj("AquaManager").AddComponent<AquariumManager>();
		am.fishlistupperbtn = Game.Obj("AquaManager/fishlistupperbtn");
		am.AquaBuyPopup = Game.Obj("Aquarium_Popup/Camera/Anchor/Panel/BuyPopup");
		am.m_FishCrowd = GameObject.Find("FishCrowd");
		return Game.Fill(am);
	}

	/// <summary>AquaScene() opening on the own tanks: their list, the tank shop's list and the harvest panel.</summary>
	static AquariumManager OwnTanks()
	{
		AquariumManager am = AquaScene();
		am.AquariumGrid = ScreenObjects.ScrolledGrid("AquaManager/AquaList");
		am.AquaShopGrid = ScreenObjects.ScrolledGrid("AquaManager/AquaShopPopup/AquaShop");
		Game.Add<AquaBackTable>("AquaTables");
		Game.Add<AquariumObj>("AquariumObj").Obj1 = Game.Obj("havest");
		foreach (string label in new[] { "Label_Currgold", "Label_Maxgold", "Label_hourgoldnum" }) Game.Label("havest/" + label);
		foreach (string part in new[] { "Touch_Gold_Take", "Panel_havest_ener" }) Game.Obj("havest/" + part);
		Game.Label("UI Root (2D)/Camera/Fish_Supply_Value/Label_hourgoldnum");
		Game.Obj("AquariumList/Camera/Anchor/popup/Anchor - Center/Window Root");
		SharedObject2.GetInstance().IsMissionAqua = false;
		return am;
	}

	// Job 27: own aquarium - the screen lists the tanks (rows from the prefab, the base tank selected and its fish
	// asked for); choosing another tank shows its fish and the harvest button gathers that tank's gold. A fish row
	// opens the fish's info; the fish moves to another tank or is sold, and leaves the list. A tank row is selected,
	// made the base tank and sold. The shop's buy button shows a tank's price and the popup's confirm buys it.
	[Fact]
	public void HarvestGathersTheSelectedTanksGoldMovesAndSellsAFishAndSellsATank()
	{
		AquariumManager am = OwnTanks();
		EngineLoop.RunFrame();
		Assert.Equal(AquaKind.NormalAqua, SharedObject2.GetInstance().currAquaKind);

		ScreenObjects.Reply("aquarium_list");
		Assert.Equal("40", am.AquariumGrid.transform.Find("12/Gold_Now").GetComponent<UILabel>().text);
		Assert.False(am.AquariumGrid.transform.Find("12/Sprite (icon_goldmax)").gameObject.activeSelf); // 40 of 200
		Assert.Contains("\"aquarium_seq\":\"11\"", Game.Pending("aquarium_fish_list").Replace(" ", "")); // the base tank's fish

		am.AquariumGrid.transform.Find("12/Button").SendMessage("OnClick");
		Assert.Equal("12", SharedObject2.GetInstance().selectAquaSeq);
		ScreenObjects.Reply("aquarium_fish_list");
		Assert.Equal("35", am.FishGrid.transform.Find("Bass/Label_cmnum").GetComponent<UILabel>().text);

		Game.Add<ControlAquaGoldEffect>("Gold_effect_Aqua");
		Game.Obj("Gold_effect_Aqua/Camera").SetActive(false);
		SharedObject2.GetInstance().g_AquaHavist = false;
		Game.Add<ClickNoFullHavest>("havest/Button").SendMessage("OnClick");
		Assert.Contains("\"aquarium_seq\":\"12\"", Game.Pending("aquarium_gather_gold").Replace(" ", ""));
		ScreenObjects.Reply("aquarium_gather_gold");
		Assert.True(SharedObject2.GetInstance().g_AquaHavist);
		Assert.True(Game.Obj("Gold_effect_Aqua/Camera").activeSelf);

		ScreenObjects.FishLoaded();

		// A fish row (AquaFishInfo): the fish's info and model; the fish sold from its info leaves the list.
		Game.Fill(Game.Add<PopupBasic>("Popup_Basic"), typeof(UILabel));
		Game.Obj("Popup_Basic/Camera/Anchor/popup_a-1");
		Fish_info info = Game.Add<Fish_info>("Fish_info");
		am.FishInfo = info.fishinfo = Game.Obj("UI Root (2D)/Camera/fish_info");
		info.FishPanel = Game.Obj("Fish_info/FishPanel");
		info.fishinfo.SetActive(false);
		foreach (string digit in new[] { "1", "10", "100", "1000", "10000" })
			Game.Add<UISprite>("Gold_effect/Camera/Anchor/Gold_effect/Gold_Value/Gold_" + digit);
		am.FishGrid.transform.Find("Carp").SendMessage("OnClick");
		Assert.True(info.fishinfo.activeSelf);
		Assert.True(Game.RunUntil(() => !SharedObject2.GetInstance().AquaFishSelect));
		Assert.Equal(1, info.FishPanel.transform.childCount); // the fish's model
		Game.Obj("UI Root (2D)/Camera/fish_info/Button_sell").AddComponent<ClickFishAquaSell>().SendMessage("OnClick");
		Assert.Contains("\"fishing_seq\":\"702\"", Game.Pending("sell_fish").Replace(" ", ""));
		ScreenObjects.Reply("sell_fish");
		Assert.False(info.fishinfo.activeSelf);
		ScreenObjects.Reply("aquarium_list");
		Assert.Null(am.FishGrid.transform.Find("Carp"));

		// Another fish moves: the move popup's tank takes it, and it leaves the list.
		am.FishGrid.transform.Find("Bass").SendMessage("OnClick");
		Assert.True(Game.RunUntil(() => !SharedObject2.GetInstance().AquaFishSelect));
		Game.Add<UIGrid>("AquaManager/MoveAquaGrid");
		Game.Obj("UI Root (2D)/Camera/fish_info/Button_move").AddComponent<ClickMoveAquarium>().SendMessage("OnClick");
		Assert.Equal("Small", am.MoveAquaGrid.transform.Find("13/Label_name").GetComponent<UILabel>().text);
		am.MoveAquaGrid.transform.Find("11/Button").SendMessage("OnClick");
		Assert.Contains("\"fishing_seq\":\"701\"", Game.Pending("aquarium_move_fish").Replace(" ", ""));
		Assert.Contains("\"target_aquarium_seq\":\"11\"", Game.Pending("aquarium_move_fish").Replace(" ", ""));
		ScreenObjects.Reply("aquarium_move_fish");
		Assert.False(info.fishinfo.activeSelf);
		ScreenObjects.Reply("aquarium_list");
		Assert.Null(am.FishGrid.transform.Find("Bass"));

		// A tank row (SelectAquarium) is selected, made the base tank (SetBaseAqua) and sold (SellAquarium).
		GameObject small = am.AquariumGrid.transform.Find("13").gameObject;
		Assert.False(small.transform.Find("Sprite (bg_aquaselect)").gameObject.activeSelf); // not the selected tank
		small.SendMessage("OnClick");
		Assert.True(small.transform.Find("Sprite (bg_aquaselect)").gameObject.activeSelf);
		Assert.False(am.AquariumGrid.transform.Find("12/Sprite (bg_aquaselect)").gameObject.activeSelf);
		small.transform.Find("Button_reresent").SendMessage("OnClick");
		Assert.Contains("\"aquarium_seq\":\"13\"", Game.Pending("aquarium_set_base").Replace(" ", ""));
		ScreenObjects.Reply("aquarium_set_base");
		Assert.Equal(CConvertKorean.KoreaHashTable["109"], GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().txt.GetComponent<UILabel>().text);
		ScreenObjects.Reply("aquarium_list");
		UILabel sellPrice = Game.Label("AquaManager/AquaSellPopup/Panel_BuyAqua/aqua_buy_cost/Labelprice");
		am.AquariumGrid.transform.Find("13/Button_sell").SendMessage("OnClick");
		Assert.True(am.AquaSellPopup.activeSelf);
		Assert.Equal("30", sellPrice.text);
		Game.Obj("AquaManager/AquaSellPopup/Button_ok").AddComponent<ReallySellAquarium>().SendMessage("OnClick");
		Assert.Contains("\"aquarium_seq\":\"13\"", Game.Pending("aquarium_sell").Replace(" ", ""));
		ScreenObjects.Reply("aquarium_sell");
		ScreenObjects.Reply("aquarium_list");

		// The shop lists the tanks for sale; a tank's buy button shows its price, the popup's confirm buys it.
		const string Buy = "Aquarium_Popup/Camera/Anchor/Panel/BuyPopup/Panel_BuyAqua/";
		UILabel price = Game.Label(Buy + "aqua_buy_cost/Labelprice");
		GameObject confirm = Game.Obj(Buy + "Button_ok");
		confirm.AddComponent<ClickAquaBuyBtn>();
		Game.Obj("Popup_BuyOK/Camera").SetActive(false);
		Game.Add<ClickAquariumShop>("ShopButton").SendMessage("OnClick");
		ScreenObjects.Reply("aquarium_store_list");
		am.AquaShopGrid.transform.GetChild(0).Find("Button").SendMessage("OnClick");
		Assert.Equal("5000", price.text);
		confirm.SendMessage("OnClick");
		Assert.Contains("\"aquarium_id\":\"2\"", Game.Pending("aquarium_purchase").Replace(" ", ""));
		Assert.False(confirm.activeInHierarchy);
		ScreenObjects.Reply("aquarium_purchase");
		Assert.True(Game.Obj("Popup_BuyOK/Camera").activeSelf);
		Assert.NotNull(Game.Pending("aquarium_list"));
	}

	// Aquarium gold accrual (AquariumManager.Update): curr_gold += goldpersec once a second, until max_gold.
	[Fact]
	public void TankGoldGrowsOnceASecondUntilFull()
	{
		AquaScene();
		AquaComp tank = Game.Add<AquaComp>("AquaManager/AquariumGrid/11");
		Game.Label("AquaManager/AquariumGrid/11/Gold_Now");
		tank.seq = "11";
		tank.curr_gold = "90";
		tank.max_gold = "100";
		tank.goldpersec = "5";
		EngineLoop.RunFrame();
		NetworkManager.GetInstance().m_SocketList.Clear(); // the tank list the screen asked for would replace this tank
		NetworkManager.GetInstance().m_PacketList.Clear();
		tank.curtime = Time.time;

		EngineLoop.RunFrames(25); // half a second: nothing yet
		Assert.Equal("90", tank.curr_gold);
		EngineLoop.RunFrames(30); // past one second: one step
		Assert.Equal("95", tank.curr_gold);
		Assert.Equal("95", Game.Obj("AquaManager/AquariumGrid/11/Gold_Now").GetComponent<UILabel>().text);
		EngineLoop.RunFrames(200); // full at 100, no further
		Assert.Equal("100", tank.curr_gold);
		tank.curr_gold = "98"; // less room than a step: it stops at full
		EngineLoop.RunFrames(60);
		Assert.Equal("100", tank.curr_gold);
	}

	// Job 28: event (mission) aquarium - the event tab asks for the event tank, then its fish, listed from the
	// prefab with their points; a fish row (MissionAquaFishInfo) opens the mission fish's info with its model. The goal
	// button lists the goal's fish with their models; the reward button; the weekly missions show the milestones
	// passed, and a passed milestone's reward is taken.
	[Fact]
	public void EventTabLoadsTheEventTanksFish()
	{
		AquariumManager am = OwnTanks();
		Game.Fill(Game.Add<NormalAquaUI>("NormalAquaUI"));
		EventAquaUI ui = Game.Fill(Game.Add<EventAquaUI>("EventAquaUI"));
		EngineLoop.RunFrame();
		ScreenObjects.Reply("aquarium_list"); // the screen opens on the base tank, with its fish
		ScreenObjects.Reply("aquarium_fish_list");
		ScreenObjects.FishLoaded();
		Assert.Equal(2, GameObject.Find("FishCrowd").transform.childCount);
		SharedObject2.GetInstance().showwaitloadingback = true;

		Game.Add<EventAquaBtn>("EventAquaUI/normalaquamove/EventTab").SendMessage("OnClick");
		Assert.Equal(AquaKind.EventAqua, SharedObject2.GetInstance().currAquaKind);
		Assert.False(GameObject.Find("NormalAquaUI").GetComponent<NormalAquaUI>().havest.activeSelf);

		ScreenObjects.Reply("event_aqua_info");
		ScreenObjects.Reply("event_aqua_fish_list");

		Assert.Equal("120", am.FishGrid.transform.Find("Bass/Label_pointnum").GetComponent<UILabel>().text);
		Assert.Equal("1", am.normalAquaFishTop.transform.Find("Label_Now_Fish").GetComponent<UILabel>().text);
		Assert.False(SharedObject2.GetInstance().showwaitloadingback);
		Assert.False(Game.Obj("WaitLoading/Camera").activeSelf);
		Assert.True(Game.Obj("AquaManager/AquaUICamera/AquaEvent").activeSelf);
		Assert.False(Game.Obj("AquaManager/AquaUICamera/Aqua1").activeSelf);
		ScreenObjects.FishLoaded();
		Assert.Equal(1, GameObject.Find("FishCrowd").transform.childCount); // the event fish's model alone

		Fish_info info = Game.Fill(Game.Add<Fish_info>("Fish_info"));
		info.Missionfishinfo.SetActive(false);
		am.FishGrid.transform.Find("Bass").SendMessage("OnClick");
		Assert.True(info.Missionfishinfo.activeSelf);
		Assert.Equal("801", SharedObject2.GetInstance().m_CurClickFishID);
		Assert.True(Game.RunUntil(() => !SharedObject2.GetInstance().MissionAquaFishSelect));
		Assert.Equal(1, info.MissionFishPanel.transform.childCount); // the fish's model

		// The goal button (CollectGoal): my goal's count and points, and a row for each goal fish, which gets its model.
		foreach (string label in new[] { "Label_now", "Label_max", "Label_pointnum" }) Game.Label("AquaManager/MyGoalPanelInfo/" + label);
		GameObject complete = Game.Obj("AquaManager/MyGoalPanelInfo/Sprite (bg_complete_small)");
		foreach (string label in new[] { "MyCurrAccumPoint", "EventMyRank" }) Game.Label("AquaManager/" + label);
		Game.Add<UIGrid>("AquaManager/EventMyCollectGoalGrid");
		ui.btn_target.AddComponent<CollectGoal>().SendMessage("OnClick");
		ScreenObjects.Reply("event_aqua_collect_goal");
		Assert.True(ui.myCollectGoalCamera.activeSelf);
		Assert.Equal("3", am.MyGoalPanelInfo.transform.Find("Label_max").GetComponent<UILabel>().text);
		Assert.False(complete.activeSelf); // 1 of 3
		Transform goal = am.EventMyCollectGoalGrid.transform.GetChild(0);
		Assert.Equal("Bass", goal.Find("Label_FishName").GetComponent<UILabel>().text);
		Assert.Equal("300", goal.Find("Label_pointnumSS").GetComponent<UILabel>().text);
		Assert.True(Game.RunUntil(() => goal.Find("Fish_Dummy").childCount == 1, 2)); // the fish's model

		// The reward button (ShowReward) asks for the reward and takes its badge down.
		GameObject badge = Game.Obj("EventAquaUI/btn_reward/Sprite (bg_newmail)");
		ui.btn_reward.AddComponent<ShowReward>().SendMessage("OnClick");
		Assert.False(badge.activeSelf);
		ScreenObjects.Reply("event_aqua_point_reward");

		// The weekly missions (WeekMission): 120 points pass the first of two milestones, whose reward waits; taking it
		// (MissionReward) clears the milestone.
		const string Mission = "Mission_Substance/";
		for (int i = 1; i <= 6; i++)
		{
			Game.Label(Mission + "Mission_" + i + "/Need_Pt_1");
			Game.Add<UISlider>(Mission + "Slider" + i);
			Game.Label(Mission + "Slider" + i + "/Thumb/Label_Pt_value").transform.parent.gameObject.SetActive(false);
			Game.Add<MissionReward>(Mission + "Mission_" + i + "_Reward_Wait").gameObject.SetActive(false);
			Game.Obj(Mission + "Mission_" + i + "_Cleared").SetActive(false);
			foreach (string icon in new[] { "ItemRod", "ItemFloat", "ItemFishinggut", "ItemGbait", "ItemBait", "ItemHair", "ItemUpper", "ItemPants", "ItemAccessory", "ItemCoupon", "Sprite (Event_bg_Itemspace)" })
				Game.Add<UISprite>(Mission + "reward_" + i + "/" + icon);
			Game.Label(Mission + "reward_" + i + "/Label_Qty");
		}
		Game.Add<WeekMission>("EventAquaUI/Button_WeekMission").SendMessage("OnClick");
		ScreenObjects.Reply("event_aqua_point_reward_list");
		Transform missions = GameObject.Find("Mission_Substance").transform;
		Assert.Equal("200", missions.Find("Mission_2/Need_Pt_1").GetComponent<UILabel>().text);
		Assert.Equal(1f, missions.Find("Slider1").GetComponent<UISlider>().sliderValue);
		Assert.Equal(0.2f, missions.Find("Slider2").GetComponent<UISlider>().sliderValue, 3);
		Assert.Equal("120", missions.Find("Slider2/Thumb/Label_Pt_value").GetComponent<UILabel>().text);
		Assert.Equal("itemicon_gold", missions.Find("reward_1/ItemCoupon").GetComponent<UISprite>().spriteName);
		Assert.Equal("icon_bait_102", missions.Find("reward_2/ItemBait").GetComponent<UISprite>().spriteName);
		Assert.False(missions.Find("Mission_2_Reward_Wait").gameObject.activeSelf);
		Game.Fill(Game.Add<PopupBasic>("Popup_Basic"), typeof(UILabel));
		Game.Obj("Popup_Basic/Camera/Anchor/popup_a-1");
		missions.Find("Mission_1_Reward_Wait").SendMessage("OnClick");
		Assert.Contains("\"point_limit\":\"100\"", Game.Pending("event_aqua_point_reward_exec").Replace(" ", ""));
		ScreenObjects.Reply("event_aqua_point_reward_exec");
		Assert.False(missions.Find("Mission_1_Reward_Wait").gameObject.activeSelf);
		Assert.True(missions.Find("Mission_1_Cleared").gameObject.activeSelf);
		Assert.Equal(CConvertKorean.KoreaHashTable["107"], GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().txt.GetComponent<UILabel>().text);
		// Before the first milestone, the first slider shows the points toward it: 50 of 100.
		Game.Add<WeekMission>("EventAquaUI/Button_WeekMission").SendMessage("OnClick");
		ScreenObjects.Reply("event_aqua_point_reward_list", Game.ReplyFile("event_aqua_point_reward_list").Replace("\"sum_point\":\"120\"", "\"sum_point\":\"50\""));
		Assert.Equal(0.5f, missions.Find("Slider1").GetComponent<UISlider>().sliderValue, 3);
		SharedObject2.GetInstance().MissionAquaGoalFish = false; // as leaving the scene clears it (BackBtnPress), for the tests after
	}
}
