/*
 * Plain data holder of four string fields describing one item entry.
 */
using UnityEngine;

public class JustEquipItem
{
	public string ctg;
	public string itemID;
	public string issue_seq;
	public string gain_qty;
		
	public JustEquipItem(){}
}
