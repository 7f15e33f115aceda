using UnityEngine;

// 친구 요청 수락 (Button_Accept): 상대를 친구로 추가한다 (follow_friend_ok 후 목록 갱신)
public class FriendAccept : MonoBehaviour
{
	public string m_AccountID;

	void OnClick()
	{
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.AcceptFriend(m_AccountID);
	}
}
