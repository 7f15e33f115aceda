using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A new scene (Game.Scene()) out of the tutorial, for the character played last.</summary>
static class SceneParts
{
	public static GameObject Scene()
	{
		GameObject sm = Game.Scene();
		SharedObject2.GetInstance().m_IsTutorial = false;
		GameDataObject.GetInstance().m_sLastPlayID = "1";
		return sm;
	}
}

public class CoreTests
{
	static void Pending(params string[] reqIds)
	{
		foreach (string id in reqIds)
		{
			PacketData p;
			p.m_PackData = "{\"req_id\":\"" + id + "\"}";
			p.m_ReqID = id;
			p.m_IsPackSend = true;
			SharedObject2.GetInstance().m_SendPacketList.Add(p);
		}
	}

	static string[] PendingIds()
	{
		return SharedObject2.GetInstance().m_SendPacketList.Select(p => p.m_ReqID).ToArray();
	}

	// PacketListCheck: a reply takes its request (REQ_ID_ok or REQ_ID_fail) off the pending list and is
	// dispatched on its res_id; a reply whose text holds "server_close" shows the closure popup instead.
	[Fact]
	public void RepliesAreMatchedToTheirRequestsAndDispatchedOnResId()
	{
		SceneParts.Scene();
		GameObject closed = Game.Obj("Popup_Server_Close/Camera");
		closed.SetActive(false);
		QuestInfos.WorldComplist.Clear();
		Pending("quest_stage", "push_config_info", "collection_list");
		string stage = "{\"res_id\":\"quest_stage_ok\",\"quest_stage\":[{\"region_id\":\"1\",\"stage_id\":\"1\",\"stage_nm\":\"S\",\"all\":\"1\",\"comp\":\"1\",\"reward_enable\":\"N\"}]}";
		NetworkManager.GetInstance().m_PacketList.Add(stage);
		NetworkManager.GetInstance().m_PacketList.Add("{\"res_id\":\"push_config_info_fail\",\"code\":\"no_reply\"}");

		EngineLoop.RunFrame();

		Assert.Equal(new string[] { "collection_list" }, PendingIds());
		Assert.Equal(0f, SharedObject2.GetInstance().m_PacketWaitTime);
		Assert.Empty(NetworkManager.GetInstance().m_PacketList);
		Assert.Equal("Y", QuestInfos.WorldComplist[0].comp_YN); // RecvQuestStageOK ran

		QuestInfos.WorldComplist.Clear();
		NetworkManager.GetInstance().m_PacketList.Add(stage.Replace("\"S\"", "\"server_close\""));
		EngineLoop.RunFrame();
		Assert.True(closed.activeSelf);
		Assert.Empty(QuestInfos.WorldComplist);
	}

	// PacketAnalyzer_fishing.CheckTime: after 20 s without a reply, repeated requests are dropped down to one, the
	// network error popup shows, and the status page is asked whether the server is closed (open: the wait restarts).
	[Fact]
	public void UnansweredRequestsRaiseTheNetworkErrorAfterTwentySeconds()
	{
		SceneParts.Scene();
		GLOBAL.isCloseServer = false;
		GameObject popup = Game.Obj("Popup_NetError/Camera/Anchor/popup_a-1");
		Game.Label("Popup_NetError/Camera/Anchor/popup_a-1/text");
		Game.Label("Popup_NetError/Camera/Anchor/popup_a-1/bt1/Label");
		Game.Label("Popup_NetError/Camera/Anchor/popup_a-1/bt2/Label");
		GameObject.Find("Popup_NetError").AddComponent<NetworkErrPopup>();
		GameObject camera = GameObject.Find("Popup_NetError").transform.Find("Camera").gameObject;
		camera.SetActive(false);
		GameObject indicator = GameObject.Find("LoadingCircle").transform.Find("Camera").gameObject;
		indicator.SetActive(false);
		Pending("quest_list", "quest_list", "main_info");

		EngineLoop.RunFrames(990); // 19.8 s
		Assert.True(indicator.activeSelf);
		Assert.False(camera.activeSelf);
		Assert.Equal(3, PendingIds().Length);

		EngineLoop.RunFrames(11);
		Assert.True(camera.activeSelf);
		Assert.Equal("L24", popup.transform.Find("text").GetComponent<UILabel>().text);
		Assert.Equal(new string[] { "quest_list", "main_info" }, PendingIds());
		Assert.True(Game.RunUntil(() => !indicator.activeSelf)); // the status page answered: not closed
		Assert.False(GLOBAL.isCloseServer);
		SharedObject2.GetInstance().m_SendPacketList.Clear();
		Game.RunUntil(() => false, 0.5); // the status checks of the frames before the answer come back here
	}

