/*
 * Sends a friend list request for the mail box scene with fixed arguments.
 */
using UnityEngine;

public class MailFriendList : MonoBehaviour {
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
		packetSender.SendFriendList(eScene.SCENE_MAIL_BOX, "F", string.Empty, "1");

	}
}
