/*
 * When clicked, sends a casting request for the friend's fish seq that FriendFishingPopup stored
 * earlier on the shared object.
 */
using UnityEngine;

public class MoveToFriendAquaFishing : MonoBehaviour {
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease }
	public Trigger trigger;
	
	void OnClick ()
	{
		PacketSender sender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent <PacketSender>();
		int fishSeq = SharedObject2.GetInstance().selectfriendfishseq;
		sender.SendFriendAquaCasting(fishSeq);
		
	}
}
