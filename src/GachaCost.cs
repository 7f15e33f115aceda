/*
 * Holds the cost and currency strings of the cost element in GachaPrizeListOK.
 */
using System.Xml.Serialization;

/// <summary>
/// GachaCost
/// </summary>
public class GachaCost
{
	
	[XmlElement(ElementName = "cost")] 
	public string cost{get; set;}
	
	[XmlElement(ElementName = "currency")] 
	public string currency{get; set;}
}
