/*
 * Holds the cost element of an EnchantCostOk reply as plain strings, pairing each curr_ value with
 * a next_ value of the same suffix; nothing here computes one from the other.
 */
using System.Xml.Serialization;

/// <summary>
/// Cost
/// </summary>
public class Cost
{
	
	/// <summary>
	/// Every curr_/next_ pair is two independent strings; a difference such as "15" minus "12"
	/// giving 3 exists only after the caller parses both.
	/// </summary>
	[XmlElement(ElementName = "curr_reel_speed")] 
	public string curr_reel_speed{get; set;}
	
	[XmlElement(ElementName = "curr_critical")] 
	public string curr_critical{get; set;}
	
	[XmlElement(ElementName = "curr_exp_inc")] 
	public string curr_exp_inc{get; set;}
	
	[XmlElement(ElementName = "next_exp_inc")] 
	public string next_exp_inc{get; set;}
	
	[XmlElement(ElementName = "next_tension_recovery")] 
	public string next_tension_recovery{get; set;}
	
	[XmlElement(ElementName = "curr_gold_inc")] 
	public string curr_gold_inc{get; set;}
	
	[XmlElement(ElementName = "next_critical")] 
	public string next_critical{get; set;}
	
	[XmlElement(ElementName = "next_time_enhance")] 
	public string next_time_enhance{get; set;}
	
	[XmlElement(ElementName = "next_attack")] 
	public string next_attack{get; set;}
	
	[XmlElement(ElementName = "curr_ench_lvl")] 
	public string curr_ench_lvl{get; set;}
	
	[XmlElement(ElementName = "next_ench_lvl")] 
	public string next_ench_lvl{get; set;}
	
	/// <summary>
	/// cost_gold, cost_ench and user_ench are also unparsed text, so an empty element yields ""
	/// rather than zero.
	/// </summary>
	[XmlElement(ElementName = "cost_gold")] 
	public string cost_gold{get; set;}
	
	[XmlElement(ElementName = "curr_tension_recovery")] 
	public string curr_tension_recovery{get; set;}
	
	[XmlElement(ElementName = "next_gold_inc")] 
	public string next_gold_inc{get; set;}
	
	[XmlElement(ElementName = "curr_time_enhance")] 
	public string curr_time_enhance{get; set;}
	
	[XmlElement(ElementName = "next_reel_speed")] 
	public string next_reel_speed{get; set;}
	
	[XmlElement(ElementName = "curr_attack")] 
	public string curr_attack{get; set;}
	
	[XmlElement(ElementName = "cost_ench")] 
	public string cost_ench{get; set;}
	
	[XmlElement(ElementName = "user_ench")] 
	public string user_ench{get; set;}
}
