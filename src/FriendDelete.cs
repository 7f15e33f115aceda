using UnityEngine;

// 친구 삭제 (Button_Delete) (unfollow_friend_ok 후 목록 갱신)
public class FriendDelete : MonoBehaviour
{
	public string m_AccountID;

	void OnClick()
	{
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendUnFollowFriend(m_AccountID);
	}
}
