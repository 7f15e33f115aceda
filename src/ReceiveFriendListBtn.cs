/*
 * On click, turns off the friend-list scene camera and sets the list flag to "F". It then clears
 * the existing friend grid and requests page 1 of the friend list with that flag and no search
 * text.
 */
using UnityEngine;

public class ReceiveFriendListBtn : MonoBehaviour {

	public Trigger trigger;
	public GameObject m_FriendLoading;
	public GameObject m_FriendLoadingLeft;
	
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
		Debug.Log("CameraOff6");
		GameObject Cameraobj 	= GameObject.Find("SceneManager_friendList").transform.FindChild("Camera").gameObject;
		Cameraobj.SetActive(false);
		
		PacketSender pSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// The flag is stored in SharedObject first and read back from there for the request.
		SharedObject.GetInstance().FriendListFlag = "F";
		GameObject childGO = GameObject.Find("friendList").transform.FindChild("Camera/Anchor - Center/Window Root/UIPanel(Clipped View)/FriendUIGrid").gameObject;
		SharedObject2.GetInstance().ResetGrid(childGO);			// 기존에 만들어진 Grid-List를 삭제
		pSender.SendFriendList( eScene.SCENE_FRIEND_INFO, SharedObject.GetInstance().FriendListFlag , string.Empty, "1");
	}
}
