/*
 * Holds one CouponList entry of a CouponListOK reply; qty stays a string such as "2" until the
 * caller parses it.
 */
using System.Xml.Serialization;

/// <summary>
/// CouponList
/// </summary>
public class CouponList
{
	
	[XmlElement(ElementName = "desc")] 
	public string desc{get; set;}
	
	[XmlElement(ElementName = "coupon_id")] 
	public string coupon_id{get; set;}
	
	[XmlElement(ElementName = "qty")] 
	public string qty{get; set;}
	
	[XmlElement(ElementName = "coupon_nm")] 
	public string coupon_nm{get; set;}
}
