/*
 * AquariumStoreListOK carries category, res_id and a list of AquariumStoreList offers. Each offer
 * holds aquarium_nm, price, currency, req_lvl and its other values as strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class AquariumStoreList {
    public AquariumStoreList() {
    }
    public string aquarium_nm {
        get;
        set;
    }
    public string max_fish_cnt {
        get;
        set;
    }
    public string price {
        get;
        set;
    }
    public string desc {
        get;
        set;
    }
    public string max_gold {
        get;
        set;
    }
    public string aquarium_id {
        get;
        set;
    }
    /// <summary>
    /// Held as text, so a level check needs a parse first; int.Parse throws on null, while
    /// int.TryParse returns false.
    /// </summary>
    public string req_lvl {
        get;
        set;
    }
    public string currency {
        get;
        set;
    }
}
public class AquariumStoreListOK {
    public AquariumStoreListOK() {
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    public List<AquariumStoreList> aquarium_store_list {
        get;
        set;
    }
}
