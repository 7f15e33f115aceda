/*
 * On click, hides the friend-list camera, switches the shared mode to R and resets the friend grid
 * before requesting page 1 in that mode; CreateScrool.CreateFriendList later rewrites R to C.
 */
using UnityEngine;

public class FindFriend : MonoBehaviour
{

    public Trigger trigger;
    public GameObject Friend;

    public enum Trigger {
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}

	void OnClick() {
        Debug.Log("CameraOff5");

        GameObject.Find("SceneManager_friendList").transform.FindChild("Camera").gameObject.SetActive(false);

        PacketSender _PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        // Set before the request, which reads the mode back.
        SharedObject.GetInstance().FriendListFlag = "R";



        GameObject m_FriendParent = GameObject.Find("friendList").transform.FindChild("Camera/Anchor - Center/Window Root/UIPanel(Clipped View)/FriendUIGrid").gameObject;

        SharedObject2.GetInstance().ResetGrid(m_FriendParent);

        _PacketSender.SendFriendList(eScene.SCENE_FRIEND_INFO, SharedObject.GetInstance().FriendListFlag, string.Empty, "1");
    }
	

}
