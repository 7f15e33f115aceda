/*
 * On click, switches the shared mode to F and requests page 1 of that list; the mode is set first
 * because the request reads it back.
 */
using UnityEngine;

public class FriendListBtn : MonoBehaviour
{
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
        PacketSender _PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        SharedObject.GetInstance().FriendListFlag = "F";
        _PacketSender.SendFriendList(eScene.SCENE_FRIEND_INFO, SharedObject.GetInstance().FriendListFlag, string.Empty, "1");
    }
}
