using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>What the fishing screens hold for the catch and raid tests, made as a scene would hold them.</summary>
static class CatchScene
{
	/// <summary>Finds or makes the object at a path such as "UI/Camera/Anchor".</summary>
	public static GameObject Obj(string path)
	{
		string[] parts = path.Split('/');
		GameObject go = GameObject.Find(parts[0]) ?? new GameObject(parts[0]);
		for (int i = 1; i < parts.Length; i++)
		{
			Transform t = go.transform.Find(parts[i]);
			if (t == null)
			{
				t = new GameObject(parts[i]).transform;
				t.parent = go.transform;
			}
			go = t.gameObject;
		}
		return go;
	}

	public static UILabel Label(string path)
	{
		GameObject go = Obj(path);
		return go.GetComponent<UILabel>() ?? go.AddComponent<UILabel>();
	}

	/// <summary>Game.Scene() with the scene change's objects and the loop sounds' sources (the sounds are art that is not here).</summary>
	public static GameObject Scene()
	{
		GameObject sm = Game.Scene();
		Obj("Touch_Block/Camera");
		Obj("Touch_Block").AddComponent<Touch_Block_Check>();
		FakeLoading fake = Obj("WaitLoading").AddComponent<FakeLoading>();
		Obj("WaitLoading/Camera");
		fake.Tips = Obj("WaitLoading/Tips");
		Obj("WaitLoading/Tips/Loading_Tip_1");
		fake.RandomCount = 2;
		SoundScript sound = sm.transform.Find("LoopSoundManager").GetComponent<SoundScript>();
		foreach (FieldInfo f in typeof(SoundScript).GetFields())
			if (f.FieldType == typeof(GameObject) && (GameObject)f.GetValue(sound) == null)
				f.SetValue(sound, Game.Child(sound.gameObject, f.Name).AddComponent<AudioSource>().gameObject);
		EngineLoop.RunFrame();
		return sm;
	}

	/// <summary>The request still waiting for its reply under req_id, or null.</summary>
	public static string Pending(string reqId)
	{
		return SharedObject2.GetInstance().m_SendPacketList.Where(p => p.m_ReqID == reqId).Select(p => p.m_PackData).FirstOrDefault();
	}

	/// <summary>Hands a reply to the packet analyzer as the socket would and runs the frame that dispatches it.</summary>
	public static void Reply(string json)
	{
		NetworkManager.GetInstance().m_PacketList.Add(json);
		EngineLoop.RunFrame();
	}
}

