/*
 * Root type for a ProdListOK reply; ProdList children of the prod_list wrapper fill prod_list,
 * which is null if the wrapper is missing.
 */
using System.Xml.Serialization;

/// <summary>
/// ProdListOK
/// </summary>
[XmlRoot("ProdListOK")]
public class ProdListOK
{
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlArray("prod_list")]
	[XmlArrayItem("ProdList", typeof(ProdList))]
	public System.Collections.Generic.List<ProdList> prod_list{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
}
