/*
 * Holds one package list entry's display values as strings and has no behavior.
 */
using UnityEngine;

public class ClickPackageItemList : MonoBehaviour {

	public string m_ItemGrade;
	public string m_Parts;
	public string m_ItemKName;
	public string m_ReqLev;
	public string m_Currenc;
	public string m_Price;

}
