/*
 * EventAquaPointRewardOK combines a list of EventAquaPointRewardList tiers with an EventAquaInfo2
 * summary, plus category and res_id. Each tier keeps point_limit, reward_type, reward_id,
 * reward_qty, reward_grade and enable_reward_status as strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class EventAquaPointRewardList {
    public EventAquaPointRewardList() {
    }
    /// <summary>
    /// Held as text, so comparing it with sum_point needs numeric parsing; as strings, "900" orders
    /// after "1000".
    /// </summary>
    public string point_limit {
        get;
        set;
    }
    public string reward_type {
        get;
        set;
    }
    public string reward_id {
        get;
        set;
    }
    public string enable_reward_status {
        get;
        set;
    }
    public string reward_qty {
        get;
        set;
    }
    public string reward_grade {
        get;
        set;
    }
}
/// <summary>
/// Holds a subset of EventAquaInfo's member names. Here event_aqua_info is typed EventAquaInfo2,
/// whereas in EventAquaInfoOK the same member name holds an EventAquaInfo.
/// </summary>
public class EventAquaInfo2 {
    public EventAquaInfo2() {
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
    public string enable_reward {
        get;
        set;
    }
    public string remain_next_reward {
        get;
        set;
    }
}
public class EventAquaPointRewardOK {
    public EventAquaPointRewardOK() {
    }
    public string category {
        get;
        set;
    }
    public List<EventAquaPointRewardList> event_aqua_point_reward_list {
        get;
        set;
    }
    public EventAquaInfo2 event_aqua_info {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
}
