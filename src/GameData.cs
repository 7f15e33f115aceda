/*
 * Plain data classes that hold the fields of server replies for a fishing game: items, fish,
 * aquariums, growth, tutorials, collections, rankings, invites and raids. Each class has an empty
 * public constructor and public auto-properties with get and set, so a deserializer can create an
 * instance and then fill it property by property. The classes contain no logic. Every scalar value
 * is a string, and every nested object or list is null until something assigns it. The types that
 * carry category and res_id are the top-level reply shapes, and the smaller types they hold are
 * declared just above them.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stat and stock fields for a supply item; TreasureOpenOK carries one in supply_info. Each value
/// is kept as the raw string, and nothing here checks or parses it, so null, empty or non-numeric
/// text passes through unchanged. A caller that needs a number must parse the string itself.
/// int.Parse throws on null or empty input, while int.TryParse returns false.
/// </summary>
public class Supply_Info
{
	public Supply_Info ()
	{
	}
	public string item_id {
		get;
		set;
	}
	/// <summary>
	/// can_equip_yn and curr_equiped_yn are plain strings like every other field here. No flag type
	/// or allowed set of values is enforced, so callers must compare the text themselves.
	/// </summary>
	public string can_equip_yn {
		get;
		set;
	}
	public string hold_time_enhance {
		get;
		set;
	}
	public string desc {
		get;
		set;
	}
	public string tension_enhance {
		get;
		set;
	}
	public string curr_equiped_yn {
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
	public string exp_inc {
		get;
		set;
	}
	public string parts {
		get;
		set;
	}
	public string item_grade {
		get;
		set;
	}
	public string crazy_rage_descend {
		get;
		set;
	}
	public string tension_recovery {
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
	public string critical {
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
	public string time_enhance {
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
	public string tension_recovery_inc {
		get;
		set;
	}
	public string ph_tension_recovery {
		get;
		set;
	}
	public string release_rage_descend {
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
	/// <summary>
	/// qty and gain_qty are separate strings, and this class does nothing to relate them; any
	/// arithmetic between them needs both parsed first.
	/// </summary>
	public string qty {
		get;
		set;
	}
	public string req_lvl {
		get;
		set;
	}
	public string gold_inc {
		get;
		set;
	}
	/// <summary>
	/// sell_cost is a string, so adding costs with + joins text: "50" + "25" gives "5025", not 75.
	/// </summary>
	public string sell_cost {
		get;
		set;
	}
	public string hold_rage_raise {
		get;
		set;
	}
	public string tension_resist {
		get;
		set;
	}
	public string gain_qty {
		get;
		set;
	}
	public string attack_inc {
		get;
		set;
	}
	public string attack {
		get;
		set;
	}
	public string fish_move_jam {
		get;
		set;
	}
	public string reel_speed_inc {
		get;
		set;
	}
	public string reel_speed {
		get;
		set;
	}
}
/// <summary>
/// Reply to opening a treasure. Scalar results sit beside two optional nested objects. Either
/// nested object can stay null when the reply leaves it out, so check each one before reading its
/// properties.
/// </summary>
public class TreasureOpenOK
{
	public TreasureOpenOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string treasure {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public string gold {
		get;
		set;
	}
	public string cash {
		get;
		set;
	}
	/// <summary>
	/// item_info and supply_info are independent references; nothing here requires exactly one of
	/// them to be set.
	/// </summary>
	public Item_Info item_info {
		get;
		set;
	}
	public Supply_Info supply_info {
		get;
		set;
	}
}

/// <summary>
/// One caught fish, held by FriendAquariumCastingOK. It shares fish_id, fishing_seq, height, weight
/// and rarity with Aquarium_Fish_List, but the two are separate types, so moving data between them
/// needs a field-by-field copy.
/// </summary>
public class Fish_Info
{
	public Fish_Info ()
	{
	}
	public string fish_id {
		get;
		set;
	}
	public string fishing_seq {
		get;
		set;
	}
	/// <summary>
	/// height and weight are strings. Sorting fish by size needs parsing, because ordinal
	/// comparison puts "100" before "95".
	/// </summary>
	public string height {
		get;
		set;
	}
	public string weight {
		get;
		set;
	}
	public string hp {
		get;
		set;
	}
	public string rarity {
		get;
		set;
	}
	public string grade {
		get;
		set;
	}
	public string sell_cost {
		get;
		set;
	}
	public string retry_cost {
		get;
		set;
	}
}
/// <summary>
/// Wraps a single Fish_Info and has no category or res_id of its own; fish_info is null if the
/// reply leaves it out.
/// </summary>
public class FriendAquariumCastingOK
{
	public FriendAquariumCastingOK ()
	{
	}
	public Fish_Info fish_info {
		get;
		set;
	}
}

/// <summary>
/// Nested inside Aquarium_Fish_List as last_char. last_access is kept as unparsed text, and no date
/// format is enforced here.
/// </summary>
public class Last_Char
{
	public Last_Char ()
	{
	}
	public string last_access {
		get;
		set;
	}
	public string char_id {
		get;
		set;
	}
	public string lvl {
		get;
		set;
	}
}
/// <summary>
/// One row of FriendAquariumInfoOK.aquarium_fish_list. k_name is carried alongside fish_id, and
/// last_char is a nested object that may be null.
/// </summary>
public class Aquarium_Fish_List
{
	public Aquarium_Fish_List ()
	{
	}
	public string fish_id {
		get;
		set;
	}
	public string k_name {
		get;
		set;
	}
	public string height {
		get;
		set;
	}
	public string weight {
		get;
		set;
	}
	public string rarity {
		get;
		set;
	}
	public string fishing_seq {
		get;
		set;
	}
	public Last_Char last_char {
		get;
		set;
	}
}

/// <summary>
/// The only property is a list, and nothing here creates it. A reply without aquarium_fish_list
/// leaves it null rather than empty, so iterate only after a null check.
/// </summary>
public class FriendAquariumInfoOK
{
	public FriendAquariumInfoOK ()
	{
	}
	public List<Aquarium_Fish_List> aquarium_fish_list {
		get;
		set;
	}
}

/// <summary>
/// One entry of FriendAquariumListOK.aquarium_list. Count and gold pairs such as curr_fish_cnt and
/// max_fish_cnt are strings. With "3" and "10", an ordinal string comparison ranks "10" lower,
/// while the parsed values give 3 below 10, so parse both before any fullness check.
/// </summary>
public class Aquarium_List
{
	public Aquarium_List ()
	{
	}
	public string aquarium_nm {
		get;
		set;
	}
	public string aquarium_seq {
		get;
		set;
	}
	public string aquarium_id {
		get;
		set;
	}
	public string curr_fish_cnt {
		get;
		set;
	}
	public string max_fish_cnt {
		get;
		set;
	}
	public string max_gold {
		get;
		set;
	}
	public string curr_gold {
		get;
		set;
	}
	/// <summary>
	/// gold_per_sec, curr_gold and max_gold have no link in code; any projection such as curr_gold
	/// plus elapsed seconds times gold_per_sec, capped at max_gold, must be computed by the caller
	/// from parsed values.
	/// </summary>
	public string gold_per_sec {
		get;
		set;
	}
	public string base_yn {
		get;
		set;
	}
	public string sell_cost {
		get;
		set;
	}
}
/// <summary>
/// Reply holding aquarium_list plus the category and res_id pair. The list stays null if absent.
/// </summary>
public class FriendAquariumListOK
{
	public FriendAquariumListOK ()
	{
	}
	public List<Aquarium_List> aquarium_list {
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

/// <summary>
/// One character entry in GuestLoginOk.char_list; lvl and exp are unparsed strings.
/// </summary>
public class Char_List
{
	public Char_List ()
	{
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
	public string exp {
		get;
		set;
	}
}
/// <summary>
/// Carries account_id and char_list but no category or res_id. An absent char_list is null, which a
/// caller must tell apart from an empty list.
/// </summary>
public class GuestLoginOk
{
	public GuestLoginOk ()
	{
	}
	public List<Char_List> char_list {
		get;
		set;
	}
	public string account_id {
		get;
		set;
	}
}

/// <summary>
/// Reply with category, res_id and the char_id string.
/// </summary>
public class SignupOk
{
	public SignupOk ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public string char_id {
		get;
		set;
	}
}

/// <summary>
/// One product, held by FastSupplyItemInfo.prod_info. price and qty are strings, and currency is
/// free text with no fixed set of values here.
/// </summary>
public class Prod_Info
{
	public Prod_Info ()
	{
	}
	public string prod_id {
		get;
		set;
	}
	public string price {
		get;
		set;
	}
	public string item_id {
		get;
		set;
	}
	public string currency {
		get;
		set;
	}
	public string qty {
		get;
		set;
	}
}
/// <summary>
/// Wraps one Prod_Info next to category and res_id; prod_info may be null.
/// </summary>
public class FastSupplyItemInfo
{
	public FastSupplyItemInfo ()
	{
	}
	public Prod_Info prod_info {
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

/// <summary>
/// One inventory entry in InventoryInfoOK.inven_list, keyed by ctg. occupied and capacity are
/// strings. With occupied "18" and capacity "20", the parsed difference is 2 free slots;
/// subtracting needs both parsed first.
/// </summary>
public class Inven_List
{
	public Inven_List ()
	{
	}
	public string ctg {
		get;
		set;
	}
	public string occupied {
		get;
		set;
	}
	public string capacity {
		get;
		set;
	}
	/// <summary>
	/// next_price and next_currency travel together as two independent strings; nothing ties one to
	/// the other.
	/// </summary>
	public string next_price {
		get;
		set;
	}
	public string next_currency {
		get;
		set;
	}
}
/// <summary>
/// Reply holding inven_list with category and res_id; the list may be null.
/// </summary>
public class InventoryInfoOK
{
	public InventoryInfoOK ()
	{
	}
	public List<Inven_List> inven_list {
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

/// <summary>
/// Error reply shape. code, field1 and message are strings, and any mapping from code to behaviour
/// lives outside this class.
/// </summary>
public class CodeFail
{
	public CodeFail ()
	{
	}
	public string code {
		get;
		set;
	}
	public string field1 {
		get;
		set;
	}
	public string message {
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

/// <summary>
/// Current growth state of an owned item, used as MyitemGrowthInfoOk.curr_growth. Compared with
/// ShowMyItemNextMaxGorwInfo, it also has item_id and exp.
/// </summary>
public class ShowMyItemGorwInfo
{
	public ShowMyItemGorwInfo ()
	{
	}
	public string item_id {
		get;
		set;
	}
	public string exp {
		get;
		set;
	}
	public string hold_time_enhance {
		get;
		set;
	}
	public string next_exp {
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
	public string exp_inc {
		get;
		set;
	}
	/// <summary>
	/// max_growth, next_growth and growth are strings here, although MyitemGrowthInfoOk has object
	/// properties named next_growth and max_growth; same names, different types.
	/// </summary>
	public string max_growth {
		get;
		set;
	}
	public string tension_recovery {
		get;
		set;
	}
	public string crazy_rage_descend {
		get;
		set;
	}
	public string reel_rage_raise {
		get;
		set;
	}
	public string high_tension_resist {
		get;
		set;
	}
	public string critical {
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
	public string time_enhance {
		get;
		set;
	}
	public string ability {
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
	public string tension_recovery_inc {
		get;
		set;
	}
	public string ph_tension_recovery {
		get;
		set;
	}
	public string release_rage_descend {
		get;
		set;
	}
	public string ph_impact {
		get;
		set;
	}
	public string dive_rage_descend {
		get;
		set;
	}
	public string gold_inc {
		get;
		set;
	}
	public string hold_rage_raise {
		get;
		set;
	}
	public string tension_resist {
		get;
		set;
	}
	public string attack_inc {
		get;
		set;
	}
	public string attack {
		get;
		set;
	}
	public string fish_move_jam {
		get;
		set;
	}
	public string reel_speed_inc {
		get;
		set;
	}
	public string next_growth {
		get;
		set;
	}
	public string growth {
		get;
		set;
	}
	public string reel_speed {
		get;
		set;
	}
}
/// <summary>
/// Used for both next_growth and max_growth in MyitemGrowthInfoOk. Its properties are those of
/// ShowMyItemGorwInfo minus item_id and exp, so code that reads either of those must use
/// curr_growth.
/// </summary>
public class ShowMyItemNextMaxGorwInfo
{
	public ShowMyItemNextMaxGorwInfo ()
	{
	}
	public string hold_time_enhance {
		get;
		set;
	}
	public string next_exp {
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
	public string exp_inc {
		get;
		set;
	}
	public string max_growth {
		get;
		set;
	}
	public string crazy_rage_descend {
		get;
		set;
	}
	public string tension_recovery {
		get;
		set;
	}
	public string reel_rage_raise {
		get;
		set;
	}
	public string high_tension_resist {
		get;
		set;
	}
	public string critical {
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
	public string time_enhance {
		get;
		set;
	}
	public string ability {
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
	public string tension_recovery_inc {
		get;
		set;
	}
	public string ph_tension_recovery {
		get;
		set;
	}
	public string release_rage_descend {
		get;
		set;
	}
	public string ph_impact {
		get;
		set;
	}
	public string dive_rage_descend {
		get;
		set;
	}
	public string gold_inc {
		get;
		set;
	}
	public string hold_rage_raise {
		get;
		set;
	}
	public string tension_resist {
		get;
		set;
	}
	public string attack_inc {
		get;
		set;
	}
	public string attack {
		get;
		set;
	}
	public string fish_move_jam {
		get;
		set;
	}
	public string reel_speed_inc {
		get;
		set;
	}
	public string next_growth {
		get;
		set;
	}
	public string growth {
		get;
		set;
	}
	public string reel_speed {
		get;
		set;
	}
}

/// <summary>
/// Groups three growth snapshots for one item: curr_growth is one type, and next_growth and
/// max_growth share another. Any of the three may be null, and nothing checks that curr does not
/// exceed max.
/// </summary>
public class MyitemGrowthInfoOk
{
	public MyitemGrowthInfoOk ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public ShowMyItemGorwInfo curr_growth {
		get;
		set;
	}
	public ShowMyItemNextMaxGorwInfo next_growth {
		get;
		set;
	}
	public ShowMyItemNextMaxGorwInfo max_growth {
		get;
		set;
	}
}

/// <summary>
/// Base growth stats for a shop product, used by ProdItemGrowthInfoOk.base_growth. It has the same
/// property names, in the same order, as ShopItemMaxGrowInfo, yet the two types cannot be assigned
/// to each other.
/// </summary>
public class ShopItemBaseGrowInfo
{
	public ShopItemBaseGrowInfo ()
	{
	}
	public string hold_time_enhance {
		get;
		set;
	}
	public string tension_enhance {
		get;
		set;
	}
	public string next_exp {
		get;
		set;
	}
	public string skill_rage_raise {
		get;
		set;
	}
	public string max_growth {
		get;
		set;
	}
	public string exp_inc {
		get;
		set;
	}
	public string attack_rage_raise {
		get;
		set;
	}
	public string tension_recovery {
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
	public string critical {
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
	public string time_enhance {
		get;
		set;
	}
	public string ability {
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
	public string tension_recovery_inc {
		get;
		set;
	}
	public string ph_tension_recovery {
		get;
		set;
	}
	public string release_rage_descend {
		get;
		set;
	}
	public string ph_impact {
		get;
		set;
	}
	public string dive_rage_descend {
		get;
		set;
	}
	public string gold_inc {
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
	public string attack_inc {
		get;
		set;
	}
	public string attack {
		get;
		set;
	}
	public string fish_move_jam {
		get;
		set;
	}
	public string next_growth {
		get;
		set;
	}
	public string reel_speed_inc {
		get;
		set;
	}
	public string reel_speed {
		get;
		set;
	}
	public string growth {
		get;
		set;
	}
}
/// <summary>
/// Maximum growth stats for a shop product; matches ShopItemBaseGrowInfo property for property.
/// </summary>
public class ShopItemMaxGrowInfo
{
	public ShopItemMaxGrowInfo ()
	{
	}
	public string hold_time_enhance {
		get;
		set;
	}
	public string tension_enhance {
		get;
		set;
	}
	public string next_exp {
		get;
		set;
	}
	public string skill_rage_raise {
		get;
		set;
	}
	public string max_growth {
		get;
		set;
	}
	public string exp_inc {
		get;
		set;
	}
	public string attack_rage_raise {
		get;
		set;
	}
	public string tension_recovery {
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
	public string critical {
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
	public string time_enhance {
		get;
		set;
	}
	public string ability {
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
	public string tension_recovery_inc {
		get;
		set;
	}
	public string ph_tension_recovery {
		get;
		set;
	}
	public string release_rage_descend {
		get;
		set;
	}
	public string ph_impact {
		get;
		set;
	}
	public string dive_rage_descend {
		get;
		set;
	}
	public string gold_inc {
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
	public string attack_inc {
		get;
		set;
	}
	public string attack {
		get;
		set;
	}
	public string fish_move_jam {
		get;
		set;
	}
	public string next_growth {
		get;
		set;
	}
	public string reel_speed_inc {
		get;
		set;
	}
	public string reel_speed {
		get;
		set;
	}
	public string growth {
		get;
		set;
	}
}
/// <summary>
/// Reply pairing base_growth and max_growth for a product. Either side may be null; per-stat
/// comparisons need both present and parsed.
/// </summary>
public class ProdItemGrowthInfoOk
{
	public ProdItemGrowthInfoOk ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public ShopItemBaseGrowInfo base_growth {
		get;
		set;
	}
	public ShopItemMaxGrowInfo max_growth {
		get;
		set;
	}
}

/// <summary>
/// One item's growth before and after a change, one entry of GrowthInfoOK.growth_info. The prev_
/// and curr_ pairs are separate strings. With prev_exp "40" and curr_exp "70", the parsed gain is
/// 30; string subtraction is not possible.
/// </summary>
public class GrowthInfo
{
	public GrowthInfo ()
	{
	}
	public string item_id {
		get;
		set;
	}
	public string curr_max_exp {
		get;
		set;
	}
	public string prev_max_exp {
		get;
		set;
	}
	public string item_nm {
		get;
		set;
	}
	public string curr_exp {
		get;
		set;
	}
	public string prev_exp {
		get;
		set;
	}
	public string parts {
		get;
		set;
	}
	public string max_growth {
		get;
		set;
	}
	/// <summary>
	/// issue_seq sits beside item_id and is a string; nothing here makes either one unique within
	/// the list.
	/// </summary>
	public string issue_seq {
		get;
		set;
	}
	public string next_growth {
		get;
		set;
	}
	public string prev_growth {
		get;
		set;
	}
	public string curr_growth {
		get;
		set;
	}
}
/// <summary>
/// Reply holding a growth_info list next to category and res_id; the list is null if absent.
/// </summary>
public class GrowthInfoOK
{
	public GrowthInfoOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public List<GrowthInfo> growth_info {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
}

/// <summary>
/// Full description of one item, held by ItemDetailInfoOK.item_info. It shares most stat names with
/// Supply_Info and the growth types, and adds k_name, gender, max_dur, bind_type and grow_or_ench,
/// all as plain strings.
/// </summary>
public class ItemInfo_Detail
{
	public ItemInfo_Detail ()
	{
	}
	public string item_id {
		get;
		set;
	}
	public string k_name {
		get;
		set;
	}
	public string item_grade {
		get;
		set;
	}
	public string req_lvl {
		get;
		set;
	}
	public string gender {
		get;
		set;
	}
	public string max_dur {
		get;
		set;
	}
	public string bind_type {
		get;
		set;
	}
	public string parts {
		get;
		set;
	}
	public string grow_or_ench {
		get;
		set;
	}
	public string max_growth {
		get;
		set;
	}
	public string desc {
		get;
		set;
	}
	public string ability {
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
	public string exp_inc {
		get;
		set;
	}
	public string attack_rage_raise {
		get;
		set;
	}
	public string tension_recovery {
		get;
		set;
	}
	public string crazy_rage_descend {
		get;
		set;
	}
	public string reel_rage_raise {
		get;
		set;
	}
	public string high_tension_resist {
		get;
		set;
	}
	public string critical {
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
	public string time_enhance {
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
	public string tension_recovery_inc {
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
	public string gold_inc {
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
	public string attack_inc {
		get;
		set;
	}
	public string attack {
		get;
		set;
	}
	public string fish_move_jam {
		get;
		set;
	}
	public string reel_speed_inc {
		get;
		set;
	}
	public string reel_speed {
		get;
		set;
	}
}
/// <summary>
/// Wraps one ItemInfo_Detail with category and res_id; item_info may be null.
/// </summary>
public class ItemDetailInfoOK
{
	public ItemDetailInfoOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public ItemInfo_Detail item_info {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
}

/// <summary>
/// Reply to finishing a tutorial, with reward_type and reward_qty as strings.
/// </summary>
public class TutorialCompleteOk
{
	public TutorialCompleteOk ()
	{
	}
	public string category {
		get;
		set;
	}
	public string reward_type {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public string reward_qty {
		get;
		set;
	}
}

/// <summary>
/// One tutorial row. reward_cnt and max_reward are separate strings; with "2" and "3", the parsed
/// remainder is 1. The class keeps no limit itself.
/// </summary>
public class TutorialList
{
	public TutorialList ()
	{
	}
	public string skip_cnt {
		get;
		set;
	}
	public string reward_type {
		get;
		set;
	}
	public string tutorial_id {
		get;
		set;
	}
	public string max_reward {
		get;
		set;
	}
	public string reward_qty {
		get;
		set;
	}
	public string reward_cnt {
		get;
		set;
	}
	public string tutorial_nm {
		get;
		set;
	}
}
/// <summary>
/// Reply holding tutorial_list; null when the reply leaves it out.
/// </summary>
public class TutorialListOK
{
	public TutorialListOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public List<TutorialList> tutorial_list {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
}

/// <summary>
/// State and rewards of one collection. curr_collect and max_collect are strings, and can_reward is
/// a string too, not derived from them, so code should not assume it matches a parsed comparison of
/// the two.
/// </summary>
public class CollectionInfo
{
	public CollectionInfo ()
	{
	}
	public string max_collect {
		get;
		set;
	}
	public string desc {
		get;
		set;
	}
	public string reward_grade {
		get;
		set;
	}
	public string can_reward {
		get;
		set;
	}
	public string curr_collect {
		get;
		set;
	}
	public string reward_exp {
		get;
		set;
	}
	public string reward_item_id {
		get;
		set;
	}
	public string collection_id {
		get;
		set;
	}
	public string reward_ctg {
		get;
		set;
	}
	public string collection_nm {
		get;
		set;
	}
	public string reward_item_qty {
		get;
		set;
	}
	public string reward_gold {
		get;
		set;
	}
	public string reward_cash {
		get;
		set;
	}
}
/// <summary>
/// Reply carrying one CollectionInfo plus a collection_status list. Both references start null and
/// are filled only from the reply.
/// </summary>
public class CollectionStatusInStageOk
{
	public CollectionStatusInStageOk ()
	{
	}
	public string category {
		get;
		set;
	}
	public CollectionInfo collection_info {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public List<CollectionStatus> collection_status {
		get;
		set;
	}
}
/// <summary>
/// Best record for a collection, shown next to the player's own record in CollectionTopRecordOK;
/// height and char_lvl are strings.
/// </summary>
public class CoolectionTopRecord
{
	public CoolectionTopRecord ()
	{
	}
	public string height {
		get;
		set;
	}
	public string char_id {
		get;
		set;
	}
	public string char_lvl {
		get;
		set;
	}
	public string grade {
		get;
		set;
	}
}
/// <summary>
/// The player's own record, with only height and grade.
/// </summary>
public class CoolectionMyRecord
{
	public CoolectionMyRecord ()
	{
	}
	public string height {
		get;
		set;
	}
	public string grade {
		get;
		set;
	}
}
/// <summary>
/// Reply pairing my_record and top_record. Either may be null when no record exists in the reply.
/// </summary>
public class CollectionTopRecordOK
{
	public CollectionTopRecordOK ()
	{
	}
	public CoolectionMyRecord my_record {
		get;
		set;
	}
	public CoolectionTopRecord top_record {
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

/// <summary>
/// Reply to claiming a collection reward. lvl_up and prod_lvl_up are strings, and no boolean
/// conversion happens here.
/// </summary>
public class CollectionRewardOK
{
	public CollectionRewardOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public string lvl_up {
		get;
		set;
	}
	public string prod_lvl_up {
		get;
		set;
	}
}

/// <summary>
/// One row of RankingCurrOK.ranking. rank and rank_point are strings, so sorting the list by text
/// puts "10" before "2"; parse them to order rows numerically.
/// </summary>
public class NewRanking
{
	public NewRanking ()
	{
	}
	public string rank {
		get;
		set;
	}
	public string char_id {
		get;
		set;
	}
	public string char_lvl {
		get;
		set;
	}
	public string rank_point {
		get;
		set;
	}
	public string friend_flag {
		get;
		set;
	}
}
/// <summary>
/// The player's own rank, kept apart from the ranking list.
/// </summary>
public class NewMyRank
{
	public NewMyRank ()
	{
	}
	public string rank {
		get;
		set;
	}
	public string rank_point {
		get;
		set;
	}
}
/// <summary>
/// Reply holding the ranking list and my_rank; each may be null on its own.
/// </summary>
public class RankingCurrOK
{
	public RankingCurrOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public List<NewRanking> ranking {
		get;
		set;
	}
	public NewMyRank my_rank {
		get;
		set;
	}
}

/// <summary>
/// One reward line inside RankingPrizeList.reward.
/// </summary>
public class RankingRewardItem
{
	public RankingRewardItem ()
	{
	}
	public string reward_type {
		get;
		set;
	}
	public string reward_id {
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
/// Prizes for one rank; reward is a list that may be null.
/// </summary>
public class RankingPrizeList
{
	public RankingPrizeList ()
	{
	}
	public string rank {
		get;
		set;
	}
	public List<RankingRewardItem> reward {
		get;
		set;
	}
}
/// <summary>
/// Reply holding prize_list, one RankingPrizeList per rank entry.
/// </summary>
public class RankingRewardItemOK
{
	public RankingRewardItemOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public List<RankingPrizeList> prize_list {
		get;
		set;
	}
}

/// <summary>
/// Totals returned after adding to the event aquarium. sum_point, sum_sell_cost and
/// remain_next_reward are strings, and enable_reward is not computed from them here.
/// </summary>
public class AddEventAquaInfo
{
	public AddEventAquaInfo ()
	{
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
/// <summary>
/// Wraps event_aqua_info with category and res_id.
/// </summary>
public class AddToEventAquaOK
{
	public AddToEventAquaOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public AddEventAquaInfo event_aqua_info {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
}
/// <summary>
/// Reply with a single curr_yn string besides category and res_id.
/// </summary>
public class RankingPrevRewardOK
{
	public RankingPrevRewardOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public string curr_yn {
		get;
		set;
	}
}

/// <summary>
/// Guest check reply returning account_id as a string.
/// </summary>
public class GuestCheckOK
{
	public GuestCheckOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public string account_id {
		get;
		set;
	}
}

/// <summary>
/// One entry in an invite list: friend_account plus the enable_invite_yn string.
/// </summary>
public class InviteList
{
	public InviteList ()
	{
	}
	public string friend_account {
		get;
		set;
	}
	public string enable_invite_yn {
		get;
		set;
	}
}

/// <summary>
/// Invite reward tier. It has exactly the properties of InviteRewardItem, but the types are
/// distinct and need copying to convert.
/// </summary>
public class InviteRewards
{
	public InviteRewards ()
	{
	}
	public string invite_cnt {
		get;
		set;
	}
	public string reward_done {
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
/// Invite list reply. current_cnt is a string; comparing it with an invite_cnt from invite_rewards
/// needs both parsed. Both lists may be null.
/// </summary>
public class InviteKakaoListOK
{
	public InviteKakaoListOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public string current_cnt {
		get;
		set;
	}
	public List<InviteList> invite_list {
		get;
		set;
	}
	public List<InviteRewards> invite_rewards {
		get;
		set;
	}
}

/// <summary>
/// Reward row with reward_nm and reward_no, and without the invite_cnt found in InviteRewards.
/// </summary>
public class TwInviteRewards
{
	public TwInviteRewards ()
	{
	}
	public string reward_nm {
		get;
		set;
	}
	public string reward_no {
		get;
		set;
	}
	public string reward_done {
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
/// Reply carrying char_id and the invite_rewards list.
/// </summary>
public class TwFriendInviteRewardListOK
{
	public TwFriendInviteRewardListOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public string char_id {
		get;
		set;
	}
	public List<TwInviteRewards> invite_rewards {
		get;
		set;
	}
}
/// <summary>
/// One entry of SuperRaidListOK.super_raid_list. It has the same properties as RaidInfo in a
/// different order, and neither type converts to the other without copying.
/// </summary>
public class SuperRaidList
{
	public SuperRaidList ()
	{
	}
	public string super_raid_seq {
		get;
		set;
	}
	public string owner_id {
		get;
		set;
	}
	public string fish_id {
		get;
		set;
	}
	public string max_hp {
		get;
		set;
	}
	/// <summary>
	/// remain_hp and max_hp are strings. With "250" and "1000", the parsed remaining fraction is
	/// 0.25; max_hp of "0" would make that a division by zero.
	/// </summary>
	public string remain_hp {
		get;
		set;
	}
	public string height {
		get;
		set;
	}
	public string weight {
		get;
		set;
	}
	public string grade {
		get;
		set;
	}
	public string rarity {
		get;
		set;
	}
	public string factor {
		get;
		set;
	}
	/// <summary>
	/// remain_sec, max_sec and time_limit are independent strings, so any countdown must be
	/// computed by the caller from parsed values.
	/// </summary>
	public string remain_sec {
		get;
		set;
	}
	public string enable_reward_yn {
		get;
		set;
	}
	public string region_id {
		get;
		set;
	}
	public string stage_id {
		get;
		set;
	}
	public string time_limit {
		get;
		set;
	}
	public string max_sec {
		get;
		set;
	}
	public string fish_class {
		get;
		set;
	}
}
/// <summary>
/// Reply holding super_raid_list, which is null when absent.
/// </summary>
public class SuperRaidListOK
{
	public SuperRaidListOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public List<SuperRaidList> super_raid_list {
		get;
		set;
	}
}
/// <summary>
/// One contributor row in SuperRaidInfoOK.rank; deal and deal_cnt are strings.
/// </summary>
public class SuperRaidRank
{
	public SuperRaidRank ()
	{
	}
	public string rank {
		get;
		set;
	}
	public string deal {
		get;
		set;
	}
	public string deal_cnt {
		get;
		set;
	}
	public string char_id {
		get;
		set;
	}
	public string char_lvl {
		get;
		set;
	}
	public string friend_flag {
		get;
		set;
	}
}

/// <summary>
/// Reward entry for a raid with the same properties as RewardList, in a different order.
/// </summary>
public class SuperRaidRewardList
{
	public SuperRaidRewardList ()
	{
	}
	public string reward_type {
		get;
		set;
	}
	public string reward_id {
		get;
		set;
	}
	public string reward_qty {
		get;
		set;
	}
	public string parts {
		get;
		set;
	}
	public string req_lvl {
		get;
		set;
	}
	public string item_grade {
		get;
		set;
	}
}

/// <summary>
/// Detail of one raid, held by SuperRaidInfoOK.info.
/// </summary>
public class RaidInfo
{
	public RaidInfo ()
	{
	}
	public string super_raid_seq {
		get;
		set;
	}
	public string owner_id {
		get;
		set;
	}
	public string fish_id {
		get;
		set;
	}
	public string max_hp {
		get;
		set;
	}
	public string remain_hp {
		get;
		set;
	}
	public string height {
		get;
		set;
	}
	public string weight {
		get;
		set;
	}
	public string grade {
		get;
		set;
	}
	public string rarity {
		get;
		set;
	}
	public string factor {
		get;
		set;
	}
	public string remain_sec {
		get;
		set;
	}
	public string max_sec {
		get;
		set;
	}
	public string enable_reward_yn {
		get;
		set;
	}
	public string region_id {
		get;
		set;
	}
	public string stage_id {
		get;
		set;
	}
	public string time_limit {
		get;
		set;
	}
	public string fish_class {
		get;
		set;
	}
}

/// <summary>
/// Chum settings for a raid: casting_type, chum_id and item_grade as strings.
/// </summary>
public class SuperRaidChumInfo
{
	public SuperRaidChumInfo ()
	{
	}
	public string casting_type {
		get;
		set;
	}
	public string chum_id {
		get;
		set;
	}
	public string item_grade {
		get;
		set;
	}
}

/// <summary>
/// Raid detail reply: rank and reward_list lists plus info and chum objects, any of which can be
/// null independently.
/// </summary>
public class SuperRaidInfoOK
{
	public SuperRaidInfoOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public List<SuperRaidRank> rank {
		get;
		set;
	}
	public List<SuperRaidRewardList> reward_list {
		get;
		set;
	}
	public RaidInfo info {
		get;
		set;
	}
	public SuperRaidChumInfo chum {
		get;
		set;
	}
}

/// <summary>
/// Reply to joining a raid, with the updated remain_hp as a string.
/// </summary>
public class RaidJoinOK
{
	public RaidJoinOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public string remain_hp {
		get;
		set;
	}
}

/// <summary>
/// Reply naming the current tutorial by curr_tutorial_id.
/// </summary>
public class CurrentTutotialOK
{
	public CurrentTutotialOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public string curr_tutorial_id {
		get;
		set;
	}
}

/// <summary>
/// Reward entry held by RaidRewardList.reward_list.
/// </summary>
public class RewardList
{
	public RewardList ()
	{
	}
	public string reward_type {
		get;
		set;
	}
	public string reward_id {
		get;
		set;
	}
	public string parts {
		get;
		set;
	}
	public string reward_qty {
		get;
		set;
	}
	public string req_lvl {
		get;
		set;
	}
	public string item_grade {
		get;
		set;
	}
}

/// <summary>
/// Raid reward reply. Despite its name it is the top-level wrapper, with category and res_id, and
/// holds the reward_list.
/// </summary>
public class RaidRewardList
{
	public RaidRewardList ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public List<RewardList> reward_list {
		get;
		set;
	}
}
/// <summary>
/// Push settings reply. notice, mail, friend_req, super_raid, nibble and kakao_message are each a
/// separate string setting with no shared type.
/// </summary>
public class PushConfigInfoOK
{
	public PushConfigInfoOK ()
	{
	}
	public string category {
		get;
		set;
	}
	public string res_id {
		get;
		set;
	}
	public string notice {
		get;
		set;
	}
	public string mail {
		get;
		set;
	}
	public string friend_req {
		get;
		set;
	}
	public string super_raid {
		get;
		set;
	}
	public string nibble {
		get;
		set;
	}
	public string kakao_message {
		get;
		set;
	}
}
/// <summary>
/// Invite reward tier matching InviteRewards property for property, as a separate type.
/// </summary>
public class InviteRewardItem
{
	public InviteRewardItem ()
	{
	}
	public string invite_cnt {
		get;
		set;
	}
	public string reward_done {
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
	public string reward_qty {
		get;
		set;
	}
	public string reward_grade {
		get;
		set;
	}
}
