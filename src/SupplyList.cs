/*
 * Holds one SupplyList entry of the supply_list array in SupplyListOK, with qty, req_lvl and the
 * other fields kept as strings.
 */
using System.Xml.Serialization;

/// <summary>
/// SupplyList
/// </summary>
public class SupplyList
{
	
	[XmlElement(ElementName = "can_equip_yn")] 
	public string can_equip_yn{get; set;}
	
	[XmlElement(ElementName = "item_id")] 
	public string item_id{get; set;}
	
	[XmlElement(ElementName = "curr_equiped_yn")] 
	public string curr_equiped_yn{get; set;}
	
	[XmlElement(ElementName = "parts")] 
	public string parts{get; set;}
	
	/// <summary>
	/// A qty of "0" and a missing qty differ: the first gives "0", the second null.
	/// </summary>
	[XmlElement(ElementName = "qty")] 
	public string qty{get; set;}
	
	[XmlElement(ElementName = "req_lvl")] 
	public string req_lvl{get; set;}
	
	[XmlElement(ElementName = "item_grade")] 
	public string item_grade{get; set;}
}
