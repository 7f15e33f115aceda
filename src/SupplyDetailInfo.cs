/*
 * Holds the supply_info element of a SupplyDetailInfoOK reply, a flat record of item fields that
 * XmlSerializer fills by exact element name. All properties are strings, so no numeric conversion,
 * range check or default is applied; a missing element leaves null and an empty one leaves "". The
 * stat_diff element of the same reply goes into a separate StatDiff3, so these fields and the
 * diffs are not merged here.
 */
using System.Xml.Serialization;

/// <summary>
/// SupplyDetailInfo
/// </summary>
public class SupplyDetailInfo
{
	
	/// <summary>
	/// can_equip_yn and curr_equiped_yn stay raw text; the class does not turn them into booleans.
	/// </summary>
	[XmlElement(ElementName = "can_equip_yn")] 
	public string can_equip_yn{get; set;}
	
	[XmlElement(ElementName = "desc")] 
	public string desc{get; set;}
	
	[XmlElement(ElementName = "tension_enhance")] 
	public string tension_enhance{get; set;}
	
	[XmlElement(ElementName = "curr_equiped_yn")] 
	public string curr_equiped_yn{get; set;}
	
	[XmlElement(ElementName = "skill_rage_raise")] 
	public string skill_rage_raise{get; set;}
	
	[XmlElement(ElementName = "attack_rage_raise")] 
	public string attack_rage_raise{get; set;}
	
	[XmlElement(ElementName = "exp_inc")] 
	public string exp_inc{get; set;}
	
	[XmlElement(ElementName = "parts")] 
	public string parts{get; set;}
	
	[XmlElement(ElementName = "item_grade")] 
	public string item_grade{get; set;}
	
	[XmlElement(ElementName = "crazy_rage_descend")] 
	public string crazy_rage_descend{get; set;}
	
	[XmlElement(ElementName = "tension_recovery")] 
	public string tension_recovery{get; set;}
	
	[XmlElement(ElementName = "reel_rage_raise")] 
	public string reel_rage_raise{get; set;}
	
	[XmlElement(ElementName = "critical")] 
	public string critical{get; set;}
	
	/// <summary>
	/// char_id stays text, keeping any leading zeros.
	/// </summary>
	[XmlElement(ElementName = "char_id")] 
	public string char_id{get; set;}
	
	[XmlElement(ElementName = "anger_rage_descend")] 
	public string anger_rage_descend{get; set;}
	
	[XmlElement(ElementName = "time_enhance")] 
	public string time_enhance{get; set;}
	
	[XmlElement(ElementName = "distance_rage_raise")] 
	public string distance_rage_raise{get; set;}
	
	[XmlElement(ElementName = "tension_recovery_inc")] 
	public string tension_recovery_inc{get; set;}
	
	/// <summary>
	/// diff_from is stored as sent; nothing here uses it to compute the StatDiff3 values.
	/// </summary>
	[XmlElement(ElementName = "diff_from")] 
	public string diff_from{get; set;}
	
	[XmlElement(ElementName = "release_rage_descend")] 
	public string release_rage_descend{get; set;}
	
	[XmlElement(ElementName = "dive_rage_descend")] 
	public string dive_rage_descend{get; set;}
	
	/// <summary>
	/// qty is a string, so "12" must be parsed before arithmetic; a value beyond int range makes
	/// int.Parse throw an OverflowException.
	/// </summary>
	[XmlElement(ElementName = "qty")] 
	public string qty{get; set;}
	
	/// <summary>
	/// req_lvl as text orders "10" before "9"; parse it before comparing levels.
	/// </summary>
	[XmlElement(ElementName = "req_lvl")] 
	public string req_lvl{get; set;}
	
	[XmlElement(ElementName = "gold_inc")] 
	public string gold_inc{get; set;}
	
	/// <summary>
	/// sell_cost follows the same rule: parse before use, and guard against null when the element
	/// is absent.
	/// </summary>
	[XmlElement(ElementName = "sell_cost")] 
	public string sell_cost{get; set;}
	
	[XmlElement(ElementName = "hold_rage_raise")] 
	public string hold_rage_raise{get; set;}
	
	[XmlElement(ElementName = "tension_resist")] 
	public string tension_resist{get; set;}
	
	[XmlElement(ElementName = "attack_inc")] 
	public string attack_inc{get; set;}
	
	[XmlElement(ElementName = "item_id")] 
	public string item_id{get; set;}
	
	[XmlElement(ElementName = "attack")] 
	public string attack{get; set;}
	
	[XmlElement(ElementName = "fish_move_jam")] 
	public string fish_move_jam{get; set;}
	
	[XmlElement(ElementName = "reel_speed_inc")] 
	public string reel_speed_inc{get; set;}
	
	[XmlElement(ElementName = "reel_speed")] 
	public string reel_speed{get; set;}
	
	[XmlElement(ElementName = "high_tension_attack_inc")] 
	public string high_tension_attack_inc{get; set;}
	
	[XmlElement(ElementName = "high_tension_resist")] 
	public string high_tension_resist{get; set;}
	
	[XmlElement(ElementName = "ph_impact")] 
	public string ph_impact{get; set;}
	
	[XmlElement(ElementName = "hold_time_enhance")] 
	public string hold_time_enhance{get; set;}
	
	[XmlElement(ElementName = "ph_tension_recovery")] 
	public string ph_tension_recovery{get; set;}
	
	[XmlElement(ElementName = "ph_tension_penalty")] 
	public string ph_tension_penalty{get; set;}
	
	[XmlElement(ElementName = "hold_move_resist")] 
	public string hold_move_resist{get; set;}
	
	/// <summary>
	/// Changing an ElementName string changes which reply element fills the property; renaming the
	/// property alone does not.
	/// </summary>
	[XmlElement(ElementName = "fish_recovery_resist")] 
	public string fish_recovery_resist{get; set;}
}
