/// <summary>
/// One quest: a row of the main quest table (QuestInfos) or of dailyquest (DailyQuests); the
/// progress fields are written from server replies and popups. All values are text.
/// </summary>
public class QuestInfo
{
	public string idx;
	public string world;
	public string stage;
	public string num;
	public string stagename;
	public string name;
	public string npcname;
	// 클리어 전/후 대사
	public string BC;
	public string AC;
	public string condition;
	public string level;
	public string comp_type;
	public string comp_cond;
	public string comp_num;
	public string exp;
	public string gold;
	public string cash;
	public string skip_price;
	public string condition_icon;
	public string rewarditem;
	public string m_RewardCoponID;
	public string m_RewardCoponIDCnt;

	public string enable;
	public string success;
	public string clear;
	public string curr_num;
	public string m_RewardItemCnt;
	public string m_RewardItemGrade;
}
