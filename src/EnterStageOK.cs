/*
 * Root type for an EnterStageOK reply, carrying res_id, category and weather as unparsed strings.
 */
using System.Xml.Serialization;

/// <summary>
/// EnterStageOK
/// </summary>
[XmlRoot("EnterStageOK")]
public class EnterStageOK
{
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "weather")] 
	public string weather{get; set;}
}
