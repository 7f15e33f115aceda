/*
 * Holds the down, lar and up strings of the skill_info element in SkillInfoOK, unparsed.
 */
using System.Xml.Serialization;

/// <summary>
/// MySkillInfo
/// </summary>
public class MySkillInfo
{
	
	[XmlElement(ElementName = "down")] 
	public string down{get; set;}
	
	[XmlElement(ElementName = "lar")] 
	public string lar{get; set;}
	
	[XmlElement(ElementName = "up")] 
	public string up{get; set;}
}
