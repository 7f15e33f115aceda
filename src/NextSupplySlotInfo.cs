/*
 * Holds the next_slot_info element of SupplyListOK with the same six string fields as
 * NextSlotInfo; the two types are distinct, so one cannot stand in for the other.
 */
using System.Xml.Serialization;

/// <summary>
/// NextSupplySlotInfo
/// </summary>
public class NextSupplySlotInfo
{
	
	[XmlElement(ElementName = "price")] 
	public string price{get; set;}
	
	[XmlElement(ElementName = "desc")] 
	public string desc{get; set;}
	
	[XmlElement(ElementName = "slot_lvl")] 
	public string slot_lvl{get; set;}
	
	[XmlElement(ElementName = "capacity")] 
	public string capacity{get; set;}
	
	[XmlElement(ElementName = "ctg")] 
	public string ctg{get; set;}
	
	[XmlElement(ElementName = "currency")] 
	public string currency{get; set;}
}
