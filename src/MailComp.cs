/*
 * Per-row mail data; seq is the value that claim and read requests send.
 */
using UnityEngine;

public class MailComp : MonoBehaviour {

	public string seq;
	public string ID;
	public string Title;
	public string contents;
}
