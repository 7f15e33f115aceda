/*
 * On start, requests info for the shared selected friend, but only when the shared SendScene is
 * SCENE_FRIEND_INFO.
 */
using UnityEngine;

public class FriendInfo : MonoBehaviour {
	// Use this for initialization
    void Start () 
    {
       
        PacketSender _PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_FRIEND_INFO)
        {
            _PacketSender.SendFriendInfo(SharedObject2.GetInstance().SelectFriend, SharedObject2.GetInstance().SendScene);
        }
    }
	

}
