/*
 * GachaExecOK holds a NextCost and a list of PrizeList entries beside category and res_id. Each
 * PrizeList carries win_lose, prize and lose_gold strings and may point to a GachaSupplyInfo and a
 * GachaItemInfo. GachaItemInfo holds the item's stat and upgrade values as strings, including qty
 * and gain_qty, which Item_Info lacks. No member is initialized, so every nested object and list
 * is null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class GachaItemInfo {
    public GachaItemInfo() {
    }
    /// <summary>
    /// Flag-style values such as can_equip_yn are strings, not bool, so tests on them compare text.
    /// </summary>
    public string can_equip_yn {
        get;
        set;
    }
    public string desc {
        get;
        set;
    }
    public string tension_enhance {
        get;
        set;
    }
    public string curr_equiped_yn {
        get;
        set;
    }
    public string skill_rage_raise {
        get;
        set;
    }
    public string attack_rage_raise {
        get;
        set;
    }
    public string exp_inc {
        get;
        set;
    }
    public string parts {
        get;
        set;
    }
    public string item_grade {
        get;
        set;
    }
    public string crazy_rage_descend {
        get;
        set;
    }
    public string tension_recovery {
        get;
        set;
    }
    public string reel_rage_raise {
        get;
        set;
    }
    public string critical {
        get;
        set;
    }
    public string anger_rage_descend {
        get;
        set;
    }
    public string time_enhance {
        get;
        set;
    }
    public string distance_rage_raise {
        get;
        set;
    }
    public string tension_recovery_inc {
        get;
        set;
    }
    public string release_rage_descend {
        get;
        set;
    }
    public string dive_rage_descend {
        get;
        set;
    }
    /// <summary>
    /// qty and gain_qty are both strings kept side by side, so code that needs their sum or
    /// difference parses each first.
    /// </summary>
    public string qty {
        get;
        set;
    }
    public string req_lvl {
        get;
        set;
    }
    public string gold_inc {
        get;
        set;
    }
    public string sell_cost {
        get;
        set;
    }
    public string tension_resist {
        get;
        set;
    }
    public string hold_rage_raise {
        get;
        set;
    }
    public string gain_qty {
        get;
        set;
    }
    public string attack_inc {
        get;
        set;
    }
    public string item_id {
        get;
        set;
    }
    public string attack {
        get;
        set;
    }
    public string fish_move_jam {
        get;
        set;
    }
    public string reel_speed_inc {
        get;
        set;
    }
    public string reel_speed {
        get;
        set;
    }
    /// <summary>
    /// With dur "9" and max_dur "50", an ordinal string comparison ranks "9" above "50", so parse
    /// both before comparing.
    /// </summary>
    public string max_dur {
        get;
        set;
    }
    public string repair_cost {
        get;
        set;
    }
    public string issue_seq {
        get;
        set;
    }
    public string enchant_lvl {
        get;
        set;
    }
    public string bind_type {
        get;
        set;
    }
    public string gender {
        get;
        set;
    }
    public string bind {
        get;
        set;
    }
    public string enchant_cost_gold {
        get;
        set;
    }
    public string dur {
        get;
        set;
    }
    public string enchant_cost_ench {
        get;
        set;
    }
    public string hold_time_enhance {
        get;
        set;
    }
    public string high_tension_resist {
        get;
        set;
    }
    public string ph_tension_penalty {
        get;
        set;
    }
    public string hold_move_resist {
        get;
        set;
    }
    public string fish_recovery_resist {
        get;
        set;
    }
    public string high_tension_attack_inc {
        get;
        set;
    }
    public string ph_tension_recovery {
        get;
        set;
    }
    public string ph_impact {
        get;
        set;
    }
    public string max_growth {
        get;
        set;
    }
    /// <summary>
    /// curr_exp and curr_max_exp are separate strings, so a progress fraction such as "30" of "120"
    /// (0.25) must be computed from parsed numbers, guarding against a zero or unparsable maximum.
    /// </summary>
    public string curr_max_exp {
        get;
        set;
    }
    public string curr_exp {
        get;
        set;
    }
    public string grow_or_ench {
        get;
        set;
    }
    public string ability {
        get;
        set;
    }
    public string growth {
        get;
        set;
    }
    /// <summary>
    /// synth_lvl, max_synth and next_synth are independent strings, and nothing here keeps
    /// synth_lvl within max_synth.
    /// </summary>
    public string synth_lvl {
        get;
        set;
    }
    public string max_synth {
        get;
        set;
    }
    public string next_synth {
        get;
        set;
    }
}
public class PrizeList {
    public PrizeList() {
    }
    public string win_lose {
        get;
        set;
    }
    public string prize {
        get;
        set;
    }
    public string lose_gold {
        get;
        set;
    }
    /// <summary>
    /// May be null; a prize can carry supply_info, item_info, both or neither, so check each one
    /// before reading it.
    /// </summary>
    public GachaSupplyInfo supply_info {
        get;
        set;
    }
    public GachaItemInfo item_info {
        get;
        set;
    }
}
/// <summary>
/// cost, currency and sale_per are separate strings, and nothing in this class combines them into a
/// final price.
/// </summary>
public class NextCost {
    public NextCost() {
    }
    public string currency {
        get;
        set;
    }
    public string sale_per {
        get;
        set;
    }
    public string cost {
        get;
        set;
    }
}
public class GachaExecOK {
    public GachaExecOK() {
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    public NextCost next_cost {
        get;
        set;
    }
    /// <summary>
    /// Null until assigned; an empty list and a null list are distinct states, and a reader must
    /// handle both.
    /// </summary>
    public List<PrizeList> prize_list {
        get;
        set;
    }
}
