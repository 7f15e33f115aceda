/*
 * Root type for a GachaPrizeListOK reply, joining one GachaCost with a coupon array of GachaCoupon
 * and a prize_list array of GachaPrizeList.
 */
using System.Xml.Serialization;

/// <summary>
/// GachaPrizeListOK
/// </summary>
[XmlRoot("GachaPrizeListOK")]
public class GachaPrizeListOK
{
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlElement(ElementName = "cost")] 
	public GachaCost cost{get; set;}
	
	/// <summary>
	/// Leaving an array wrapper out of the XML leaves its list null rather than empty.
	/// </summary>
	[XmlArray("coupon")]
	[XmlArrayItem("GachaCoupon", typeof(GachaCoupon))]
	public System.Collections.Generic.List<GachaCoupon> coupon{get; set;}
	
	[XmlArray("prize_list")]
	[XmlArrayItem("GachaPrizeList", typeof(GachaPrizeList))]
	public System.Collections.Generic.List<GachaPrizeList> prize_list{get; set;}
}
