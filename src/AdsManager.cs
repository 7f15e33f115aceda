/*
 * Plain data classes that mirror the JSON bodies of server replies and purchase records, with no
 * behaviour of their own. Reply wrappers such as LoginOK or StatInfoOK carry category and res_id
 * beside their payload. The payload sits either in nested classes (CharInfo, EquipInfo_p,
 * SupplyInfo, StatInfo) or in generic lists of row classes. LitJson is imported, and its
 * JsonMapper fills classes like these by matching each JSON key to a public property of the same
 * name. Almost every value is a string, so numbers, grades and the flags ending in _yn stay as
 * text until a caller parses or compares them.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// Property names here are wire keys. JsonMapper matches them by exact spelling, so a renamed
/// property such as res_id written as ResId no longer receives its value.
/// </summary>
public class PurchaseReady
{
    public string category { get; set; }
    public string purchase_id { get; set; }
    public string res_id { get; set; }
}

/// <summary>
/// success_yn is text, not a bool, so callers have to compare it as a string.
/// </summary>
public class PurchaseDone {

    public string category { get; set; }
    public string success_yn { get; set; }
    public string res_id { get; set; }
}

/// <summary>
/// Uses camelCase names, unlike the snake_case reply classes, because each name has to match a key
/// of the purchase record it is mapped from.
/// </summary>
public class PurchaseData
{
    public string orderId { get; set; }
    public string packageName { get; set; }
    public string productId { get; set; }
    /// <summary>
    /// This is the only long in these classes, so values above int's maximum of 2,147,483,647 still
    /// fit here.
    /// </summary>
    public long purchaseTime { get; set; }
    public int purchaseState { get; set; }
    public string developerPayload { get; set; }
    public string purchaseToken { get; set; }
}

public class iOSpurchase
{
    public string signature { get; set; }
    public string purchase_info { get; set; }
    public string environment { get; set; }
    public string pod { get; set; }
    public string signing_status { get; set; }
}

/// <summary>
/// sale_per and cash_amount are strings, so any arithmetic needs a parse first; for example
/// int.Parse("20") gives 20, and a non-numeric value would make int.Parse throw.
/// </summary>
public class IapList
{
    public string sale_per { get; set; }
    public string iap_id { get; set; }
    public string cash_amount { get; set; }
}
/// <summary>
/// iap_list stays null when the reply has no such key, because JsonMapper sets only the keys it
/// finds. Check it for null before reading Count.
/// </summary>
public class IapListOK
{
    public string category { get; set; }
    public string res_id { get; set; }
    public System.Collections.Generic.List<IapList> iap_list { get; set; }
}

public class Resource
{
    public string launcher_ver { get; set; }
    public string resource { get; set; }
    public string filename { get; set; }
}

/// <summary>
/// success, server_close, need_store and need_launcher are real bools, so the JSON must carry
/// true/false literals here rather than the text flags used by the _yn strings elsewhere.
/// </summary>
public class AssetBundleResource
{
    public bool success { get; set; }
    public bool server_close { get; set; }
    public bool need_store { get; set; }
    public bool need_launcher { get; set; }
    public System.Collections.Generic.List<Resource> resources { get; set; }
}

/// <summary>
/// Shares exp, active_yn, sex, lvl and char_id with CharInfo. It carries curr_tutorial_id instead
/// of cash, max_exp and gold. The two are separate types, so a value of one cannot be assigned to
/// the other.
/// </summary>
public class CharList
{
    public string exp { get; set; }
    public string active_yn { get; set; }
    public string sex { get; set; }
    public string lvl { get; set; }
    public string char_id { get; set; }
    public string curr_tutorial_id { get; set; }
}

public class LoginOK
{
    public string category { get; set; }
    public string account_id { get; set; }
    public string res_id { get; set; }
    public string char_id { get; set; }
    public string curr_tutorial_id { get; set; }
}

public class CharInfo
{
    public string exp { get; set; }
    public string active_yn { get; set; }
    public string sex { get; set; }
    public string lvl { get; set; }
    public string char_id { get; set; }
    public string cash { get; set; }
    public string max_exp { get; set; }
    public string gold { get; set; }
}

/// <summary>
/// char_info is a nested JSON object mapped into CharInfo. If the reply omits it, the property is
/// null and reading char_info.gold throws NullReferenceException.
/// </summary>
public class BasicInfoOK
{
    public string category { get; set; }
    public string res_id { get; set; }
    public CharInfo char_info { get; set; }
}

/// <summary>
/// Flattens six equipment slots (pants, accessory, top, rod, bob, hair) into one object. Each slot
/// has the same eleven keys prefixed by its name: seq, id, grade, dur, max_dur, growth, max_growth,
/// grow_or_ench, enchant_lvl, synth_lvl and max_synth, for 66 properties in all. Declaration order
/// is mixed and plays no part in mapping. To read one slot, a caller picks each property by name,
/// for example rod_dur together with rod_max_dur.
/// </summary>
public class EquipInfo_p
{
    public string pants_enchant_lvl { get; set; }
    public string accessory_grade { get; set; }
    public string top_grow_or_ench { get; set; }
    public string accessory_growth { get; set; }
    public string accessory_enchant_lvl { get; set; }
    public string bob_max_growth { get; set; }
    public string top_grade { get; set; }
    public string accessory_seq { get; set; }
    public string rod_grade { get; set; }
    public string bob_growth { get; set; }
    public string hair_grade { get; set; }
    public string bob_seq { get; set; }
    public string top_dur { get; set; }
    public string top_id { get; set; }
    public string top_max_growth { get; set; }
    public string bob_enchant_lvl { get; set; }
    public string pants_max_dur { get; set; }
    public string hair_growth { get; set; }
    public string rod_seq { get; set; }
    public string bob_max_dur { get; set; }
    public string hair_grow_or_ench { get; set; }
    public string hair_enchant_lvl { get; set; }
    public string pants_max_growth { get; set; }
    public string pants_dur { get; set; }
    public string hair_seq { get; set; }
    public string accessory_grow_or_ench { get; set; }
    public string top_max_dur { get; set; }
    public string top_enchant_lvl { get; set; }
    public string rod_max_growth { get; set; }
    public string accessory_id { get; set; }
    public string accessory_max_dur { get; set; }
    public string bob_grow_or_ench { get; set; }
    public string rod_grow_or_ench { get; set; }
    public string bob_grade { get; set; }
    public string top_growth { get; set; }
    public string hair_id { get; set; }
    public string rod_id { get; set; }
    public string pants_grow_or_ench { get; set; }
    public string accessory_max_growth { get; set; }
    public string hair_max_growth { get; set; }
    public string pants_id { get; set; }
    public string pants_seq { get; set; }
    public string rod_dur { get; set; }
    public string hair_dur { get; set; }
    public string pants_grade { get; set; }
    public string accessory_dur { get; set; }
    public string rod_enchant_lvl { get; set; }
    public string top_seq { get; set; }
    public string bob_id { get; set; }
    public string pants_growth { get; set; }
    public string hair_max_dur { get; set; }
    public string bob_dur { get; set; }
    public string rod_growth { get; set; }
    public string rod_max_dur { get; set; }
    public string pants_synth_lvl { get; set; }
    public string bob_synth_lvl { get; set; }
    public string hair_synth_lvl { get; set; }
    public string rod_synth_lvl { get; set; }
    public string top_synth_lvl { get; set; }
    public string accessory_synth_lvl { get; set; }
    public string bob_max_synth { get; set; }
    public string hair_max_synth { get; set; }
    public string pants_max_synth { get; set; }
    public string rod_max_synth { get; set; }
    public string accessory_max_synth { get; set; }
    public string top_max_synth { get; set; }
}

public class EquipInfoOK
{
    public string category { get; set; }
    public EquipInfo_p equip_info { get; set; }
    public string res_id { get; set; }
}

/// <summary>
/// One row of quest_in_progress_main. Counters such as curr_num and comp_num are strings, so
/// progress like curr_num "3" of comp_num "5" must be parsed before comparing; an ordinal string
/// comparison would put "10" before "9".
/// </summary>
public class QuestInProgressMain
{
    public string success_yn { get; set; }
    public string immediate_cash { get; set; }
    public string reward_coupon_qty { get; set; }
    public string region_id { get; set; }
    public string comp_num { get; set; }
    public string quest_num { get; set; }
    public string reward_exp { get; set; }
    public string reward_item_id { get; set; }
    public string comp_type { get; set; }
    public string reward_ctg { get; set; }
    public string comp_cond { get; set; }
    public string reward_item_qty { get; set; }
    public string comp_yn { get; set; }
    public string curr_num { get; set; }
    public string reward_gold { get; set; }
    public string curr_yn { get; set; }
    public string reward_coupon_id { get; set; }
    public string quest_id { get; set; }
    public string start_dt { get; set; }
    public string stage_id { get; set; }
    public string reward_cash { get; set; }
    public string reward_item_grade { get; set; }
}

/// <summary>
/// Sub-quest row keyed by squest_id and quest_seq. It has fewer reward fields than the main row,
/// and its location is one region_stage string instead of separate region_id and stage_id.
/// </summary>
public class QuestInProgressSub
{
    public string comp_type { get; set; }
    public string quest_seq { get; set; }
    public string success_yn { get; set; }
    public string squest_id { get; set; }
    public string comp_cond { get; set; }
    public string immediate_cash { get; set; }
    public string curr_num { get; set; }
    public string reward_gold { get; set; }
    public string comp_num { get; set; }
    public string reward_exp { get; set; }
    public string reward_cash { get; set; }
    public string region_stage { get; set; }
}

/// <summary>
/// Main and sub rows arrive as two independent lists. Either list is null when its key is absent
/// and empty when the key holds an empty array.
/// </summary>
public class Quest_in_progressOK
{
    public string category { get; set; }
    public string res_id { get; set; }
    public System.Collections.Generic.List<QuestInProgressMain> quest_in_progress_main { get; set; }
    public System.Collections.Generic.List<QuestInProgressSub> quest_in_progress_sub { get; set; }
}

/// <summary>
/// all is an ordinary C# identifier, not a keyword, so it maps from the JSON key of that name like
/// any other property.
/// </summary>
public class QuestStage
{
    public string stage_nm { get; set; }
    public string comp { get; set; }
    public string region_id { get; set; }
    public string stage_id { get; set; }
    public string all { get; set; }
    public string reward_enable { get; set; }
}

public class QuestStageOK
{
    public string category { get; set; }
    public System.Collections.Generic.List<QuestStage> quest_stage { get; set; }
    public string res_id { get; set; }
}

/// <summary>
/// Holds one id, grade and quantity each for line, bait and chum.
/// All quantities arrive as strings, and empty means the slot is unused.
/// </summary>
[System.Serializable]
public class SupplyInfo
{
    public string line_grade { get; set; }
    public string line_qty { get; set; }
    public string line_id { get; set; }
    public string bait_qty { get; set; }
    public string bait_grade { get; set; }
    public string chum_qty { get; set; }
    public string bait_id { get; set; }
    public string chum_id { get; set; }
    public string chum_grade { get; set; }
}

[System.Serializable]
public class SupplyInfoOK
{
    public string category { get; set; }
    public string result { get; set; }
    public SupplyInfo supply_info { get; set; }
    public string res_id { get; set; }
}

public class LastFish
{
    public string height { get; set; }
    public string fish_id { get; set; }
}

public class RankEnableReward
{
    public string term { get; set; }
    public string enable_reward { get; set; }
}

public class AutoNibbleInfo
{
    public string region_id { get; set; }
    public string stage_id { get; set; }
}

/// <summary>
/// Mixes scalar text flags with three nested shapes. last_fish is one LastFish object,
/// rank_enable_reward is a list of term and enable_reward pairs, and auto_nibble_info is one
/// AutoNibbleInfo naming a region and stage. auto_nibble_on_yn and auto_nibble_info are separate
/// keys, so the info object can be present or null regardless of the flag.
/// </summary>
public class MainSceneInfoOK
{
    public string unread_mail { get; set; }
    public string category { get; set; }
    public LastFish last_fish { get; set; }
    public System.Collections.Generic.List<RankEnableReward> rank_enable_reward { get; set; }
    public string aquarium_full { get; set; }
    public string wait_collection_reward { get; set; }
    public string res_friend { get; set; }
    public string curr_quest { get; set; }
    public string res_id { get; set; }
    public string event_l_banner { get; set; }
    public string aquarium_gold_full { get; set; }
    public string super_raid_yn { get; set; }
    public string auto_nibble_on_yn { get; set; }
    public AutoNibbleInfo auto_nibble_info { get; set; }
    public string daily_attend { get; set; }
}

/// <summary>
/// Mapping follows the property name attend_info, not the type name AttnedanceInfo. The type can
/// therefore be renamed without touching the wire format, while the property cannot.
/// </summary>
public class AttendanceInfoOK
{
    public string category { get; set; }
    public string res_id { get; set; }
    public AttnedanceInfo attend_info { get; set; }
}

public class AttnedanceInfo
{
    public string attend_step { get; set; }
    public string attend_lvl { get; set; }
}

/// <summary>
/// Each pkg_list entry is a DirectBuyList row holding one iap_id with its currency, price and
/// enable_yn flag, all as text.
/// </summary>
public class DirectBuyInfoOK
{
    public string category { get; set; }
    public string res_id { get; set; }
    public List<DirectBuyList> pkg_list { get; set; }
}

public class DirectBuyList
{
    public string iap_id { get; set; }
    public string currency { get; set; }
    public string price { get; set; }
    public string enable_yn { get; set; }
}

/// <summary>
/// Twenty-seven stat values, all strings. Any arithmetic on them needs parsing first, and a key
/// missing from the reply leaves its property null.
/// </summary>
public class StatInfo
{
    public string hold_time_enhance { get; set; }
    public string tension_enhance { get; set; }
    public string skill_rage_raise { get; set; }
    public string exp_inc { get; set; }
    public string attack_rage_raise { get; set; }
    public string crazy_rage_descend { get; set; }
    public string tension_recovery { get; set; }
    public string high_tension_resist { get; set; }
    public string reel_rage_raise { get; set; }
    public string critical { get; set; }
    public string ph_tension_penalty { get; set; }
    public string anger_rage_descend { get; set; }
    public string time_enhance { get; set; }
    public string hold_move_resist { get; set; }
    public string fish_recovery_resist { get; set; }
    public string distance_rage_raise { get; set; }
    public string high_tension_attack_inc { get; set; }
    public string release_rage_descend { get; set; }
    public string ph_tension_recovery { get; set; }
    public string dive_rage_descend { get; set; }
    public string ph_impact { get; set; }
    public string gold_inc { get; set; }
    public string tension_resist { get; set; }
    public string hold_rage_raise { get; set; }
    public string attack { get; set; }
    public string fish_move_jam { get; set; }
    public string reel_speed { get; set; }
}

public class StatInfoOK
{
    public string category { get; set; }
    public StatInfo stat_info { get; set; }
    public string res_id { get; set; }
}

/// <summary>
/// curr_collect and max_collect are strings, so a progress ratio such as 4 of 10 needs both parsed.
/// clear_yn and raid_clear_yn are separate flags for the normal clear and the raid clear.
/// </summary>
public class StageList
{
    public string max_collect { get; set; }
    public string clear_yn { get; set; }
    public string target_fish { get; set; }
    public string stage_id { get; set; }
    public string curr_collect { get; set; }
    public string raid_fish { get; set; }
    public string raid_clear_yn { get; set; }
}
