/*
 * Root type for a MyitemListOK reply; it groups item_list entries with the curr_slot_info and
 * next_slot_info elements, read as CurrSlotInfo and NextSlotInfo.
 */
using System.Xml.Serialization;

/// <summary>
/// MyitemListOK
/// </summary>
[XmlRoot("MyitemListOK")]
public class MyitemListOK
{
	[XmlElement(ElementName = "next_slot_info")] 
	public NextSlotInfo next_slot_info{get; set;}
	
	/// <summary>
	/// ItemList children fill item_list in document order.
	/// </summary>
	[XmlArray("item_list")]
	[XmlArrayItem("ItemList", typeof(ItemList))]
	public System.Collections.Generic.List<ItemList> item_list{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlElement(ElementName = "curr_slot_info")] 
	public CurrSlotInfo curr_slot_info{get; set;}
	
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
}
