/*
 * ItemInfo is a plain record of item attributes, all kept as strings. ItemSeqTag is a component
 * that attaches an item code and issue sequence to a GameObject.
 */
using UnityEngine;

public class ItemInfo
{
	public string code;
	public string itemname;
	public string part;
	public string prefabname;
	public string iconname;
	public string sex;
	public string equiplevel;
	public string grade;
	public string power;
	public string beatratio;
	public string beat;
	public string expadd;
	public string goldadd;
	public string explain;
	
	public string issue_seq;
	
	public string rarebound;

}

public class ItemSeqTag : MonoBehaviour
{
	public string tag_code;
	public string tag_issue_seq;
}
