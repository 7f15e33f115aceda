/*
 * BossFishListOK wraps a list of BossFishList entries, each pairing a stage_nm string with a
 * target_fish string, beside the category and res_id strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class BossFishList {
    public BossFishList() {
    }
    public string stage_nm {
        get;
        set;
    }
    public string target_fish {
        get;
        set;
    }
}
public class BossFishListOK {
    public BossFishListOK() {
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    public List<BossFishList> boss_fish_list {
        get;
        set;
    }
}
