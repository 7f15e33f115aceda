/*
 * Same two string fields as CurrSlotInfo, but read from the curr_slot_info element of
 * SupplyListOK.
 */
using System.Xml.Serialization;

/// <summary>
/// CurrSupplySlotInfo
/// </summary>
public class CurrSupplySlotInfo
{
	
	[XmlElement(ElementName = "occupied")] 
	public string occupied{get; set;}
	
	[XmlElement(ElementName = "capacity")] 
	public string capacity{get; set;}
}
