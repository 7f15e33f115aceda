/// <summary>
/// One item that can be used up in the synthesis, with its success chance; all values stay strings.
/// </summary>
public class CSynth_Prob
{
    public string issue_seq;
    public string item_id;
    public string item_nm;
    public string item_grade;
    public string req_lvl;
    public string enchant_lvl;
    public string synth_lvl;
    public string succ_prob;
}
