/*
 * Holds one GachaCoupon entry of the coupon array in GachaPrizeListOK, both fields as text.
 */
using System.Xml.Serialization;

/// <summary>
/// GachaCoupon
/// </summary>
public class GachaCoupon
{
	
	[XmlElement(ElementName = "coupon_grade")] 
	public string coupon_grade{get; set;}
	
	[XmlElement(ElementName = "qty")] 
	public string qty{get; set;}
}
