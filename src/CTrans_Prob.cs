/// <summary>
/// String-only record sharing most fields with CTrans_Info and adding succ_prob and big_succ_prob,
/// all kept unparsed.
/// </summary>
public class CTrans_Prob
{
    public string issue_seq;
    public string item_id;
    public string item_nm;
    public string item_grade;
    public string succ_prob;
    public string big_succ_prob;
    public string synth_lvl;
    public string enchant_lvl;
    public string req_lvl;
}
