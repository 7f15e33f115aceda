/*
 * Root type for a SkillInfoOK reply; the skill_info element fills a MySkillInfo, left null if
 * absent.
 */
using System.Xml.Serialization;

/// <summary>
/// SkillInfoOK
/// </summary>
[XmlRoot("SkillInfoOK")]
public class SkillInfoOK
{
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "skill_info")] 
	public MySkillInfo skill_info{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
}
