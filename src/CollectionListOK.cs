/*
 * Root type for a CollectionListOK reply; each CollectionList element inside the collection_list
 * wrapper becomes one list entry, in document order.
 */
using System.Xml.Serialization;

/// <summary>
/// CollectionListOK
/// </summary>
[XmlRoot("CollectionListOK")]
public class CollectionListOK
{
	[XmlArray("collection_list")]
	[XmlArrayItem("CollectionList", typeof(CollectionList))]
	public System.Collections.Generic.List<CollectionList> collection_list{get; set;}
	
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
}
