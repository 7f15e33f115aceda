/*
 * Root type for a SupplyListOK reply; it groups supply_list entries with curr_slot_info and
 * next_slot_info, read as CurrSupplySlotInfo and NextSupplySlotInfo rather than the item-list slot
 * types.
 */
using System.Xml.Serialization;

/// <summary>
/// SupplyListOK
/// </summary>
[XmlRoot("SupplyListOK")]
public class SupplyListOK
{
	[XmlElement(ElementName = "next_slot_info")] 
	public NextSupplySlotInfo next_slot_info{get; set;}
	
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlElement(ElementName = "curr_slot_info")] 
	public CurrSupplySlotInfo curr_slot_info{get; set;}
	
	[XmlArray("supply_list")]
	[XmlArrayItem("SupplyList", typeof(SupplyList))]
	public System.Collections.Generic.List<SupplyList> supply_list{get; set;}
}
