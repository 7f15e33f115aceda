/*
 * Holds the detailed item record read from the myitem_info element of a MyitemInfoOK reply.
 * XmlSerializer creates the object through its implicit parameterless constructor and then sets
 * each string property from the element whose name matches the XmlElement attribute exactly, case
 * included. No value is converted: numbers, flags and levels all stay as the text sent, and
 * missing elements leave nulls. The sibling stat_diff element of the same reply is read into a
 * separate StatDiff2 object, not into this class.
 */
using System.Xml.Serialization;

/// <summary>
/// MyitemInfo
/// </summary>
public class MyitemInfo
{
	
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
	
	[XmlElement(ElementName = "exp_inc")] 
	public string exp_inc{get; set;}
	
	[XmlElement(ElementName = "parts")] 
	public string parts{get; set;}
	
	[XmlElement(ElementName = "attack_rage_raise")] 
	public string attack_rage_raise{get; set;}
	
	[XmlElement(ElementName = "item_grade")] 
	public string item_grade{get; set;}
	
	[XmlElement(ElementName = "tension_recovery")] 
	public string tension_recovery{get; set;}
	
	[XmlElement(ElementName = "crazy_rage_descend")] 
	public string crazy_rage_descend{get; set;}
	
	[XmlElement(ElementName = "reel_rage_raise")] 
	public string reel_rage_raise{get; set;}
	
	[XmlElement(ElementName = "critical")] 
	public string critical{get; set;}
	
	/// <summary>
	/// enchant_cost_gold and enchant_cost_ench are plain strings here, separate from the Cost type
	/// that EnchantCostOk reads; nothing keeps the two in step.
	/// </summary>
	[XmlElement(ElementName = "enchant_cost_gold")] 
	public string enchant_cost_gold{get; set;}
	
	/// <summary>
	/// char_id is text, so an identifier like "007" keeps its leading zeros.
	/// </summary>
	[XmlElement(ElementName = "char_id")] 
	public string char_id{get; set;}
	
	[XmlElement(ElementName = "anger_rage_descend")] 
	public string anger_rage_descend{get; set;}
	
	[XmlElement(ElementName = "gender")] 
	public string gender{get; set;}
	
	[XmlElement(ElementName = "time_enhance")] 
	public string time_enhance{get; set;}
	
	[XmlElement(ElementName = "distance_rage_raise")] 
	public string distance_rage_raise{get; set;}
	
	[XmlElement(ElementName = "max_dur")] 
	public string max_dur{get; set;}
	
	[XmlElement(ElementName = "tension_recovery_inc")] 
	public string tension_recovery_inc{get; set;}
	
	/// <summary>
	/// diff_from is stored as sent; the class does not use it to pick or compute the stat_diff
	/// values.
	/// </summary>
	[XmlElement(ElementName = "diff_from")] 
	public string diff_from{get; set;}
	
	/// <summary>
	/// repair_cost, like sell_cost, must be parsed before use; an empty element yields "" and a
	/// missing one yields null.
	/// </summary>
	[XmlElement(ElementName = "repair_cost")] 
	public string repair_cost{get; set;}
	
	[XmlElement(ElementName = "release_rage_descend")] 
	public string release_rage_descend{get; set;}
	
	[XmlElement(ElementName = "dive_rage_descend")] 
	public string dive_rage_descend{get; set;}
	
	[XmlElement(ElementName = "req_lvl")] 
	public string req_lvl{get; set;}
	
	[XmlElement(ElementName = "gold_inc")] 
	public string gold_inc{get; set;}
	
	/// <summary>
	/// issue_seq is kept as text, so ordering items by it needs a numeric parse: as strings, "10"
	/// sorts before "9".
	/// </summary>
	[XmlElement(ElementName = "issue_seq")] 
	public string issue_seq{get; set;}
	
	[XmlElement(ElementName = "enchant_lvl")] 
	public string enchant_lvl{get; set;}
	
	[XmlElement(ElementName = "bind_type")] 
	public string bind_type{get; set;}
	
	[XmlElement(ElementName = "sell_cost")] 
	public string sell_cost{get; set;}
	
	[XmlElement(ElementName = "tension_resist")] 
	public string tension_resist{get; set;}
	
	[XmlElement(ElementName = "hold_rage_raise")] 
	public string hold_rage_raise{get; set;}
	
	/// <summary>
	/// dur and max_dur are independent; e.g. "45" and "60" give a ratio of 0.75 only once both are
	/// parsed.
	/// </summary>
	[XmlElement(ElementName = "dur")] 
	public string dur{get; set;}
	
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
	
	[XmlElement(ElementName = "bind")] 
	public string bind{get; set;}
	
	[XmlElement(ElementName = "enchant_cost_ench")] 
	public string enchant_cost_ench{get; set;}
	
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
	
	[XmlElement(ElementName = "fish_recovery_resist")] 
	public string fish_recovery_resist{get; set;}
	
	[XmlElement(ElementName = "grow_or_ench")] 
	public string grow_or_ench{get; set;}
	
	[XmlElement(ElementName = "growth")] 
	public string growth{get; set;}
	
	[XmlElement(ElementName = "ability")] 
	public string ability{get; set;}
	
	[XmlElement(ElementName = "max_growth")] 
	public string max_growth{get; set;}
	
	/// <summary>
	/// curr_exp and curr_max_exp are likewise unrelated strings; the class does no progress
	/// calculation between them.
	/// </summary>
	[XmlElement(ElementName = "curr_exp")] 
	public string curr_exp{get; set;}
	
	[XmlElement(ElementName = "curr_max_exp")] 
	public string curr_max_exp{get; set;}
	
	/// <summary>
	/// synth_lvl, next_synth and max_synth arrive as three separate values, with no ordering among
	/// them checked here.
	/// </summary>
	[XmlElement(ElementName = "synth_lvl")] 
	public string synth_lvl{get; set;}
	
	[XmlElement(ElementName = "next_synth")] 
	public string next_synth{get; set;}
	
	[XmlElement(ElementName = "max_synth")] 
	public string max_synth{get; set;}
}
