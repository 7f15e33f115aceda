/*
 * Holds one ItemList entry of the item_list array in MyitemListOK, with every field kept as the
 * string found in the matching element.
 */
using System.Xml.Serialization;

/// <summary>
/// ItemList
/// </summary>
public class ItemList
{
	
	[XmlElement(ElementName = "can_equip_yn")] 
	public string can_equip_yn{get; set;}
	
	[XmlElement(ElementName = "max_dur")] 
	public string max_dur{get; set;}
	
	[XmlElement(ElementName = "curr_equiped_yn")] 
	public string curr_equiped_yn{get; set;}
	
	[XmlElement(ElementName = "max_growth")] 
	public string max_growth{get; set;}
	
	[XmlElement(ElementName = "parts")] 
	public string parts{get; set;}
	
	[XmlElement(ElementName = "req_lvl")] 
	public string req_lvl{get; set;}
	
	[XmlElement(ElementName = "issue_seq")] 
	public string issue_seq{get; set;}
	
	[XmlElement(ElementName = "item_grade")] 
	public string item_grade{get; set;}
	
	[XmlElement(ElementName = "enchant_lvl")] 
	public string enchant_lvl{get; set;}
	
	[XmlElement(ElementName = "bind_type")] 
	public string bind_type{get; set;}
	
	[XmlElement(ElementName = "grow_or_ench")] 
	public string grow_or_ench{get; set;}
	
	/// <summary>
	/// dur and max_dur are separate strings; comparing them, e.g. "30" against "100", needs both
	/// parsed, and either may be null if its element is missing.
	/// </summary>
	[XmlElement(ElementName = "dur")] 
	public string dur{get; set;}
	
	[XmlElement(ElementName = "item_id")] 
	public string item_id{get; set;}
	
	[XmlElement(ElementName = "gender")] 
	public string gender{get; set;}
	
	[XmlElement(ElementName = "bind")] 
	public string bind{get; set;}
	
	[XmlElement(ElementName = "growth")] 
	public string growth{get; set;}
	
	/// <summary>
	/// synth_lvl and max_synth, like growth and max_growth, arrive as unrelated text values; the
	/// class keeps no limit between them.
	/// </summary>
	[XmlElement(ElementName = "synth_lvl")] 
	public string synth_lvl{get; set;}
	
	[XmlElement(ElementName = "max_synth")] 
	public string max_synth{get; set;}
}
