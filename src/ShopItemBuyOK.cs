/*
 * ShopItemBuyOK holds a list of BuyItemList entries beside category and res_id. Each entry has
 * item_id, ctg, gain_qty and issue_seq as strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class BuyItemList {
    public BuyItemList() {
    }
    public string item_id {
        get;
        set;
    }
    public string ctg {
        get;
        set;
    }
    public string gain_qty {
        get;
        set;
    }
    public string issue_seq {
        get;
        set;
    }
}
public class ShopItemBuyOK {
    public ShopItemBuyOK() {
    }
    public string category {
        get;
        set;
    }
    public List<BuyItemList> item_list {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
}
