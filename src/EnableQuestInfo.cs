/// <summary>
/// A main quest in progress, from the quest list reply.
/// </summary>
public class EnableQuestInfo
{
	public string quest_id;
	public string region_id;
	public string stage_id;
	public string quest_num;
	public string comp_type;
	public string comp_cond;
	public string curr_num;
	public string success;
	public string m_RewardItemCnt;
	public string m_RewardGrade;
	// "Y" / "N"
	public string m_RegionReward;
}
