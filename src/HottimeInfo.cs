/*
 * Root type for a HottimeInfo reply; Hottime children of the hottime_list wrapper fill
 * hottime_list in document order.
 */
using System.Xml.Serialization;

/// <summary>
/// HottimeInfo
/// </summary>
[XmlRoot("HottimeInfo")]
public class HottimeInfo
{
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlArray("hottime_list")]
	[XmlArrayItem("Hottime", typeof(Hottime))]
	public System.Collections.Generic.List<Hottime> hottime_list{get; set;}
}
