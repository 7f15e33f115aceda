/*
 * Root type for a reply whose root element must be named exactly EnchantCostOk; its nested cost
 * element fills a Cost.
 */
using System.Xml.Serialization;

/// <summary>
/// EnchantCostOk
/// </summary>
[XmlRoot("EnchantCostOk")]
public class EnchantCostOk
{
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlElement(ElementName = "cost")] 
	public Cost cost{get; set;}
}
