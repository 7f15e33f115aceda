using UnityEngine;
using Xunit;

public class QuestTests
{
	// Job 35: quests, main/stage and daily. A catch counts toward the open main quest (GlobalFunc.QuestExec):
	// quest_exec queues the completed quest, then quest_in_progress and quest_stage rebuild the lists.
	[Fact]
	public void QuestExecQueuesTheCompletedQuestAndRebuildsTheQuestLists()
	{
		SceneParts.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.compQuestQue.Clear();
		so.QuestCompPopup = true; // a completion popup is up: SceneManager leaves the queue as it is
		GameDataObject.GetInstance().m_iMapID = 1;
		GameDataObject.GetInstance().m_iSelectedStage = 1;
		QuestInfos.WorldComplist.Clear();
		QuestInfos.EnableQuestlist.Clear();
		QuestInfos.EnableQuestlist.Add(new EnableQuestInfo { quest_id = "1", region_id = "1", stage_id = "1", quest_num = "1", comp_type = "8", success = "N" });
		Quest window = new GameObject("PanelQuest").AddComponent<Quest>();
		window.DailyQuest = Game.Obj("PanelQuest/Panel_daily");
		foreach (string label in new string[] { "Label_quest", "Label_desc", "Label_CountNow", "Label_CountMax" })
			Game.Label("PanelQuest/Panel_daily/Button_DailyQuest1/" + label);
		foreach (string icon in new string[] { "clear", "now", "reward" })
			Game.Obj("PanelQuest/Panel_daily/Button_DailyQuest1/Sprite (q_icon_" + icon + ")");

		GlobalFunc.QuestExec("8", false, "");

		Assert.Contains("\"region_stage\":\"1_1\"", so.m_SendPacketList[0].m_PackData.Replace(" ", ""));
		Assert.True(Game.RunUntil(() => QuestInfos.WorldComplist.Count == 2 && so.m_SendPacketList.Count == 0));
		Assert.Equal("1", so.compQuestQue[0].quest_id);
		Assert.Equal(1, so.compQuestQue[0].stageidx);
		Assert.Equal("Y", so.m_MainQuest);
		Assert.Equal(1, so.iQuestMain);
		Assert.Equal("Y", QuestInfos.EnableQuestlist[0].m_RegionReward);
		Assert.Equal("101", QuestInfos.EnableSubQuestlist[0].quest_id); // the daily quest
		Assert.Equal("NULL", QuestInfos.EnableSubQuestlist[0].comp_cond);
		Transform daily = window.DailyQuest.transform.Find("Button_DailyQuest1");
		Assert.Equal("Catch fish", daily.Find("Label_quest").GetComponent<UILabel>().text); // from the dailyquest table
		Assert.Equal("1", daily.Find("Label_CountNow").GetComponent<UILabel>().text);
		Assert.Equal("3", daily.Find("Label_CountMax").GetComponent<UILabel>().text);
		Assert.True(daily.Find("Sprite (q_icon_now)").gameObject.activeSelf);
		Assert.Equal("1", QuestInfos.WorldComplist[0].stage); // sorted by stage
		Assert.Equal("Y", QuestInfos.WorldComplist[0].comp_YN);
		so.compQuestQue.Clear();
		so.QuestCompPopup = false;
	}