	// ResManager.coCheckCDNConfig: the saved fh_version against the CDN's bundle list (7 bundles, version 1).
	[Theory]
	[InlineData(6, "Doc", 1, true)]   // another bundle count
	[InlineData(7, "Docs", 1, true)]  // another name
	[InlineData(7, "Doc", 0, true)]   // a lower version
	[InlineData(7, "Doc", 1, false)]  // the same
	public void StartAsksForTheDownloadPopupWhenTheSavedBundleVersionsDiffer(int count, string firstName, int ver, bool popup)
	{
		Game.Reset();
		string[] names = { firstName, "Logo", "Fish", "Float", "Rod", "Stage", "Items" };
		string list = string.Join(",", names.Take(count).Select((n, i) => "{\"name\":\"" + n + "\",\"ver\":" + (i == 0 ? ver : 1) + "}"));
		File.WriteAllText(GLOBAL.GetPathForDocumentsFile(GLOBAL.strABVersionFileName), "{\"ver_list\":[" + list + "]}");
		GLOBAL.isWifiPopup = false;

		Game.Selector();

		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Count > 0));
		Assert.Equal(popup, GLOBAL.isWifiPopup);
	}

	// The tables as the program reads them from the Doc bundle, through XmlDatabase and the table
	// components on "SceneManager".
	[Fact]
	public void TablesLoadFromTheDocBundleWithTheirValues()
	{
		GameObject sm = SceneParts.Scene();
		XmlDatabase db = XmlDatabase.GetInstance();

		Assert.Equal(4, db.GetFishInfoCount());
		Assert.Equal("King Pike", db.GetFishInfo(3).m_sEName);
		Assert.Equal("f208_08_24", db.GetFishInfo(3).m_sFileName);
		Assert.Equal(6, db.GetMapInfo(1).m_TimeStageInfo[1].m_iEnterLevel);
		Assert.Equal(8, sm.GetComponent<QuestInfos>().GetQuestList().Count);
		Assert.Equal("1", sm.GetComponent<QuestInfos>().GetMainQuestInfo("1", "1", "2").comp_cond);
		Assert.Equal("3", sm.GetComponent<DailyQuests>().GetQuestInfo("101").comp_num);
		Assert.Equal(3f, sm.GetComponent<SettingTable>().GetValueBySettingName("Catch_wait_time"));
		Assert.Equal("105", sm.GetComponent<LevBasicState>().GetTensionMax(1));
		Assert.Equal("200", sm.GetComponent<ExpTable>().GetMaxExp(2));
		Assert.Equal("Tutorial 3", sm.GetComponent<TutorialTextInfo>().GetTutorialText("3"));
		Assert.Equal("L24", CConvertKorean.KoreaHashTable["24"]);
	}

	// CSVReader: row 0 is the header the loaders skip; "..." quoting keeps commas and "" quotes; blank lines drop;
	// short rows are padded with null to the widest row.
	[Fact]
	public void CsvReaderKeepsQuotedCellsAndPadsShortRows()
	{
		string root = Resources.Root;
		Resources.Root = Path.Combine(Path.GetTempPath(), "fishing-csv-" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Resources.Root);
		File.WriteAllText(Path.Combine(Resources.Root, "t.csv"), "\uFEFFidx,name,desc\r\n1,\"Bass, big\",\"say \"\"hi\"\"\"\r\n\r\n2,Pike\r\n");
		CSVReader csv = new CSVReader();
		csv.parse(Resources.Load("t") as TextAsset, false);
		Resources.Root = root;

		Assert.Equal(3, csv.row);
		Assert.Equal(3, csv.column);
		Assert.Equal(new string[] { "idx", "name", "desc" }, csv.get_row_array(0));
		Assert.Equal(new string[] { "1", "Bass, big", "say \"hi\"" }, csv.get_row_array(1));
		Assert.Equal(new string[] { "2", "Pike", null }, csv.get_row_array(2));
		csv.parse(null, false);
		Assert.Equal(0, csv.row);
	}
}
