/*
 * MailGiftListOK wraps a list of MailGiftList entries beside category and res_id. Each entry pairs
 * contents and a gift_seq with one attachment, described by attach_type, attach_id, attach_nm and
 * attach_qty, all strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class MailGiftList {
    public MailGiftList() {
    }
    public string contents {
        get;
        set;
    }
    public string attach_id {
        get;
        set;
    }
    public string gift_seq {
        get;
        set;
    }
    public string attach_type {
        get;
        set;
    }
    public string attach_qty {
        get;
        set;
    }
    public string attach_nm {
        get;
        set;
    }
}
public class MailGiftListOK {
    public MailGiftListOK() {
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    public List<MailGiftList> mail_gift_list {
        get;
        set;
    }
}
