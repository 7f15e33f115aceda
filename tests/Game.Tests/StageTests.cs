using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests
{
	/// <summary>Game.Scene() with the scene change's objects; char_id 1.</summary>
	public static GameObject Scene()
	{
		GameObject sm = Game.Scene();
		Game.SceneChange();
		GameDataObject.GetInstance().m_sLastPlayID = "1";
		EngineLoop.RunFrame();
		return sm;
	}

	const string grid = "UI Root (2DStageSelect)/Camera/Anchor - Center/Window Root1/Panel/UIPanel (Clipped View)1/UIGrid/Stage_Item";

	/// <summary>
	/// The map screen of Scene_stage: the stage manager (its Start asks for the player's info, the top bar's), the top
	/// bar's UserData and back button, the map's popup with its four stage rows, the raid fish check, the loop sounds' sources; a
	/// level 1 player on no map yet.
	/// </summary>
	static void Map()
	{
		Game.Sounds();
		Game.Add<UISlicedSprite>("top_UI Root (2D)/Camera/Anchor/Panel_topright_btn/btn3/Background");
		Game.Add<UserData>("UserData");
		GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl = "1";
		Game.Add<MonsterFishCheck>("MonsterFishCheck");
		Game.Add<Stage>("Stage");
		Game.Add<PopupObj>("PopupObj").popup1 = Game.Obj("PopupObj/popup1");
		Game.Obj("PopupObj/popup1").SetActive(false);
		for (int i = 1; i <= 4; i++)
		{
			foreach (string label in new[] { "Label_fishname", "LabelNowlv", "col_00" + i + "/Label_IndexMax", "col_00" + i + "/Label_IndexNow" })
				Game.Label(grid + i + "/" + label);
			foreach (string part in new[] { "Panel_bg", "Panel_bg_raid", "Raid_Item", "dont_enter_1_" + i, "stage_" + i, "Fish_Dummy1", "Fish_Dummy2" })
				Game.Obj(grid + i + "/" + part);
			Game.Label(grid + i + "/LabelNowlv").text = (5 * i - 4).ToString();
		}
		GameDataObject.GetInstance().m_iMapID = 0;
		EngineLoop.RunFrame();
	}

	/// <summary>Job 9's entry as a player makes it: Scene(), the map "stage1", its stage "stage_1"; runs until the game scene is asked for.</summary>
	internal static void Enter()
	{
		Scene();
		Map();
		Game.Obj("UI Root (2DStageSelect)/Camera/stage1").AddComponent<SelectMap>().SendMessage("OnClick");
		Assert.True(Game.RunUntil(() => Game.Obj("Stage").GetComponent<Stage>().m_RegionInfoList.Count == 4));
		Game.Add<SelectStageBtn>(grid + "1/stage_1").SendMessage("OnClick");
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Contains("Scene_Ingame_Android") && SharedObject2.GetInstance().m_SendPacketList.Count == 0));
	}

	// Job 9: choose the map and stage and enter. The map "stage1" asks for its stages ("region_info"; region_info_ok
	// fills Stage.m_RegionInfoList and the map's popup with the four stages and their raid fish models, a raid fish
	// not beaten yet in black); the stage's collection button lists its fish book ("collection_status"); a stage of
	// the quest panel asks for its quests ("quest_list"; quest_list_ok fills the stage's main quests); the stage button
	// "stage_1" asks for the skills and enters the stage; enter_stage_ok keeps the weather, then the loading goes to
	// Scene_Ingame.
	[Fact]
	public void MapAndStageButtonsEnterTheStageAndLoadTheGameScene()
	{
		GameObject sm = Scene();
		Map();

		Game.Obj("UI Root (2DStageSelect)/Camera/stage1").AddComponent<SelectMap>().SendMessage("OnClick");

		Stage stages = Game.Obj("Stage").GetComponent<Stage>();
		Assert.True(Game.RunUntil(() => stages.m_RegionInfoList.Count == 4));
		Assert.Equal(1, GameDataObject.GetInstance().m_iMapID);
		Assert.Equal(new[] { "3", "1", "3", "3" }, stages.m_RegionInfoList.ConvertAll(r => r.m_RaidFish));
		Assert.True(Game.Obj("PopupObj/popup1").activeSelf);
		Assert.Equal("King Pike", Game.Label(grid + "1/Label_fishname").text);
		Assert.Equal("2", Game.Label(grid + "1/col_001/Label_IndexNow").text);
		Assert.NotNull(Game.Obj(grid + "1/Fish_Dummy2").transform.Find("f208_08_24"));
		Assert.Equal("Bass", Game.Label(grid + "2/Label_fishname").text);
		Assert.Equal(Color.black, Game.Obj(grid + "2/Fish_Dummy2").transform.Find("f188_08_19/f188_08_19").GetComponent<Renderer>().material.color);
		Assert.True(Game.Obj(grid + "1/stage_1").activeSelf);
		Assert.False(Game.Obj(grid + "2/stage_2").activeSelf);

		// The fish book: a ScrollStageFishList row for each two fish.
		const string book = "UI Root (CaptureIndex)/Camera/Anchor/Panel/PopupFishlist/";
		Game.Add<UIPanel>(book + "Window Root/UIPanel (Clipped View)").gameObject.AddComponent<UIDraggablePanel>();
		Transform rows = Game.Add<UIGrid>(book + "Window Root/UIPanel (Clipped View)/UIGrid").transform;
		foreach (string label in new[] { "PanelFishValue/LabelNowFish", "PanelFishValue/LabelMaxfish", "PanelPopupName/LabelName" })
			Game.Label(book + label);
		Game.Obj(book + "Window Root/UIPanel (Window)/Front_Fake_Fish");
		Game.Obj("UI Root (CaptureIndex)/Camera").SetActive(false);

		Game.Obj(grid + "1/col_001").AddComponent<ClickStageIndexBook>().SendMessage("OnClick");

		Assert.Contains("\"collection_id\":\"col_001\"", Game.Pending("collection_status").Replace(" ", ""));
		Assert.True(Game.RunUntil(() => rows.Find("_3/Button2/Cube2/f208_08_24") != null));
		Assert.Equal("Region 1", Game.Label(book + "PanelPopupName/LabelName").text);
		Assert.Equal(new[] { "Carp", "Bass", "Trout", "King Pike" }, new[] { "_1/Button1/LabelName1", "_1/Button2/LabelName2", "_3/Button1/LabelName1", "_3/Button2/LabelName2" }
			.Select(l => rows.Find(l).GetComponent<UILabel>().text));

		Quest quest = Game.Add<Quest>("PanelQuest");
		Game.Add<UIPanel>("PanelQuest/StageQuestList/Panel").gameObject.AddComponent<UIDraggablePanel>();
		Transform questRows = (quest.StageQuestGrid = Game.Add<UIGrid>("PanelQuest/StageQuestList/Panel/Grid").gameObject).transform;
		Game.Fill(quest);
		foreach (string label in new[] { "Label_StageName", "Label_Now", "Label_Max" })
			Game.Label("PanelQuest/StageQuestName/" + label);
		QuestComp stage = Game.Add<QuestComp>("PanelQuest/Stage1");
		stage.WorldIdx = stage.StageIdx = 1;
		stage.stagenm = "Stage1";
		QuestInfos quests = sm.GetComponent<QuestInfos>();
		quests.GetMainQuestInfo("1", "1", "1").clear = quests.GetMainQuestInfo("1", "1", "2").enable = null;
		SharedObject2.GetInstance().bStageQuestRecv = false;

		stage.gameObject.AddComponent<MoveToStageSelect>().SendMessage("OnClick");

		Assert.True(Game.RunUntil(() => questRows.childCount == 2)); // a Quest_MainList row each
		Assert.Equal("Stage1", Game.Label("PanelQuest/StageQuestName/Label_StageName").text);
		Assert.Equal("Y", quests.GetMainQuestInfo("1", "1", "1").clear);
		Assert.Equal("Y", quests.GetMainQuestInfo("1", "1", "2").enable);
		Assert.Equal("Quest 1", questRows.GetChild(0).Find("Label_quest").GetComponent<UILabel>().text);
		Assert.True(questRows.GetChild(0).Find("Sprite (q_icon_clear)").gameObject.activeSelf);
		Assert.True(questRows.GetChild(1).Find("Sprite (q_icon_now)").gameObject.activeSelf);

		SharedObject2.GetInstance().m_SendPacketList.Clear();

		Game.Add<SelectStageBtn>(grid + "1/stage_1").SendMessage("OnClick");

		Assert.Equal(new[] { "skill_info", "enter_stage" }, SharedObject2.GetInstance().m_SendPacketList.ConvertAll(p => p.m_ReqID));
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Contains("Scene_Ingame_Android")));
		Assert.Equal(1, GameDataObject.GetInstance().m_iSelectedStage);
		Assert.Equal("1", SharedObject2.GetInstance().g_CurRegionIndex);
		Assert.Equal("1", SharedObject2.GetInstance().g_CurStageIndex);
		Assert.Equal(1, GameDataObject.GetInstance().m_iStageWeather);
		Assert.Equal("rain", GameDataObject.GetInstance().m_strStageWeather);
	}
}
