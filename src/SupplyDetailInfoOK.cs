/*
 * Root type for a SupplyDetailInfoOK reply, joining supply_info, read as SupplyDetailInfo, with
 * stat_diff, read as StatDiff3.
 */
using System.Xml.Serialization;

/// <summary>
/// SupplyDetailInfoOK
/// </summary>
[XmlRoot("SupplyDetailInfoOK")]
public class SupplyDetailInfoOK
{
	[XmlElement(ElementName = "category")] 
	public string category{get; set;}
	
	[XmlElement(ElementName = "supply_info")] 
	public SupplyDetailInfo supply_info{get; set;}
	
	[XmlElement(ElementName = "res_id")] 
	public string res_id{get; set;}
	
	[XmlElement(ElementName = "stat_diff")] 
	public StatDiff3 stat_diff{get; set;}
}
