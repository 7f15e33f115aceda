using UnityEngine;

// 친구 목록의 선물 보내기 버튼 (Button_GiftOn)
public class GiftBtn : MonoBehaviour
{
	public string m_AccountID;			// 받는 친구 캐릭터 ID
	public string m_KakaoAccountID;		// 카카오 친구 목록일 때만
	public string m_CharID;
	public bool m_MessageBlock;
	public GameObject m_GiftOn;
	public GameObject m_GiftOff;

	void OnClick()
	{
		// PacketAnalyzer 의 SendGiftImageMessageComplete/Error 가 이 버튼을 바꾸지만 부르는 곳이 없다 (카카오 친구의 버튼은 그대로)
		SharedObject2.GetInstance().g_GiftOn = m_GiftOn;
		SharedObject2.GetInstance().g_GiftOff = m_GiftOff;

		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendGiftToFriend(m_AccountID);

		// 카카오가 아닌 친구는 메시지 없이 바로 보낸 상태로
		if (string.IsNullOrEmpty(m_KakaoAccountID))
		{
			m_GiftOn.SetActive(false);
			m_GiftOff.SetActive(true);
		}
	}
}