	// Job 36: collection / index book. SendIndexBookFishs.OnClick on a chosen collection -> collection_status,
	// whose reply fills the book's fish list popup and counts.
	[Fact]
	public void IndexBookFishButtonShowsTheCollectionsFish()
	{
		SceneParts.Scene();
		new GameObject("IndexBookSetFish").AddComponent<IndexBookSetFish>();
		Game.Obj("WaitLoading/Camera");
		Game.Obj("BackGround/Camera/IndexAnchor/main_list");
		Game.Obj("BackGround/Camera/IndexAnchor/Panel_back/Panel_topright_btn/btn3");
		Game.Label("BackGround/Camera/IndexAnchor/PopupFishlist/PanelPopupName/LabelName");
		Game.Obj("BackGround/Camera/IndexAnchor/PopupFishlist/Window Root/UIPanel (Clipped View)").AddComponent<UIPanel>().gameObject.AddComponent<UIDraggablePanel>();
		Game.Obj("BackGround/Camera/IndexAnchor/PopupFishlist/Window Root/UIPanel (Window)/Front_Fake_Fish").SetActive(false);
		GameObject grid = Game.Obj("BackGround/Camera/IndexAnchor/PopupFishlist/Window Root/UIPanel (Clipped View)/UIGrid");
		grid.AddComponent<UIGrid>();
		GameObject max = Game.Obj("BackGround/Camera/IndexAnchor/PopupFishlist/PanelFishValue/LabelMaxfish");
		max.AddComponent<UILabel>();
		GameObject now = Game.Obj("BackGround/Camera/IndexAnchor/PopupFishlist/PanelFishValue/LabelNowFish");
		now.AddComponent<UILabel>();
		Game.Obj("BackGround/Camera/IndexAnchor/PopupFishlist").SetActive(false);
		EngineLoop.RunFrame();
		SharedObject2.GetInstance().IndexBookSelectObj = "1";
		SharedObject2.GetInstance().m_IndexBookName = "Region 1";
		SharedObject2.GetInstance().m_CollectionFishCnt = 0;

		new GameObject("btn").AddComponent<SendIndexBookFishs>().SendMessage("OnClick");

		Assert.Equal("1", SharedObject2.GetInstance().g_CollectionID);
		Assert.True(Game.RunUntil(() => SharedObject2.GetInstance().m_CollectionFishCnt > 0));
		Assert.Equal(4, SharedObject2.GetInstance().m_CollectionFishCnt);
		Assert.Same(grid, SharedObject2.GetInstance().g_CollectionFishGrid);
		Assert.Equal("4", max.GetComponent<UILabel>().text);
		Assert.Equal("2", now.GetComponent<UILabel>().text); // the collected ones
		Assert.True(GameObject.Find("Front_Fake_Fish").activeSelf); // the fish load from their bundles
		Assert.True(GameObject.Find("PopupFishlist").activeSelf);
		Assert.Equal("Region 1", GameObject.Find("LabelName").GetComponent<UILabel>().text);
	}

	// Job 37: tutorial. The tutorial's exit button (ClickTutorialRe "Btn_exit") reports the skip with
	// tutorial_complete; the reply moves a replayed tutorial on a step and shows the reward. A replay
	// button (ClickTutorialRe) goes to the stage screen in tutorial mode.
	[Fact]
	public void TutorialExitReportsTheSkipAndTheReplyStepsTheTutorial()
	{
		SceneParts.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		GameObject popup = Game.Obj("Tutorial/Camera/Anchor/popup_complete");
		Game.Obj("Tutorial/Camera/Anchor/popup_complete/Panel/Sprite (icon_gold)").AddComponent<UISprite>();
		Game.Label("Tutorial/Camera/Anchor/popup_complete/Panel/Label");
		popup.SetActive(false);
		so.g_CompQuestRegionID = so.g_CompQuestStageID = so.g_CompQuestNum = string.Empty;
		so.g_CurTutorialIndex = "2";
		so.g_TutorialNum = "2";
		so.g_TutorialRetry = true;

		new GameObject("Btn_exit").AddComponent<ClickTutorialRe>().SendMessage("OnClick");

		Assert.Contains("\"tutorial_id\":\"2\"", so.m_SendPacketList[0].m_PackData.Replace(" ", ""));
		Assert.Equal("skip", so.g_TutorialType);
		Assert.True(Game.RunUntil(() => popup.activeSelf));
		Assert.Equal("3", so.g_TutorialNum);
		Assert.True(so.m_IsTutorial);
		Assert.Equal("icon_cash", popup.transform.Find("Panel/Sprite (icon_gold)").GetComponent<UISprite>().spriteName);
		Assert.Equal("5", popup.transform.Find("Panel/Label").GetComponent<UILabel>().text);

		// A replay button starts that tutorial again on the stage screen.
		Game.SceneChange();
		EngineLoop.RunFrame();
		so.g_CurTutorialIndex = "0";
		GameObject replay = Game.Obj("TutorialList/Panel_1/Btn_replay");
		replay.AddComponent<ClickTutorialRe>().m_TutorialIndex = "1";
		replay.SendMessage("OnClick");
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Contains("Scene_stage_Android")));
		Assert.Equal("1", so.g_TutorialNum);
		Assert.True(so.m_IsTutorial);
		so.m_IsTutorial = so.m_StopIngame = so.g_TutorialRetry = false;
		so.g_TutorialNum = so.g_CurTutorialIndex = string.Empty;
	}
}
