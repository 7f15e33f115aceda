/*
 * Holds one Hottime entry of the hottime_list in HottimeInfo; fr_time, to_time and adj_prob are
 * kept as raw strings with no time or number parsing.
 */
using System.Xml.Serialization;

/// <summary>
/// Hottime
/// </summary>
public class Hottime
{
	[XmlElement(ElementName = "cond")] 
	public string cond{get; set;}
	
	[XmlElement(ElementName = "title")] 
	public string title{get; set;}
	
	[XmlElement(ElementName = "fr_time")] 
	public string fr_time{get; set;}
	
	[XmlElement(ElementName = "to_time")] 
	public string to_time{get; set;}
	
	[XmlElement(ElementName = "adj_prob")] 
	public string adj_prob{get; set;}
}
