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

	/// <summary>The art bundle id as the logo scene's update downloads it (AssetBundleManager keeps it for the run).</summary>
	public static void Bundle(eABRES id)
	{
		GameObject.Find("SceneManager").GetComponent<SceneManager>().StartCoroutine(AssetBundleManager.downloadAssetBundle(GLOBAL.Get_ABUrl(id), GLOBAL.Get_ABVer(id), null));
		Assert.True(Game.RunUntil(() => AssetBundleManager.getAssetBundle(GLOBAL.Get_ABUrl(id), GLOBAL.Get_ABVer(id)) != null));
	}

	// Job 9: choose the map and stage and enter. The map "stage1" asks for its stages ("region_info"; region_info_ok
	// fills Stage.m_RegionInfoList and the map's popup with the four stages and their raid fish models); a stage of
	// the quest panel asks for its quests ("quest_list"; quest_list_ok fills the stage's main quests); the stage button
	// "stage_1" asks for the skills and enters the stage; enter_stage_ok keeps the weather, then the loading goes to
	// Scene_Ingame.
	[Fact]
	public void MapAndStageButtonsEnterTheStageAndLoadTheGameScene()
	{
		GameObject sm = Scene();
		sm.GetComponent<CharacterInfoEx>().lvl = "1";
		Bundle(eABRES.Fish);
		Game.Add<MonsterFishCheck>("MonsterFishCheck");
		Game.Add<Stage>("Stage").enabled = false; // its Start asks for the top bar's main info
		Game.Add<PopupObj>("PopupObj").popup1 = Game.Obj("PopupObj/popup1");
		Game.Obj("PopupObj/popup1").SetActive(false);
		string grid = "UI Root (2DStageSelect)/Camera/Anchor - Center/Window Root1/Panel/UIPanel (Clipped View)1/UIGrid/Stage_Item";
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

		Game.Obj("UI Root (2DStageSelect)/Camera/stage1").AddComponent<SelectMap>().SendMessage("OnClick");

		Stage stages = Game.Obj("Stage").GetComponent<Stage>();
		Assert.True(Game.RunUntil(() => stages.m_RegionInfoList.Count == 4));
		Assert.Equal(1, GameDataObject.GetInstance().m_iMapID);
		Assert.Equal(new[] { "3", "3", "3", "3" }, stages.m_RegionInfoList.ConvertAll(r => r.m_RaidFish));
		Assert.True(Game.Obj("PopupObj/popup1").activeSelf);
		Assert.Equal("King Pike", Game.Label(grid + "1/Label_fishname").text);
		Assert.Equal("2", Game.Label(grid + "1/col_001/Label_IndexNow").text);
		Assert.NotNull(Game.Obj(grid + "1/Fish_Dummy2").transform.Find("f208_08_24"));
		Assert.True(Game.Obj(grid + "1/stage_1").activeSelf);
		Assert.False(Game.Obj(grid + "2/stage_2").activeSelf);

		Quest quest = Game.Add<Quest>("PanelQuest");
		quest.enabled = false; // its Update builds the list rows from a prefab (art)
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

		Assert.True(Game.RunUntil(() => SharedObject2.GetInstance().bStageQuestRecv));
		Assert.Equal("Stage1", Game.Label("PanelQuest/StageQuestName/Label_StageName").text);
		Assert.Equal("Y", quests.GetMainQuestInfo("1", "1", "1").clear);
		Assert.Equal("Y", quests.GetMainQuestInfo("1", "1", "2").enable);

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
