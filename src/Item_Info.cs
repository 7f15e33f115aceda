/*
 * Item_Info is a flat holder for one item's values: equip and bind flags, durability, enchant,
 * growth and synthesis levels, costs and stat modifiers, each a string with no initializer. It
 * uses the same member names as GachaItemInfo but lacks qty and gain_qty, so a mapping between the
 * two leaves those out.
 */
using System.Runtime.Serialization.Json;

public class Item_Info {
    public Item_Info() {
    }
    public string can_equip_yn {
        get;
        set;
    }
    public string hold_time_enhance {
        get;
        set;
    }
    public string skill_rage_raise {
        get;
        set;
    }
    /// <summary>
    /// max_growth and growth are separate strings, and nothing here enforces keeping growth at or
    /// below max_growth.
    /// </summary>
    public string max_growth {
        get;
        set;
    }
    public string parts {
        get;
        set;
    }
    public string exp_inc {
        get;
        set;
    }
    public string tension_recovery {
        get;
        set;
    }
    public string crazy_rage_descend {
        get;
        set;
    }
    public string reel_rage_raise {
        get;
        set;
    }
    /// <summary>
    /// enchant_cost_gold and enchant_cost_ench are two separate costs, each held as text, so any
    /// check against held amounts parses both.
    /// </summary>
    public string enchant_cost_gold {
        get;
        set;
    }
    public string gender {
        get;
        set;
    }
    public string time_enhance {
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
    public string tension_recovery_inc {
        get;
        set;
    }
    public string repair_cost {
        get;
        set;
    }
    public string req_lvl {
        get;
        set;
    }
    public string issue_seq {
        get;
        set;
    }
    public string bind_type {
        get;
        set;
    }
    public string hold_rage_raise {
        get;
        set;
    }
    public string tension_resist {
        get;
        set;
    }
    /// <summary>
    /// Held as numeric text: with curr_exp "30" and curr_max_exp "120", parsing gives 30/120 =
    /// 0.25, and a zero maximum has to be guarded against before dividing.
    /// </summary>
    public string curr_max_exp {
        get;
        set;
    }
    public string attack_inc {
        get;
        set;
    }
    public string reel_speed_inc {
        get;
        set;
    }
    public string enchant_cost_ench {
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
    public string curr_exp {
        get;
        set;
    }
    /// <summary>
    /// DataContractJsonSerializer binds a type without contract attributes to its members by exact
    /// spelling. Renaming any member here therefore changes the key it is read from and written to.
    /// </summary>
    public string curr_equiped_yn {
        get;
        set;
    }
    public string attack_rage_raise {
        get;
        set;
    }
    public string item_grade {
        get;
        set;
    }
    public string grow_or_ench {
        get;
        set;
    }
    public string high_tension_resist {
        get;
        set;
    }
    public string critical {
        get;
        set;
    }
    public string ph_tension_penalty {
        get;
        set;
    }
    public string anger_rage_descend {
        get;
        set;
    }
    public string ability {
        get;
        set;
    }
    public string hold_move_resist {
        get;
        set;
    }
    public string distance_rage_raise {
        get;
        set;
    }
    /// <summary>
    /// dur and max_dur are both text, and ordinally "9" sorts after "50", so compare the parsed
    /// values.
    /// </summary>
    public string max_dur {
        get;
        set;
    }
    public string release_rage_descend {
        get;
        set;
    }
    public string ph_tension_recovery {
        get;
        set;
    }
    public string dive_rage_descend {
        get;
        set;
    }
    public string ph_impact {
        get;
        set;
    }
    public string gold_inc {
        get;
        set;
    }
    public string enchant_lvl {
        get;
        set;
    }
    public string sell_cost {
        get;
        set;
    }
    public string dur {
        get;
        set;
    }
    /// <summary>
    /// Held as text like every other member, so use int.TryParse where a number is needed;
    /// int.Parse throws on null or non-numeric text.
    /// </summary>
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
    public string bind {
        get;
        set;
    }
    public string growth {
        get;
        set;
    }
    public string reel_speed {
        get;
        set;
    }
    /// <summary>
    /// Nothing in this class ties synth_lvl, max_synth and next_synth together or bounds one by
    /// another.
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
