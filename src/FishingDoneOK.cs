/*
 * FishingDoneOK groups a TopRecord, a Reward and a set of flag and count strings such as lvl_up,
 * new_fish, new_record and super_raid_appear_yn, alongside category and res_id. TopRecord and
 * Reward stay null until assigned, so each needs a check before use.
 */
using System.Runtime.Serialization.Json;

public class TopRecord {
    public TopRecord() {
    }
    public string height {
        get;
        set;
    }
    public string char_id {
        get;
        set;
    }
    public string char_lvl {
        get;
        set;
    }
    public string grade {
        get;
        set;
    }
}
public class Reward {
    public Reward() {
    }
    /// <summary>
    /// Sits beside exp and base_exp as one of three separate strings, so any total among them has
    /// to be computed after parsing.
    /// </summary>
    public string ex_exp {
        get;
        set;
    }
    public string exp {
        get;
        set;
    }
    public string base_exp {
        get;
        set;
    }
    public string base_cost {
        get;
        set;
    }
    public string rank_point {
        get;
        set;
    }
}
public class FishingDoneOK {
    public FishingDoneOK() {
    }
    public string prod_lvl_up {
        get;
        set;
    }
    public TopRecord top_record {
        get;
        set;
    }
    public string category {
        get;
        set;
    }
    public string new_quest {
        get;
        set;
    }
    public Reward reward {
        get;
        set;
    }
    public string new_fish {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    public string lvl_up {
        get;
        set;
    }
    public string new_record {
        get;
        set;
    }
    public string enable_grow {
        get;
        set;
    }
    public string event_aqua_pt {
        get;
        set;
    }
    public string super_raid_appear_yn {
        get;
        set;
    }
}
