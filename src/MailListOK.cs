/*
 * MailListOK wraps a list of MailList entries with category and res_id. Each entry holds
 * fr_char_id, to_char_id, title, read_yn, accept_yn and req_gold, plus several attachments, each
 * kept as its own set of strings. These cover gold, cash, item id and seq with enchant_lvl, supply
 * id and qty, and coupon id and qty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class MailList {
    public MailList() {
    }
    public string attach_gold {
        get;
        set;
    }
    public string mail_seq {
        get;
        set;
    }
    public string attach_item_id {
        get;
        set;
    }
    public string req_gold {
        get;
        set;
    }
    public string enchant_lvl {
        get;
        set;
    }
    public string attach_supply_id {
        get;
        set;
    }
    /// <summary>
    /// Flags here are strings, so code tests their text rather than a bool.
    /// </summary>
    public string accept_yn {
        get;
        set;
    }
    public string title {
        get;
        set;
    }
    public string read_yn {
        get;
        set;
    }
    public string to_char_id {
        get;
        set;
    }
    public string attach_cash {
        get;
        set;
    }
    public string attach_supply_qty {
        get;
        set;
    }
    public string attach_coupon_qty {
        get;
        set;
    }
    public string attach_coupon_id {
        get;
        set;
    }
    public string fr_char_id {
        get;
        set;
    }
    public string attach_item_seq {
        get;
        set;
    }
}
public class MailListOK {
    public MailListOK() {
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    public List<MailList> mail_list {
        get;
        set;
    }
}
