/*
 * Root type for a ProdItemListOK reply; ProdItemList children fill prod_item_list, and the
 * stat_diff element is read as a StatDiff, not StatDiff2 or StatDiff3.
 */
using System.Xml.Serialization;

/// <summary>
/// ProdItemListOK
/// </summary>
[XmlRoot("ProdItemListOK")]
public class ProdItemListOK
{
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlArray("prod_item_list")]
	[XmlArrayItem("ProdItemList", typeof(ProdItemList))]
	public System.Collections.Generic.List<ProdItemList> prod_item_list{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlElement(ElementName = "stat_diff")] 
	public StatDiff stat_diff{get; set;}
}
