using UnityEngine;
using Xunit;

public class QuestTests
{
	// Job 35: quests, main/stage and daily. A catch counts toward the open main quest (GlobalFunc.QuestExec):
	// quest_exec queues the completed quest, then quest_in_progress and quest_stage rebuild the lists.
	[Fact]
	public void QuestExecQueuesTheCompletedQuestAndRebuildsTheQuestLists()
	{
		Net.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		so.compQuestQue.Clear();
		GameDataObject.GetInstance().m_iMapID = 1;
		GameDataObject.GetInstance().m_iSelectedStage = 1;
		QuestInfos.WorldComplist.Clear();
		QuestInfos.EnableQuestlist.Clear();
		QuestInfos.EnableQuestlist.Add(new EnableQuestInfo { quest_id = "1", region_id = "1", stage_id = "1", quest_num = "1", comp_type = "8", success = "N" });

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
		Assert.Equal("1", QuestInfos.WorldComplist[0].stage); // sorted by stage
		Assert.Equal("Y", QuestInfos.WorldComplist[0].comp_YN);
	}
}
