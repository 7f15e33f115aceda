/// <summary>
/// The item being synthesised: its bonus chance, cost, and current and next stats; all values stay strings.
/// </summary>
public class CSynth_Info
{
    public string item_id;
    public string item_nm;
    public string item_grade;
    public string enchant_lvl;
    public string synth_lvl;
    public string next_synth_lvl;
    public string bonus_prob;
    public string synth_cost;
    public string curr_attack;
    public string next_attack;
    public string curr_reel_speed;
    public string next_reel_speed;
    public string curr_critical;
    public string next_critical;
    public string curr_tension_recovery;
    public string next_tension_recovery;
    public string curr_exp_inc;
    public string next_exp_inc;
    public string curr_gold_inc;
    public string next_gold_inc;
    public string curr_time_enhance;
    public string next_time_enhance;
}
