using System.Xml.Serialization;

/// <summary>
/// CollectionStatus (a "CollectionStatu" element in the XML reply)
/// </summary>
public class CollectionStatus
{
	
	[XmlElement(ElementName = "fish_id")] 
	public string fish_id{get; set;}
	
	/// <summary>
	/// This is a raw flag string, not a bool.
	/// </summary>
	[XmlElement(ElementName = "collected")] 
	public string collected{get; set;}
}
