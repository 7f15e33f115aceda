/*
 * Holds the cost element of a SkillEnchantInfo reply: five strings, a subset of the element names
 * in Cost, with no parsing or comparison of levels.
 */
using System.Xml.Serialization;

/// <summary>
/// SkillEnchantCost
/// </summary>
public class SkillEnchantCost
{
	
	[XmlElement(ElementName = "curr_ench_lvl")] 
	public string curr_ench_lvl{get; set;}
	
	[XmlElement(ElementName = "next_ench_lvl")] 
	public string next_ench_lvl{get; set;}
	
	[XmlElement(ElementName = "cost_gold")] 
	public string cost_gold{get; set;}
	
	[XmlElement(ElementName = "cost_ench")] 
	public string cost_ench{get; set;}
	
	[XmlElement(ElementName = "user_ench")] 
	public string user_ench{get; set;}
}
