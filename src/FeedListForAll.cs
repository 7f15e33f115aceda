/*
 * FeedListForAll wraps a list of FeedListAll entries plus category and res_id. Each entry holds
 * target_id, feed_date, feed_type and two condition strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class FeedListAll {
    public FeedListAll() {
    }
    /// <summary>
    /// This is the only member FeedListAll has beyond the four that FriendFeedList also declares.
    /// </summary>
    public string target_id {
        get;
        set;
    }
    public string feed_date {
        get;
        set;
    }
    public string feed_type {
        get;
        set;
    }
    public string feed_cond1 {
        get;
        set;
    }
    public string feed_cond2 {
        get;
        set;
    }
}
public class FeedListForAll {
    public FeedListForAll() {
    }
    public List<FeedListAll> feed_list {
        get;
        set;
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
}
