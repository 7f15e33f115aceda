using UnityEngine;

// 카카오 친구 초대 버튼 (Button_Invite_on)
public class KakaoFriendData : MonoBehaviour
{
	public string m_AccountID;
	public GameObject m_InviteOff;
	public GameObject m_inviteOn;

	// 먼저 서버에 초대 가능한지 묻는다 (invite_kakao_before_send_ok -> CheckInvaitCount)
	void OnClick()
	{
		SharedObject2.GetInstance().g_InviteKakaoAccount = m_AccountID;
		SharedObject2.GetInstance().g_InviteOn = m_inviteOn;
		SharedObject2.GetInstance().g_InviteOff = m_InviteOff;
		SharedObject2.GetInstance().g_KakaoFriendData = this;

		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendInviteKakaoBeforeSend();
	}

	// 초대 가능: 초대를 보낸다 (SDK 결과는 ComeBack -> User.callback_SendFBInvite -> SecedeGame.SendInviteImageMessageComplete/Error)
	public void CheckInvaitCount()
	{
		LeGameSDKHelper.Instance.Invite();
	}
}
