/*
 * Root type for a MyitemEnchantOK reply; its result element fills an EnchantResult, which stays
 * null if the element is absent.
 */
using System.Xml.Serialization;

/// <summary>
/// MyitemEnchantOK
/// </summary>
[XmlRoot("MyitemEnchantOK")]
public class MyitemEnchantOK
{
	
	[XmlElement(ElementName = "result")] 
	public EnchantResult result{get; set;}
	
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
}
