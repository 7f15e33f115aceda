/*
 * Holds the stat_diff element of a SupplyDetailInfoOK reply, with one string property per stat
 * element and no computation of its own. It shares its element names with StatDiff and StatDiff2
 * but is a separate type, so the stat_diff property of SupplyDetailInfoOK accepts only this class.
 */
using System.Xml.Serialization;

/// <summary>
/// StatDiff3
/// </summary>
public class StatDiff3
{
	
	/// <summary>
	/// An element that appears with no content, like &lt;attack/&gt;, sets its property to "",
	/// while an element left out sets nothing and the property stays null.
	/// </summary>
	[XmlElement(ElementName = "release_rage_descend")] 
	public string release_rage_descend{get; set;}
	
	[XmlElement(ElementName = "tension_enhance")] 
	public string tension_enhance{get; set;}
	
	[XmlElement(ElementName = "dive_rage_descend")] 
	public string dive_rage_descend{get; set;}
	
	[XmlElement(ElementName = "skill_rage_raise")] 
	public string skill_rage_raise{get; set;}
	
	[XmlElement(ElementName = "exp_inc")] 
	public string exp_inc{get; set;}
	
	[XmlElement(ElementName = "attack_rage_raise")] 
	public string attack_rage_raise{get; set;}
	
	[XmlElement(ElementName = "gold_inc")] 
	public string gold_inc{get; set;}
	
	[XmlElement(ElementName = "crazy_rage_descend")] 
	public string crazy_rage_descend{get; set;}
	
	[XmlElement(ElementName = "tension_recovery")] 
	public string tension_recovery{get; set;}
	
	[XmlElement(ElementName = "reel_rage_raise")] 
	public string reel_rage_raise{get; set;}
	
	[XmlElement(ElementName = "hold_rage_raise")] 
	public string hold_rage_raise{get; set;}
	
	[XmlElement(ElementName = "tension_resist")] 
	public string tension_resist{get; set;}
	
	[XmlElement(ElementName = "critical")] 
	public string critical{get; set;}
	
	[XmlElement(ElementName = "anger_rage_descend")] 
	public string anger_rage_descend{get; set;}
	
	[XmlElement(ElementName = "time_enhance")] 
	public string time_enhance{get; set;}
	
	/// <summary>
	/// Values are whatever text the reply holds; "+3", "3" and " 3" are three different strings
	/// until parsed.
	/// </summary>
	[XmlElement(ElementName = "attack")] 
	public string attack{get; set;}
	
	[XmlElement(ElementName = "fish_move_jam")] 
	public string fish_move_jam{get; set;}
	
	[XmlElement(ElementName = "distance_rage_raise")] 
	public string distance_rage_raise{get; set;}
	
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
	/// Element names must match exactly, case included; a reply element named Fish_recovery_resist
	/// would be skipped and leave this property null.
	/// </summary>
	[XmlElement(ElementName = "fish_recovery_resist")] 
	public string fish_recovery_resist{get; set;}
}
