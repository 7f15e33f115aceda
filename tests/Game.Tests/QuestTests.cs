using UnityEngine;
using Xunit;

public class QuestTests
{
	/// <summary>
	/// The quest screens a scene holds: the completion popup "Popup_Quest" (hidden) and the quest window "GlobalQuest"
	/// (its stage list, a stage's quests, the daily quests, and a quest's popup "popup_mainbasic"). Returns the window.
	/// </summary>
	public static Quest Windows()
	{
		GlobalQuestPopup popup = Game.Fill(Game.Add<GlobalQuestPopup>("Popup_Quest"), typeof(UILabel));
		popup.Icon.AddComponent<UISprite>();
		popup.GradeBack.AddComponent<UISprite>();
		Game.Obj("Popup_Quest/Panel_money/Sprite (icon_cash)");
		Game.Obj("Popup_Quest/Panel_money/Sprite (icon_gold)");
		foreach (string npc in new string[] { "", "2", "3", "4", "5", "6" })
			Game.Add<UISprite>("Popup_Quest/Npc/Sprite (npc)" + npc);
		foreach (string npc in "alice captain carrol clala elin jeff laban lorina luis".Split(' '))
			Game.Obj("Popup_Quest/Npc/npc_" + npc);
		foreach (string slot in "Rod Float Fishinggut Gbait Bait Hair Upper Pants Accessory".Split(' '))
			Game.Add<UISprite>("Popup_Quest/Item/Item" + slot);
		Game.Label("Popup_Quest/Camera/Anchor/popup_mainbasic/Panel_background/Label_Reward");
		Game.Label("Popup_Quest/Camera/Anchor/popup_mainbasic/Panel_reward/Panel_item/Label_ItemCnt");
		Game.Add<UIGrid>("Popup_Quest/Camera/Anchor/popup_mainbasic/Window Root/UIPanel (Clipped View)/UIGrid_Quest");
		Game.Obj("Popup_Quest/Camera").SetActive(false);
		string q = "GlobalQuest/Camera/Anchor/PanelQuest";
		Game.Add<GlobalQuest>("GlobalQuest").globalquest = Game.Obj(q);
		Quest window = Game.Add<UIPanel>(q).gameObject.AddComponent<Quest>();
		window.questpopup = Game.Obj(q + "/popup_mainbasic");
		Game.Fill(window);
		window.gameObject.AddComponent<UIDraggablePanel>();
		Game.Add<UIGrid>(q + "/WorldQuestGrid").gameObject.AddComponent<ChildOptimize>().Parent = window.gameObject;
		Game.Add<UIGrid>(q + "/StageQuestGrid");
		foreach (string label in new string[] { "StageName", "Now", "Max" })
			Game.Label(q + "/StageQuestName/Label_" + label);
		foreach (string label in new string[] { "quest", "desc", "CountNow", "CountMax" })
			Game.Label(q + "/DailyQuest/Button_DailyQuest1/Label_" + label);
		foreach (string icon in new string[] { "clear", "now", "reward" })
			Game.Obj(q + "/DailyQuest/Button_DailyQuest1/Sprite (q_icon_" + icon + ")");
		foreach (string part in new string[] { "PanelSideBlack", "Popup", "Panel_background", "Panel_Main1", "Panel_Main2", "Panel_daily" })
			Game.Obj(q + "/" + part);
		string p = q + "/popup_mainbasic/";
		foreach (string label in new string[] { "Label_title", "Label_Reward", "Label_quest/LabelQuest1", "Label_quest/LabelQuest1Now",
			"Label_quest/LabelQuest1max", "Label_quest/Skip_value/LabelCash" })
			Game.Label(p + "Panel_background/" + label);
		Game.Add<UISprite>(p + "Panel_background/Label_quest/SlicedSprite (icon_fishbowl)");
		foreach (string part in new string[] { "Label_quest/Button_skip", "Label_quest/Button_reward",
			"Label_quest/Background_clear", "Button_confirm", "Button_close", "Button_reward" })
			Game.Obj(p + "Panel_background/" + part);
		foreach (string npc in new string[] { "", "2", "3", "4", "5", "6" })
			Game.Add<UISprite>(p + "Panel_char/Sprite (npc)" + npc);
		foreach (string label in new string[] { "Panel_exp/Label_exp", "Panel_money/Label_gold", "Panel_item/Label_ItemNum", "Panel_item/Label_ItemCnt" })
			Game.Label(p + "Panel_reward/" + label);
		foreach (string item in "Rod Float Fishinggut Gbait Bait Hair Upper Pants Accessory Etc".Split(' '))
			Game.Add<UISprite>(p + "Panel_reward/Panel_item/Item" + item);
		Game.Add<UISprite>(p + "Panel_reward/Panel_item/Sprite (itembox_normal)");
		Game.Add<UIPanel>(p + "Window Root/UIPanel (Clipped View)").gameObject.AddComponent<UIDraggablePanel>();
		Game.Label(p + "Window Root/UIPanel (Clipped View)/UIGrid_Quest/indexbook_index/Label");
		foreach (string icon in new string[] { "gold", "cash" })
			Game.Obj(q + "/Panel_money/Sprite (icon_" + icon + ")");
		Game.Add<UISprite>("Popup_Quest/Etc/ItemEtc");
		Game.Label("Popup_Quest/Etc/Label_ItemNum");
		return window;
	}

