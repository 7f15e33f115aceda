/*
 * Holds one entry of a collection_list array; XmlSerializer fills each public string property from
 * the child element named in its XmlElement attribute, and leaves a property null when that
 * element is missing from the reply.
 */
using System.Xml.Serialization;

/// <summary>
/// CollectionList
/// </summary>
public class CollectionList
{
	
	/// <summary>
	/// Read as text, not a number: &lt;max_collect&gt;5&lt;/max_collect&gt; gives the string "5",
	/// so any comparison with curr_collect must parse both first.
	/// </summary>
	[XmlElement(ElementName = "max_collect")] 
	public string max_collect{get; set;}
	
	[XmlElement(ElementName = "collection_id")] 
	public string collection_id{get; set;}
	
	[XmlElement(ElementName = "desc")] 
	public string desc{get; set;}
	
	[XmlElement(ElementName = "reward_ctg")] 
	public string reward_ctg{get; set;}
	
	[XmlElement(ElementName = "collection_nm")] 
	public string collection_nm{get; set;}
	
	[XmlElement(ElementName = "reward_item_qty")] 
	public string reward_item_qty{get; set;}
	
	[XmlElement(ElementName = "reward_gold")] 
	public string reward_gold{get; set;}
	
	[XmlElement(ElementName = "enable_reward")] 
	public string enable_reward{get; set;}
	
	[XmlElement(ElementName = "curr_collect")] 
	public string curr_collect{get; set;}
	
	[XmlElement(ElementName = "reward_exp")] 
	public string reward_exp{get; set;}
	
	[XmlElement(ElementName = "reward_cash")] 
	public string reward_cash{get; set;}
	
	[XmlElement(ElementName = "reward_item_id")] 
	public string reward_item_id{get; set;}
	
	[XmlElement(ElementName = "reward_grade")] 
	public string reward_grade{get; set;}
}
