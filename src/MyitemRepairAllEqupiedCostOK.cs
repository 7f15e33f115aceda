/*
 * Root type for a reply whose root element is named exactly MyitemRepairAllEqupiedCostOK;
 * repair_cost arrives as one unparsed string.
 */
using System.Xml.Serialization;

/// <summary>
/// MyitemRepairAllEqupiedCostOK
/// </summary>
[XmlRoot("MyitemRepairAllEqupiedCostOK")]
public class MyitemRepairAllEqupiedCostOK
{
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "repair_cost")] 
	public string repair_cost{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
}
