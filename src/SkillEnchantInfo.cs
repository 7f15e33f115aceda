/*
 * Root type for a SkillEnchantInfo reply; its cost element is read as SkillEnchantCost, not the
 * larger Cost type.
 */
using System.Xml.Serialization;

/// <summary>
/// SkillEnchantInfo
/// </summary>
[XmlRoot("SkillEnchantInfo")]
public class SkillEnchantInfo
{
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlElement(ElementName = "cost")] 
	public SkillEnchantCost cost{get; set;}
}
