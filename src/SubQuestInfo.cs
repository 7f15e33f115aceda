/// <summary>
/// A daily (sub) quest in progress, from the quest list reply.
/// </summary>
public class SubQuestInfo
{
	public string quest_seq;
	public string quest_id;
	public string comp_type;
	public string comp_cond;
	public string exp;
	public string skip_price;
	public string curr_num;
	public string comp_num;
	public string success;
	public string region_stage;
}
