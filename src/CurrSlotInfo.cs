/*
 * Holds occupied and capacity from the curr_slot_info element of MyitemListOK, both as strings.
 */
using System.Xml.Serialization;

/// <summary>
/// CurrSlotInfo
/// </summary>
public class CurrSlotInfo
{
	
	[XmlElement(ElementName = "occupied")] 
	public string occupied{get; set;}
	
	[XmlElement(ElementName = "capacity")] 
	public string capacity{get; set;}
}
