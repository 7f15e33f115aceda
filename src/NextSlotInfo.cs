/*
 * Holds the next_slot_info element of MyitemListOK; price, capacity and slot_lvl stay strings, so
 * a price of "500" must be parsed before any arithmetic.
 */
using System.Xml.Serialization;

/// <summary>
/// NextSlotInfo
/// </summary>
public class NextSlotInfo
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
