/*
 * On click, sets the list flag to "W" in SharedObject and requests page 1 of the friend list with
 * that flag and an empty search text.
 */
using UnityEngine;

public class SendFriendListBtn : MonoBehaviour {

	public Trigger trigger;
	
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	void OnClick()
	{
		PacketSender pSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		SharedObject.GetInstance().FriendListFlag = "W";
		pSender.SendFriendList( eScene.SCENE_FRIEND_INFO, SharedObject.GetInstance().FriendListFlag, string.Empty , "1" );
	}
}
