/*
 * Holds one QuestMain entry of the quest_main array in QuestMainOK, all fields as the strings
 * sent.
 */
using System.Xml.Serialization;

/// <summary>
/// QuestMain
/// </summary>
public class QuestMain
{
	
	/// <summary>
	/// The _yn fields (success_yn, comp_yn, curr_yn) are not converted to bool; callers test the
	/// raw text.
	/// </summary>
	[XmlElement(ElementName = "success_yn")] 
	public string success_yn{get; set;}
	
	/// <summary>
	/// The reward fields and immediate_cash each arrive on their own; nothing here sums them or
	/// checks that reward_item_id and reward_item_qty come together.
	/// </summary>
	[XmlElement(ElementName = "immediate_cash")] 
	public string immediate_cash{get; set;}
	
	[XmlElement(ElementName = "reward_coupon_qty")] 
	public string reward_coupon_qty{get; set;}
	
	/// <summary>
	/// comp_num and curr_num are separate strings; a progress such as "3" of "5" needs both parsed,
	/// and either may be null.
	/// </summary>
	[XmlElement(ElementName = "comp_num")] 
	public string comp_num{get; set;}
	
	[XmlElement(ElementName = "quest_num")] 
	public string quest_num{get; set;}
	
	[XmlElement(ElementName = "reward_exp")] 
	public string reward_exp{get; set;}
	
	[XmlElement(ElementName = "reward_item_id")] 
	public string reward_item_id{get; set;}
	
	[XmlElement(ElementName = "comp_type")] 
	public string comp_type{get; set;}
	
	[XmlElement(ElementName = "reward_ctg")] 
	public string reward_ctg{get; set;}
	
	[XmlElement(ElementName = "comp_cond")] 
	public string comp_cond{get; set;}
	
	[XmlElement(ElementName = "comp_yn")] 
	public string comp_yn{get; set;}
	
	[XmlElement(ElementName = "reward_item_qty")] 
	public string reward_item_qty{get; set;}
	
	[XmlElement(ElementName = "curr_num")] 
	public string curr_num{get; set;}
	
	[XmlElement(ElementName = "reward_gold")] 
	public string reward_gold{get; set;}
	
	[XmlElement(ElementName = "curr_yn")] 
	public string curr_yn{get; set;}
	
	[XmlElement(ElementName = "reward_coupon_id")] 
	public string reward_coupon_id{get; set;}
	
	[XmlElement(ElementName = "quest_id")] 
	public string quest_id{get; set;}
	
	[XmlElement(ElementName = "reward_cash")] 
	public string reward_cash{get; set;}
	
	[XmlElement(ElementName = "reward_item_grade")] 
	public string reward_item_grade{get; set;}
}
