using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads the main quest table ("quest") into a static list, and holds the quest progress lists
/// that the quest replies fill. Columns: idx, world, stage, num, stagename, name, npcname, BC, AC,
/// condition, level, comp_type, comp_cond, comp_num, exp, gold, cash, skip_price, condition_icon,
/// rewarditem, coupon id, coupon count.
/// </summary>
public class QuestInfos : MonoBehaviour {
	private CSVReader quest_script = new CSVReader();

	public static List<QuestInfo> Questlist = new List<QuestInfo>();
	public static List<EnableQuestInfo> EnableQuestlist = new List<EnableQuestInfo>();
	public static List<SubQuestInfo> EnableSubQuestlist = new List<SubQuestInfo>();
	public static List<WorldComp> WorldComplist = new List<WorldComp>();

	void Start()
	{
		Questlist.Clear();

		quest_script.parse(GLOBAL.GetBundleDocumentsData("quest"), false);
		// 헤더부분은 제외
		for (int i = 1; i < quest_script.row; i++)
		{
			string[] v = quest_script.get_row_array(i);
			QuestInfo info = new QuestInfo();
			info.idx = v[0];
			info.world = v[1];
			info.stage = v[2];
			info.num = v[3];
			info.stagename = v[4];
			info.name = v[5];
			info.npcname = v[6];
			info.BC = v[7];
			info.AC = v[8];
			info.condition = v[9];
			info.level = v[10];
			info.comp_type = v[11];
			info.comp_cond = v[12];
			info.comp_num = v[13];
			info.exp = v[14];
			info.gold = v[15];
			info.cash = v[16];
			info.skip_price = v[17];
			info.condition_icon = v[18];
			info.rewarditem = v[19];
			info.m_RewardCoponID = v[20];
			info.m_RewardCoponIDCnt = v[21];
			Questlist.Add(info);
		}
	}

	public List<QuestInfo> GetQuestList()
	{
		return Questlist;
	}

	/// <summary>
	/// The quest numbered num of stage (world, stage); null when there is none.
	/// </summary>
	public QuestInfo GetMainQuestInfo(string world, string stage, string num)
	{
		foreach (QuestInfo info in Questlist)
		{
			if (info.world == world && info.stage == stage && info.num == num)
				return info;
		}
		return null;
	}
}