	// Job 35: quests, main/stage and daily. A catch counts toward the open main quest (GlobalFunc.QuestExec): quest_exec's
	// completed quest shows its completion popup (SceneManager.MainQ, a daily one SubQ) with its bait reward,
	// quest_in_progress and quest_stage rebuild the lists; the popup's reward button (ClickQuestReward) claims it
	// (quest_complete), the reward popup shows and the next queued quest's popup follows, and the immediate-commit
	// confirm completes a quest at once; the quest window lists the stages (Quest_M1) and a chosen stage's quests
	// (quest_list, Quest_MainList).
	[Fact]
	public void QuestExecShowsTheCompletedQuestAndRebuildsTheQuestLists()
	{
		SceneParts.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.compQuestQue.Clear();
		so.m_FishDone = so.bStageQuestRecv = so.QuestCompPopup = false;
		GameDataObject.GetInstance().m_iMapID = 1;
		GameDataObject.GetInstance().m_iSelectedStage = 1;
		QuestInfos.WorldComplist.Clear();
		QuestInfos.EnableQuestlist.Clear();
		QuestInfos.EnableSubQuestlist.Clear();
		QuestInfos.EnableQuestlist.Add(new EnableQuestInfo { quest_id = "1", region_id = "1", stage_id = "1", quest_num = "1", comp_type = "8", success = "N" });
		Quest window = Windows();
		string q = "GlobalQuest/Camera/Anchor/PanelQuest";
		GlobalQuestPopup popup = Game.Obj("Popup_Quest").GetComponent<GlobalQuestPopup>();
		UILabel reward = Game.Label("Popup_Quest/Camera/Anchor/popup_mainbasic/Panel_background/Label_Reward");

		GlobalFunc.QuestExec("8", false, "");

		Assert.Contains("\"region_stage\":\"1_1\"", so.m_SendPacketList[0].m_PackData.Replace(" ", ""));
		Assert.True(Game.RunUntil(() => QuestInfos.WorldComplist.Count == 4 && so.m_SendPacketList.Count == 0));
		Assert.True(popup.transform.Find("Camera").gameObject.activeSelf);
		Assert.Empty(so.compQuestQue);
		Assert.Equal("Quest 1", popup.Title.GetComponent<UILabel>().text); // from the quest table
		Assert.Equal("100", popup.Gold.GetComponent<UILabel>().text); // the reply's reward
		Assert.Equal("Worm", reward.text); // the bait reward
		Assert.Equal("icon_bait_101", popup.Item.transform.Find("ItemBait").GetComponent<UISprite>().spriteName);
		Assert.Equal("Y", so.m_MainQuest);
		Assert.Equal(1, so.iQuestMain);
		Transform daily = window.DailyQuest.transform.Find("Button_DailyQuest1");
		Assert.Equal("Catch fish", daily.Find("Label_quest").GetComponent<UILabel>().text); // from the dailyquest table
		Assert.Equal("1", daily.Find("Label_CountNow").GetComponent<UILabel>().text);
		Assert.True(daily.Find("Sprite (q_icon_now)").gameObject.activeSelf);

		// A completed daily quest (a quest_exec reply with main_yn N, as the stand-in answers quest_exec for a main quest)
		// waits behind the main one.
		GlobalQuestPopup dailyPopup = Game.Fill(Game.Add<GlobalQuestPopup>("Popup_SubQuest"), typeof(UILabel));
		dailyPopup.Icon.AddComponent<UISprite>();
		Game.Obj("Popup_SubQuest/Camera").SetActive(false);
		Game.Reply("{\"res_id\":\"quest_exec_ok\",\"main_yn\":\"N\",\"quest_status\":{\"quest_seq\":\"5\",\"squest_id\":\"101\",\"success_yn\":\"Y\","
			+ "\"comp_type\":\"8\",\"curr_num\":\"3\",\"comp_num\":\"3\",\"immediate_cash\":\"1\",\"reward_exp\":\"10\",\"reward_gold\":\"100\",\"reward_cash\":\"0\"}}");
		Assert.True(Game.RunUntil(() => so.m_SendPacketList.Count == 0));
		Assert.False(dailyPopup.transform.Find("Camera").gameObject.activeSelf);

		// The popup's reward button claims the main quest (quest_complete); quest_complete_ok shows the reward popup, the
		// next queued quest's popup follows.
		foreach (string panel in new string[] { "PanelSideBlack", "Panel_daily", "Panel_Main1", "Panel_Main2", "Panel_background", "popup_mainbasic" })
			Game.Obj(q + "/" + panel);
		Game.Obj("Popup_Reword/Camera/Anchor/Panel_itemget");
		Game.Obj("Popup_Reword/Camera").SetActive(false);
		Game.Add<UserData>("UserData");

		popup.Btn_reward.AddComponent<ClickQuestReward>().SendMessage("OnClick");

		string complete = Game.Pending("quest_complete").Replace(" ", "");
		Assert.Contains("\"main_yn\":\"Y\"", complete);
		Assert.Contains("\"immediate_yn\":\"N\"", complete);
		Assert.Contains("\"quest_id\":\"1\"", complete);
		Assert.True(Game.RunUntil(() => dailyPopup.transform.Find("Camera").gameObject.activeSelf && so.m_SendPacketList.Count == 0));
		Assert.True(Game.Obj("Popup_Reword/Camera").activeSelf);
		Assert.False(popup.transform.Find("Camera").gameObject.activeSelf);
		Assert.Equal("Catch fish", dailyPopup.Title.GetComponent<UILabel>().text);
		Assert.Equal("5", so.SelectedQuestSeq);

		// The immediate-commit confirm (PopupQuestSkip's "Panel_immediate commit") completes the daily quest at once.
		GameObject confirm = Game.Obj(q + "/Popup/Panel_immediate commit/Button_OK");
		confirm.AddComponent<ClickQuestReward>().m_Immediate = "Y";
		confirm.SendMessage("OnClick");
		string immediate = Game.Pending("quest_complete").Replace(" ", "");
		Assert.Contains("\"main_yn\":\"N\"", immediate);
		Assert.Contains("\"immediate_yn\":\"Y\"", immediate);
		Assert.Contains("\"quest_seq\":\"5\"", immediate);
		Assert.True(Game.RunUntil(() => so.m_SendPacketList.Count == 0));

		// The window's main tab lists the stages (quest_stage, sorted by stage); a stage's row lists its quests.
		window.SendMessage("SetWorldQuestList");
		Assert.Equal(4, window.WorldQuestGrid.transform.childCount);
		Transform stage1 = window.WorldQuestGrid.transform.GetChild(0), stage2 = window.WorldQuestGrid.transform.GetChild(1);
		Assert.Equal("Stage1", stage1.Find("Label_quest").GetComponent<UILabel>().text);
		Assert.True(stage1.Find("Sprite (q_icon_clear)").gameObject.activeSelf);
		Assert.Equal("Stage2", stage2.Find("Label_quest").GetComponent<UILabel>().text);
		Assert.Equal("0", stage2.Find("Label_Now").GetComponent<UILabel>().text);
		Assert.False(stage2.Find("Sprite (q_icon_clear)").gameObject.activeSelf); // not cleared
		Assert.False(window.WorldQuestGrid.transform.GetChild(3).Find("Label_Now").gameObject.activeSelf); // Stage4 has no quests
		stage1.SendMessage("OnClick");
		Assert.Equal("Stage1", Game.Label(q + "/StageQuestName/Label_StageName").text);
		Assert.True(Game.RunUntil(() => window.StageQuestGrid.transform.childCount == 2));
		Transform quest1 = window.StageQuestGrid.transform.GetChild(0), quest2 = window.StageQuestGrid.transform.GetChild(1);
		Assert.Equal("Quest 1", quest1.Find("Label_quest").GetComponent<UILabel>().text);
		Assert.True(quest1.Find("Sprite (q_icon_clear)").gameObject.activeSelf); // comp_yn Y
		Assert.Equal("Quest 2", quest2.Find("Label_quest").GetComponent<UILabel>().text);
		Assert.False(quest2.Find("Sprite (q_icon_clear)").gameObject.activeSelf); // comp_yn N
		so.QuestCompPopup = false;
		so.m_PopupList.Clear();
	}

