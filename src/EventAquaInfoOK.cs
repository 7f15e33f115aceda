/*
 * EventAquaInfoOK nests one EventAquaInfo under event_aqua_info beside category and res_id.
 * EventAquaInfo also carries its own category member, which is read independently of the outer
 * one. Every member, including dates and counts, is a string.
 */
using System.Runtime.Serialization.Json;

public class EventAquaInfo {
    public EventAquaInfo() {
    }
    public string detail {
        get;
        set;
    }
    /// <summary>
    /// Dates stay as text here, so ordering to_dt against fr_dt or the clock requires parsing in
    /// whatever format the sender uses.
    /// </summary>
    public string to_dt {
        get;
        set;
    }
    public string fish_cnt {
        get;
        set;
    }
    public string event_type {
        get;
        set;
    }
    public string curr_cnt {
        get;
        set;
    }
    public string s_banner {
        get;
        set;
    }
    public string event_id {
        get;
        set;
    }
    public string remain_next_reward {
        get;
        set;
    }
    public string sum_point {
        get;
        set;
    }
    public string sum_sell_cost {
        get;
        set;
    }
    public string rank {
        get;
        set;
    }
    public string category {
        get;
        set;
    }
    public string fr_dt {
        get;
        set;
    }
    public string char_id {
        get;
        set;
    }
    public string req_id {
        get;
        set;
    }
    public string event_nm {
        get;
        set;
    }
    /// <summary>
    /// Has the same name and type as EventAquaInfo2.enable_reward in the point-reward response.
    /// </summary>
    public string enable_reward {
        get;
        set;
    }
    public string goal_cnt {
        get;
        set;
    }
}
public class EventAquaInfoOK {
    public EventAquaInfoOK() {
    }
    public string category {
        get;
        set;
    }
    public EventAquaInfo event_aqua_info {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
}
