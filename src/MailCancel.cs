/*
 * Sends a mail cancel request for the seq held in RecvMailSeq, logging it first; nothing else
 * changes on click.
 */
using UnityEngine;

public class MailCancel : MonoBehaviour {
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	public Trigger trigger = Trigger.OnClick;
	
	void OnClick()
	{
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		Debug.Log("mail return : " + SharedObject2.GetInstance().RecvMailSeq);
		packetSender.SendMailCancel(SharedObject2.GetInstance().RecvMailSeq);
	}
}
