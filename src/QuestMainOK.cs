/*
 * Root type for a QuestMainOK reply; QuestMain children of the quest_main wrapper fill quest_main,
 * and main_yn is a separate string beside them.
 */
using System.Xml.Serialization;

/// <summary>
/// QuestMainOK
/// </summary>
[XmlRoot("QuestMainOK")]
public class QuestMainOK
{
	[XmlElement(ElementName = "main_yn")] 
	public string main_yn{get; set;}
	
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlArray("quest_main")]
	[XmlArrayItem("QuestMain", typeof(QuestMain))]
	public System.Collections.Generic.List<QuestMain> quest_main{get; set;}
}
