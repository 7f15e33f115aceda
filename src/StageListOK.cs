/*
 * Reads a stage list reply; with no XmlRoot attribute, XmlSerializer expects the root element to
 * be named StageListOK, after the class.
 */
using System.Xml.Serialization;

/// <summary>
/// StageListOK
/// </summary>
public class StageListOK
{
	[XmlArray("stage_list")]
	[XmlArrayItem("StageList", typeof(StageList))]
	public System.Collections.Generic.List<StageList> stage_list{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
}
