/*
 * TargetInfoOK bundles a list of FriendFeedList entries, a FriendStatInfo, an equip_info of type
 * EquipInfo_p, a FriendSupplyInfo and a FriendCharInfo, beside category and res_id. FriendFeedList
 * has FeedListAll's feed members without target_id, and FriendCharInfo has FriendList's member
 * names. All values are strings, and every nested object or list is null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

/// <summary>
/// Carries no target_id, unlike FeedListAll, so an entry cannot be matched to a character on its
/// own.
/// </summary>
public class FriendFeedList {
    public FriendFeedList() {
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
/// <summary>
/// A flat set of stat strings: values such as atk, hp and luk sit beside modifiers such as
/// tension_resist and the rage raise and descend members, with no structure grouping them.
/// </summary>
public class FriendStatInfo {
    public FriendStatInfo() {
    }
    public string luk {
        get;
        set;
    }
    public string atk {
        get;
        set;
    }
    public string hp {
        get;
        set;
    }
    /// <summary>
    /// exp_per and exp_inc are separate members, as are gold_per with gold_inc and cri_per with
    /// critical, and nothing here combines them.
    /// </summary>
    public string exp_per {
        get;
        set;
    }
    public string mag {
        get;
        set;
    }
    public string cri_per {
        get;
        set;
    }
    public string add_time {
        get;
        set;
    }
    public string ctrl {
        get;
        set;
    }
    public string gold_per {
        get;
        set;
    }
    /// <summary>
    /// attack and atk are distinct members, both strings, and are filled independently.
    /// </summary>
    public string attack {
        get;
        set;
    }
    public string critical {
        get;
        set;
    }
    public string tension_recovery {
        get;
        set;
    }
    /// <summary>
    /// Held as numeric text: with reel_speed "12" and another value "9", an ordinal string
    /// comparison wrongly ranks "9" higher, so parse before comparing.
    /// </summary>
    public string reel_speed {
        get;
        set;
    }
    public string time_enhance {
        get;
        set;
    }
    public string exp_inc {
        get;
        set;
    }
    public string gold_inc {
        get;
        set;
    }
    public string hold_time_enhance {
        get;
        set;
    }
    public string tension_enhance {
        get;
        set;
    }
    public string skill_rage_raise {
        get;
        set;
    }
    public string attack_rage_raise {
        get;
        set;
    }
    public string crazy_rage_descend {
        get;
        set;
    }
    public string high_tension_resist {
        get;
        set;
    }
    public string reel_rage_raise {
        get;
        set;
    }
    public string ph_tension_penalty {
        get;
        set;
    }
    public string anger_rage_descend {
        get;
        set;
    }
    public string hold_move_resist {
        get;
        set;
    }
    public string fish_recovery_resist {
        get;
        set;
    }
    public string distance_rage_raise {
        get;
        set;
    }
    public string high_tension_attack_inc {
        get;
        set;
    }
    public string release_rage_descend {
        get;
        set;
    }
    public string ph_tension_recovery {
        get;
        set;
    }
    public string dive_rage_descend {
        get;
        set;
    }
    public string ph_impact {
        get;
        set;
    }
    public string tension_resist {
        get;
        set;
    }
    public string hold_rage_raise {
        get;
        set;
    }
    public string fish_move_jam {
        get;
        set;
    }
}
/// <summary>
/// Covers six equipment slots, rod, bob, top, pants, hair and accessory, each with its own id,
/// grade and enchant level string.
/// </summary>
public class FriendEquipInfo2 {
    public FriendEquipInfo2() {
    }
    public string pants_enchant_lvl {
        get;
        set;
    }
    public string rod_enchant_lvl {
        get;
        set;
    }
    /// <summary>
    /// Per-slot values are separate members rather than a collection, so adding a slot means adding
    /// all three of its members.
    /// </summary>
    public string accessory_grade {
        get;
        set;
    }
    public string accessory_enchant_lvl {
        get;
        set;
    }
    public string bob_grade {
        get;
        set;
    }
    public string top_grade {
        get;
        set;
    }
    public string rod_grade {
        get;
        set;
    }
    public string bob_id {
        get;
        set;
    }
    public string hair_enchant_lvl {
        get;
        set;
    }
    public string rod_id {
        get;
        set;
    }
    public string hair_id {
        get;
        set;
    }
    public string hair_grade {
        get;
        set;
    }
    public string pants_id {
        get;
        set;
    }
    public string top_enchant_lvl {
        get;
        set;
    }
    public string top_id {
        get;
        set;
    }
    public string pants_grade {
        get;
        set;
    }
    public string accessory_id {
        get;
        set;
    }
    public string bob_enchant_lvl {
        get;
        set;
    }
}
/// <summary>
/// Holds three pairs, line, bait and chum, each an id string plus a grade string.
/// </summary>
public class FriendSupplyInfo {
    public FriendSupplyInfo() {
    }
    public string line_grade {
        get;
        set;
    }
    public string line_id {
        get;
        set;
    }
    public string bait_grade {
        get;
        set;
    }
    public string bait_id {
        get;
        set;
    }
    public string chum_id {
        get;
        set;
    }
    public string chum_grade {
        get;
        set;
    }
}
/// <summary>
/// Has the same member names as FriendList, so values can be copied across member by member.
/// </summary>
public class FriendCharInfo {
    public FriendCharInfo() {
    }
    public string account_id {
        get;
        set;
    }
    public string friendship_status {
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
    public string char_id {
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
public class TargetInfoOK {
    public TargetInfoOK() {
    }
    /// <summary>
    /// Null until assigned; an empty feed and a missing feed are different states.
    /// </summary>
    public List<FriendFeedList> feed_list {
        get;
        set;
    }
    public string category {
        get;
        set;
    }
    public FriendStatInfo stat_info {
        get;
        set;
    }
    public EquipInfo_p equip_info {
        get;
        set;
    }
    public FriendSupplyInfo supply_info {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    /// <summary>
    /// May be null even when other parts are set, so check each nested member separately.
    /// </summary>
    public FriendCharInfo char_info {
        get;
        set;
    }
}
