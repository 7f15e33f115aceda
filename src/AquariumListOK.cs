/*
 * AquariumListOK wraps a List of AquariumList entries alongside the category and res_id strings.
 * AquariumList declares the same property names as AquariumInfo, all as strings, so values copied
 * between the two need no conversion.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class AquariumList {
    public AquariumList() {
    }
    public string aquarium_nm {
        get;
        set;
    }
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
public class AquariumListOK {
    public AquariumListOK() {
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    /// <summary>
    /// Null until assigned, so check it before iterating.
    /// </summary>
    public List<AquariumList> aquarium_list {
        get;
        set;
    }
}
