/*
 * Root type for a CollectionStatuOK reply, read with XmlSerializer.
 */
using System.Xml.Serialization;

/// <summary>
/// CollectionStatuOK
/// </summary>
[XmlRoot("CollectionStatuOK")]
public class CollectionStatuOK
{
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	/// <summary>
	/// Items are elements named CollectionStatu; the XmlArrayItem name, not the class name
	/// CollectionStatus, decides which elements are read.
	/// </summary>
	[XmlArray("collection_status")]
	[XmlArrayItem("CollectionStatu", typeof(CollectionStatus))]
	public System.Collections.Generic.List<CollectionStatus> collection_status{get; set;}
}
