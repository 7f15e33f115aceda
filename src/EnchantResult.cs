/*
 * Holds prev_ench_lvl and curr_ench_lvl from the result element of MyitemEnchantOK, as text.
 */
using System.Xml.Serialization;

/// <summary>
/// EnchantResult
/// </summary>
public class EnchantResult
{
	
	[XmlElement(ElementName = "prev_ench_lvl")] 
	public string prev_ench_lvl{get; set;}
	
	[XmlElement(ElementName = "curr_ench_lvl")] 
	public string curr_ench_lvl{get; set;}
}