public class CatchTests
{
	// Job 14: bite alert ("nibble") fishing. The Bite button casts at the stage the alert names; the fish it hooks
	// is taken on in the game scene.
	[Fact]
	public void BiteButtonCastsAtTheAlertStageAndEntersTheGameScene()
	{
		CatchScene.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.g_NibbleStageID = "2";
		so.g_NibbleRegionID = "1";

		CatchScene.Obj("UI/Camera/Anchor/Panel_AutoBite/popup_YN/Button_Yes").AddComponent<GoNibbleFising>().SendMessage("OnClick");

		Assert.Contains("\"casting_type\":\"3\"", CatchScene.Pending("casting"));
		Assert.Contains("\"stage_id\":\"2\"", CatchScene.Pending("casting"));
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Contains("Scene_Ingame_Android")));
		Assert.Equal("1", so.curFishID);
		Assert.True(so.g_IsNibbleFising);
		Assert.Empty(NetworkManager.GetInstance().m_PacketList); // the reply was handled to its end
		so.g_IsNibbleFising = so.AutoNeedle = so.AutoNeedleFighting = false; // no bite alert for the tests after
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
		ResultInvoke button = CatchScene.Obj("Ingame_UI/Result/Button_Aqua").AddComponent<ResultInvoke>();
		button.trigger = ResultInvoke.Trigger.OnClickedAquariumBtn;

		button.SendMessage("OnClick");

		Assert.Contains("\"fishing_seq\":\"5001\"", CatchScene.Pending("add_to_aquarium"));
		Assert.True(Game.RunUntil(() => so.g_AddAqua));
		Assert.True(GameObject.Find("SceneManager").GetComponent<CheckFishingState>().CheckFishingStageByStateValue(FishingStateValue.FISHING_READY));
		Assert.Contains("\"quest_seq\":\"101\"", CatchScene.Pending("quest_exec"));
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
		GameObject full = CatchScene.Obj("Aquarium_Popup/Camera/Anchor/Panel/Panel_aquafull_sellfish");
		full.SetActive(false);
		CatchScene.Obj("UI Root (2D)/Camera/fish_info");
		foreach (string digit in new[] { "1", "10", "100", "1000", "10000" })
			CatchScene.Obj("Gold_effect/Camera/Anchor/Gold_effect/Gold_Value/Gold_" + digit).AddComponent<UISprite>();

		CatchScene.Reply("{\"category\":\"Fnd\",\"res_id\":\"sell_fish_ok\"}");

		Assert.Equal(soldInAquarium, CatchScene.Pending("add_to_aquarium") != null && CatchScene.Pending("add_to_aquarium").Contains("\"fishing_seq\":\"5001\""));
		Assert.Equal(soldInAquarium, CatchScene.Pending("aquarium_fish_list") != null);
		Assert.Equal(soldInAquarium, full.activeSelf);
		Assert.Equal(soldInAquarium, so.AddToAquaFail);
		Assert.Equal(string.Empty, so.AddToAquaFailFish);
		Assert.NotNull(CatchScene.Pending("aquarium_list"));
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

		CatchScene.Reply("{\"category\":\"Fnd\",\"res_id\":\"casting_fail\",\"code\":\"need_repair_field1\",\"field1\":\"1\",\"message\":\"\"}");

		Assert.NotNull(CatchScene.Pending("myitem_repair_all_equpied_cost"));
		Assert.True(so.g_IsNibbleFising);
		NetworkManager.GetInstance().m_SocketList.Clear(); // the repair cost's reply is the repair job's
		NetworkManager.GetInstance().m_PacketList.Clear();

		GameObject popup = CatchScene.Obj("Popup_Inven_Full_Global/Camera");
		popup.SetActive(false);
		UILabel ctg = CatchScene.Label("Popup_Inven_Full_Global/Camera/Anchor/popup_a-2/text_ctg");
		CatchScene.Label("Popup_Inven_Full_Global/Camera/Anchor/popup_a-2/text");
		CatchScene.Reply("{\"category\":\"Fnd\",\"res_id\":\"casting_fail\",\"code\":\"not_enough_inventory_field1\",\"field1\":\"1\",\"message\":\"\"}");

		Assert.True(popup.activeSelf);
		Assert.Equal(CConvertKorean.KoreaHashTable["20"].ToString(), ctg.text);
		Assert.False(so.g_IsNibbleFising);
		Assert.True(GameObject.Find("SceneManager").GetComponent<CheckFishingState>().CheckFishingStageByStateValue(FishingStateValue.FISHING_READY));
		Assert.Contains("\"ctg\":\"1\"", CatchScene.Pending("inventory_info"));
	}

	// Job 13: in-game repair. The repair-all button asks what repairing the worn equipment costs and shows it in the
	// game's popup; its buy button repairs everything worn, the game says so, closes the equipment panel and asks for
	// the gold, equipment and stats again.
	[Fact]
	public void RepairAllShowsTheCostAndRepairsTheWornEquipment()
	{
		CatchScene.Scene();
		SharedObject2.GetInstance().g_RepairInGame = false;
		Ingame ingame = CatchScene.Obj("Ingame").AddComponent<Ingame>();
		ingame.enabled = false;
		ingame.RepairPopup = CatchScene.Obj("Ingame/RepairPopup");
		ingame.RepairPopup.SetActive(false);
		GameObject equipment = CatchScene.Obj("UI Root (2D)/Camera_ui/Anchor/PanelpopupEq");
		GameObject repair = CatchScene.Obj("Ingame_Popup/Camera/Anchor/Panel/Ingame_AllRepair");
		repair.SetActive(false);
		UILabel question = CatchScene.Label("Ingame_Popup/Camera/Anchor/Panel/Ingame_AllRepair/LabelQuestion");
		UILabel gold = CatchScene.Label("Ingame_Popup/Camera/Anchor/Panel/Ingame_AllRepair/ButtonBuy/LabelNeedGold");

		CatchScene.Obj("Ingame_UI/Button_Repair").AddComponent<ClickAllRepair>().SendMessage("OnClick");

		Assert.True(Game.RunUntil(() => repair.activeSelf));
		Assert.Equal("120", gold.text);
		Assert.Equal(CConvertKorean.KoreaHashTable["106"].ToString(), question.text);

		repair.transform.Find("ButtonBuy").gameObject.AddComponent<ClickAllRepairGo>().SendMessage("OnClick");

		Assert.Contains("\"issue_seq\":\"equiped\"", CatchScene.Pending("myitem_repair"));
		Assert.True(Game.RunUntil(() => ingame.RepairPopup.activeSelf));
		Assert.False(equipment.activeSelf);
		Assert.NotNull(CatchScene.Pending("stat_info"));
		Assert.NotNull(CatchScene.Pending("equip_info"));
	}
}