	// Job 36: collection / index book. The book's start (indexbook.Start) lists the collections (collection_list,
	// indexbook_index), the first chosen with its detail; choosing one (SelectIndex) shows its reward, and its fish button
	// (SendIndexBookFishs) asks for collection_status, whose fish load from their bundle into the fish list
	// (ScrollFishList), two a row; a fish's button shows its detail (indexFishDetail, collection_top_record).
	[Fact]
	public void IndexBookListsTheCollectionsAndTheChosenCollectionsFish()
	{
		SceneParts.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.m_BeforScene = "Scene_main";
		string a = "BackGround/Camera/IndexAnchor/";
		Game.Add<UISlicedSprite>(a + "Panel_back/Panel_topright_btn/btn3/Background");
		IndexBookBaseInfo user = Game.Add<IndexBookBaseInfo>("BackGround");
		user.m_IndexUserDataPenal = Game.Obj("BackGround/UserData");
		foreach (string label in new string[] { "level", "id", "gold", "exp", "cash" })
			Game.Label("BackGround/UserData/Label_" + label);
		SelectIndexInfo info = Game.Fill(Game.Add<SelectIndexInfo>(a + "main_list"), typeof(UILabel));
		Game.Add<UISprite>(a + "main_list/icon/SlicedSprite (bg_itemspace)");
		foreach (string slot in "Rod Float Fishinggut Gbait Bait Hair Upper Pants Accessory".Split(' '))
			Game.Add<UISprite>(a + "main_list/icon/Item" + slot);
		Game.Label(a + "main_list/PanelInfo/PanelBot/Label_ItemCnt");
		foreach (string button in new string[] { "Button_Reward/Background", "Button_RewardComp", "Button_RewardDefault" })
			Game.Obj(a + "main_list/PanelInfo/PanelNext/" + button);
		GameObject list = Game.Add<UIGrid>(a + "main_list/UIGrid").gameObject;
		Game.Label(a + "PopupFishlist/PanelPopupName/LabelName");
		Game.Add<UIPanel>(a + "PopupFishlist/Window Root/UIPanel (Clipped View)").gameObject.AddComponent<UIDraggablePanel>();
		GameObject grid = Game.Add<UIGrid>(a + "PopupFishlist/Window Root/UIPanel (Clipped View)/UIGrid").gameObject;
		GameObject fake = Game.Obj(a + "PopupFishlist/Window Root/UIPanel (Window)/Front_Fake_Fish");
		UILabel max = Game.Label(a + "PopupFishlist/PanelFishValue/LabelMaxfish");
		UILabel now = Game.Label(a + "PopupFishlist/PanelFishValue/LabelNowFish");
		Game.Obj(a + "PopupFishlist").SetActive(false);
		SelectFishInfo fishInfo = Game.Fill(Game.Add<SelectFishInfo>(a + "PopupFishInfo"), typeof(UILabel));
		fishInfo.rarity.AddComponent<UISprite>();
		Game.Label(a + "PopupFishInfo/PanelFishImage/Label");
		Transform cube = Game.Obj(a + "PopupFishInfo/PanelFishImage/Cube").transform;
		Game.Obj(a + "PopupFishInfo/PanelFishImage/Sprite (icon_rarity)");
		foreach (string rank in new string[] { "PanelMyRanking", "PanelNumberOne" })
			Game.Add<UISprite>(a + "PopupFishInfo/" + rank + "/PanelRankImage/Sprite (grade_s)");
		foreach (string label in new string[] { "PanelMyRanking/LabelLength", "PanelNumberOne/LabelUserName", "PanelNumberOne/LabelFishlength" })
			Game.Label(a + "PopupFishInfo/" + label);
		Game.Obj(a + "PopupFishInfo").SetActive(false);
		Game.Obj("WaitLoading/Camera");
		Game.Add<IndexBookSetFish>("IndexBookSetFish");
		Game.Add<indexbook>("BackGround");

		Assert.True(Game.RunUntil(() => list.transform.childCount == 1));
		Transform collection = list.transform.GetChild(0);
		Assert.Equal("Region 1", collection.Find("LabelName").GetComponent<UILabel>().text);
		Assert.Equal("4", collection.Find("LabelMaxfish").GetComponent<UILabel>().text);
		Assert.False(collection.Find("Sprite (icon_reward)").gameObject.activeSelf); // 2 of 4: no reward yet
		Assert.True(collection.Find("UISlicedSpriteAct").gameObject.activeSelf); // the first is chosen on entry
		Assert.Equal("Fish of region 1", info.Desc.GetComponent<UILabel>().text); // and its detail shows
		collection.SendMessage("OnClick");
		Assert.Equal("Worm", info.item.GetComponent<UILabel>().text); // the bait reward
		Assert.Equal("icon_bait_101", info.icon.transform.Find("ItemBait").GetComponent<UISprite>().spriteName);

		new GameObject("btn").AddComponent<SendIndexBookFishs>().SendMessage("OnClick");

		Assert.Equal("col_000", so.g_CollectionID);
		Assert.True(Game.RunUntil(() => grid.transform.childCount == 2 && so.m_CollectionFishCnt == 0));
		Transform row = grid.transform.GetChild(1);
		Assert.Equal("Trout", row.Find("Button1/LabelName1").GetComponent<UILabel>().text);
		Assert.Equal("King Pike", row.Find("Button2/LabelName2").GetComponent<UILabel>().text);
		Assert.Equal(Color.black, row.Find("Button2/Cube2/f208_08_24/f208_08_24").gameObject.renderer.material.color); // uncollected
		Assert.Equal("4", max.text);
		Assert.Equal("2", now.text); // the collected ones
		Assert.False(fake.activeSelf); // the fish have loaded
		Assert.Equal("Region 1", Game.Label(a + "PopupFishlist/PanelPopupName/LabelName").text);

		// A fish's button (indexFishDetail) opens its info, asks for its top record and loads its model.
		row.Find("Button1").SendMessage("OnClick");

		Assert.True(Game.Obj(a + "PopupFishInfo").activeSelf);
		Assert.False(Game.Obj(a + "PopupFishlist").activeSelf);
		Assert.Equal("Trout", Game.Label(a + "PopupFishInfo/PanelFishImage/Label").text);
		Assert.Equal("Shrimp", fishInfo.bait.GetComponent<UILabel>().text);
		Assert.Contains("\"fish_id\":\"2\"", Game.Pending("collection_top_record").Replace(" ", ""));
		Assert.True(Game.RunUntil(() => so.m_SendPacketList.Count == 0 && cube.Find("f190_08_21") != null && cube.Find("f190_08_21").gameObject.activeSelf));
		Assert.Equal("Angler", Game.Label(a + "PopupFishInfo/PanelNumberOne/LabelUserName").text);
		Assert.Equal(Color.black, cube.Find("f190_08_21/f190_08_21").gameObject.renderer.material.color); // uncollected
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
		Game.Add<UserData>("UserData");
		so.g_CompQuestRegionID = so.g_CompQuestStageID = so.g_CompQuestNum = string.Empty;
		so.g_CurTutorialIndex = "2";
		so.g_TutorialNum = "2";
		so.g_TutorialRetry = true;

		new GameObject("Btn_exit").AddComponent<ClickTutorialRe>().SendMessage("OnClick");

		Assert.Contains("\"tutorial_id\":\"2\"", so.m_SendPacketList[0].m_PackData.Replace(" ", ""));
		Assert.Equal("skip", so.g_TutorialType);
		Assert.True(Game.RunUntil(() => popup.activeSelf && so.m_SendPacketList.Count == 0)); // then basic_info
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
