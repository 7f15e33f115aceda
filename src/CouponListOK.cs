/*
 * Root type for a CouponListOK reply; the coupon_list wrapper's CouponList children fill
 * coupon_list, which stays null if the wrapper is absent.
 */
using System.Xml.Serialization;

/// <summary>
/// CouponListOK
/// </summary>
[XmlRoot("CouponListOK")]
public class CouponListOK
{
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlArray("coupon_list")]
	[XmlArrayItem("CouponList", typeof(CouponList))]
	public System.Collections.Generic.List<CouponList> coupon_list{get; set;}
}
