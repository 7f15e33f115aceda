/*
 * Claims a single mail's items by sending an item-get request for the shared RecvMailSeq, unlike
 * MailAllGift, which sends one seq per row.
 */
using UnityEngine;

public class MailItemRecv : MonoBehaviour {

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
		packetSender.SendMailItemGet(SharedObject2.GetInstance().RecvMailSeq);
		
	}
}
