/*
 * Root type for a MyitemInfoOK reply, pairing the myitem_info element, read as a MyitemInfo, with
 * stat_diff, read as a StatDiff2.
 */
using System.Xml.Serialization;

/// <summary>
/// MyitemInfoOK
/// </summary>
[XmlRoot("MyitemInfoOK")]
public class MyitemInfoOK
{
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "myitem_info")] 
	public MyitemInfo myitem_info{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlElement(ElementName = "stat_diff")] 
	public StatDiff2 stat_diff{get; set;}
}
