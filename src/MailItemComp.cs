/*
 * Per-row item data, filled in by the mail box item tab handlers.
 */
using UnityEngine;

public class MailItemComp : MonoBehaviour {

	public string seq;
	public string ctg;
	public string icon;
	public string itemID;
	public string itemname;
	public string m_CuponID;
}
