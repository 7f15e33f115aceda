/*
 * FriendListOK wraps a list of FriendList entries with category and res_id. Each entry holds
 * account_id, char_id, sex, lvl, friendship_status, last_access and last_gift_dt as strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

/// <summary>
/// Declares the same member names as FriendCharInfo.
/// </summary>
public class FriendList {
    public FriendList() {
    }
    public string account_id {
        get;
        set;
    }
    public string char_id {
        get;
        set;
    }
    public string sex {
        get;
        set;
    }
    public string lvl {
        get;
        set;
    }
    public string friendship_status {
        get;
        set;
    }
    public string last_access {
        get;
        set;
    }
    public string last_gift_dt {
        get;
        set;
    }
}
public class FriendListOK {
    public FriendListOK() {
    }
    public List<FriendList> friend_list {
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
