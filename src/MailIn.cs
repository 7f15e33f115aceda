/*
 * Holds the label object that MailDetailInfo writes mail contents into.
 */
using UnityEngine;

public class MailIn : MonoBehaviour {
	public GameObject desc;
}
