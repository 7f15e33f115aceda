/*
 * QuestExecOK wraps one QuestStatus under quest_status, together with main_yn, category and
 * res_id. QuestStatus flattens a quest into strings: the quest, squest, stage and region ids,
 * comp_type, comp_cond and the counts, the yn flags, and the gold, cash, exp, item and coupon
 * rewards. quest_status stays null until assigned.
 */
using System.Runtime.Serialization.Json;

public class QuestStatus {
    public QuestStatus() {
    }
    public string success_yn {
        get;
        set;
    }
    public string immediate_cash {
        get;
        set;
    }
    public string reward_coupon_qty {
        get;
        set;
    }
    public string region_id {
        get;
        set;
    }
    /// <summary>
    /// comp_num and curr_num are text, so a progress check parses both: curr_num "3" of comp_num
    /// "5" leaves 2. Comparing the strings directly mis-orders values such as "10" and "9".
    /// </summary>
    public string comp_num {
        get;
        set;
    }
    public string quest_num {
        get;
        set;
    }
    public string reward_exp {
        get;
        set;
    }
    public string reward_item_id {
        get;
        set;
    }
    public string comp_type {
        get;
        set;
    }
    public string reward_ctg {
        get;
        set;
    }
    public string comp_cond {
        get;
        set;
    }
    public string reward_item_qty {
        get;
        set;
    }
    public string comp_yn {
        get;
        set;
    }
    public string curr_num {
        get;
        set;
    }
    public string reward_gold {
        get;
        set;
    }
    public string curr_yn {
        get;
        set;
    }
    public string reward_coupon_id {
        get;
        set;
    }
    public string quest_id {
        get;
        set;
    }
    public string stage_id {
        get;
        set;
    }
    public string reward_cash {
        get;
        set;
    }
    public string quest_seq {
        get;
        set;
    }
    public string squest_id {
        get;
        set;
    }
    public string region_stage {
        get;
        set;
    }
    /// <summary>
    /// reward_item_id, reward_item_qty and reward_item_grade describe one item reward as three
    /// independent strings.
    /// </summary>
    public string reward_item_grade {
        get;
        set;
    }
}
public class QuestExecOK {
    public QuestExecOK() {
    }
    public string main_yn {
        get;
        set;
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    public QuestStatus quest_status {
        get;
        set;
    }
}
