/*
 * Attached by CreateScrool to recommendation rows; on click, records a follow flag and m_FriendID
 * in shared state, then sends an accept for it.
 */
using UnityEngine;

public class FollowFriend : MonoBehaviour
{


    public string m_FriendID;

    void OnClick()
    {
        SharedObject2.GetInstance().g_FollowFrinedFlage = true;
        SharedObject2.GetInstance().g_FollowFriendID = m_FriendID;
        PacketSender _PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        _PacketSender.AcceptFriend(m_FriendID);
    }
	

}
