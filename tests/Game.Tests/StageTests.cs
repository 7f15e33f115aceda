using UnityEngine;
using Xunit;

public class StageTests
{
	/// <summary>Creates the object at path (made of new objects where missing) and returns it.</summary>
	public static GameObject Obj(string path)
	{
		GameObject go = null;
		foreach (string name in path.Split('/'))
		{
			Transform t = go == null ? null : go.transform.Find(name);
			GameObject next = t != null ? t.gameObject : (go == null ? GameObject.Find(name) : null);
			if (next == null)
			{
				next = new GameObject(name);
				if (go != null) next.transform.parent = go.transform;
			}
			go = next;
		}
		return go;
	}

	/// <summary>Game.Scene() and what a scene holds for a scene change: "Touch_Block", "WaitLoading"; char_id 1.</summary>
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
		GameDataObject.GetInstance().m_sLastPlayID = "1";
		EngineLoop.RunFrame();
		return sm;
	}

	// Job 9: choose the stage and enter. A stage of the quest panel asks for its quests ("quest_list"; quest_list_ok
	// fills the stage's main quests); the stage button "stage_1" of map 1 asks for the skills and enters the stage;
	// enter_stage_ok keeps the weather, then the loading goes to Scene_Ingame.
	[Fact]
	public void StageButtonEntersTheStageAndLoadsTheGameScene()
	{
		GameObject sm = Scene();
		Quest quest = Obj("PanelQuest").AddComponent<Quest>();
		quest.enabled = false; // its Update builds the list rows from a prefab (art)
		FightTests.Fill(quest);
		foreach (string label in new[] { "Label_StageName", "Label_Now", "Label_Max" })
			Obj("PanelQuest/StageQuestName/" + label).AddComponent<UILabel>();
		QuestComp stage = Obj("PanelQuest/Stage1").AddComponent<QuestComp>();
		stage.WorldIdx = stage.StageIdx = 1;
		stage.stagenm = "Stage1";
		QuestInfos quests = sm.GetComponent<QuestInfos>();
		quests.GetMainQuestInfo("1", "1", "1").clear = quests.GetMainQuestInfo("1", "1", "2").enable = null;
		SharedObject2.GetInstance().bStageQuestRecv = false;

		stage.gameObject.AddComponent<MoveToStageSelect>().SendMessage("OnClick");

		Assert.True(Game.RunUntil(() => SharedObject2.GetInstance().bStageQuestRecv));
		Assert.Equal("Stage1", Obj("PanelQuest/StageQuestName/Label_StageName").GetComponent<UILabel>().text);
		Assert.Equal("Y", quests.GetMainQuestInfo("1", "1", "1").clear);
		Assert.Equal("Y", quests.GetMainQuestInfo("1", "1", "2").enable);

		GameDataObject.GetInstance().m_iMapID = 1;

		Obj("UI Root (2DStageSelect)/Camera/stage_1").AddComponent<SelectStageBtn>().SendMessage("OnClick");

		Assert.Equal(new[] { "skill_info", "enter_stage" }, SharedObject2.GetInstance().m_SendPacketList.ConvertAll(p => p.m_ReqID));
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Contains("Scene_Ingame_Android")));
		Assert.Equal(1, GameDataObject.GetInstance().m_iSelectedStage);
		Assert.Equal("1", SharedObject2.GetInstance().g_CurRegionIndex);
		Assert.Equal("1", SharedObject2.GetInstance().g_CurStageIndex);
		Assert.Equal(1, GameDataObject.GetInstance().m_iStageWeather);
		Assert.Equal("rain", GameDataObject.GetInstance().m_strStageWeather);
	}
}
