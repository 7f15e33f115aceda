/// <summary>
/// Plain data holder whose fields are all public strings, so any numeric-looking values stay
/// unparsed and unchecked.
/// </summary>
public class CTrans_Info
{
    public string issue_seq;
    public string item_id;
    public string item_nm;
    public string item_grade;
    public string req_lvl;
    public string enchant_lvl;
    public string synth_lvl;
    public string bonus_prob;
    public string synth_trans_cost;
}
