/*
 * Holds the response for one aquarium and the fish in it: AquariumFishInfoOK is the root, carrying
 * an AquariumInfo and two lists of AquariumFishList entries, and each entry may carry a LastChar.
 * Every value, including counts, gold and costs, is a string, so callers parse before doing
 * arithmetic or comparisons. No member has an initializer, so nested objects and lists stay null
 * until something assigns them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class AquariumInfo {
    public AquariumInfo() {
    }
    public string aquarium_nm {
        get;
        set;
    }
    /// <summary>
    /// Held as text, so comparing it with curr_fish_cnt as strings gives the wrong order: ordinally
    /// "10" sorts before "9". Parse both values first.
    /// </summary>
    public string max_fish_cnt {
        get;
        set;
    }
    public string max_gold {
        get;
        set;
    }
    public string aquarium_seq {
        get;
        set;
    }
    public string curr_fish_cnt {
        get;
        set;
    }
    public string aquarium_id {
        get;
        set;
    }
    public string curr_gold {
        get;
        set;
    }
    public string gold_per_sec {
        get;
        set;
    }
    public string base_yn {
        get;
        set;
    }
    public string sell_cost {
        get;
        set;
    }
}
/// <summary>
/// Has no members, so an instance carries nothing beyond being present or null.
/// </summary>
public class LastChar {
    public LastChar() {
    }
}
public class AquariumFishList {
    public AquariumFishList() {
    }
    public string fish_id {
        get;
        set;
    }
    public string k_name {
        get;
        set;
    }
    public string height {
        get;
        set;
    }
    public string weight {
        get;
        set;
    }
    public string rarity {
        get;
        set;
    }
    public string grade {
        get;
        set;
    }
    public string clear_dt {
        get;
        set;
    }
    public string gold_per_hour {
        get;
        set;
    }
    public string base_cost {
        get;
        set;
    }
    public string ex_cost {
        get;
        set;
    }
    public string sell_cost {
        get;
        set;
    }
    public string curr_clone_qty {
        get;
        set;
    }
    public string max_clone_qty {
        get;
        set;
    }
    public string fishing_seq {
        get;
        set;
    }
    public string immediate_cost {
        get;
        set;
    }
    public LastChar last_char {
        get;
        set;
    }
    public string fish_class {
        get;
        set;
    }
}
public class AquariumFishInfoOK {
    public AquariumFishInfoOK() {
    }
    public string category {
        get;
        set;
    }
    /// <summary>
    /// Has the same element type as aquarium_fish_list, but the two are assigned independently and
    /// either may be null.
    /// </summary>
    public List<AquariumFishList> fish_list {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    public AquariumInfo aquarium_info {
        get;
        set;
    }
    public List<AquariumFishList> aquarium_fish_list {
        get;
        set;
    }
}
