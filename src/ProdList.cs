/*
 * Holds one ProdList entry of a ProdListOK reply with every field as a string.
 */
using System.Xml.Serialization;

/// <summary>
/// ProdList
/// </summary>
public class ProdList
{
	
	[XmlElement(ElementName = "price")] 
	public string price{get; set;}
	
	/// <summary>
	/// price, sale_price and sale_per are sent as three separate strings; none of them is derived
	/// from the others here, so each must be read and parsed on its own.
	/// </summary>
	[XmlElement(ElementName = "sale_price")] 
	public string sale_price{get; set;}
	
	[XmlElement(ElementName = "sale_per")] 
	public string sale_per{get; set;}
	
	[XmlElement(ElementName = "desc")] 
	public string desc{get; set;}
	
	[XmlElement(ElementName = "prod_id")] 
	public string prod_id{get; set;}
	
	[XmlElement(ElementName = "prod_nm")] 
	public string prod_nm{get; set;}
	
	[XmlElement(ElementName = "req_lvl")] 
	public string req_lvl{get; set;}
	
	[XmlElement(ElementName = "item_grade")] 
	public string item_grade{get; set;}
	
	[XmlElement(ElementName = "currency")] 
	public string currency{get; set;}
	
	[XmlElement(ElementName = "parts")] 
	public string parts{get; set;}
}
