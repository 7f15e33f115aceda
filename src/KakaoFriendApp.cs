using UnityEngine;

// 친구 화면의 초대 보상 탭 (Panel_friendslist/tap2). 보상 목록은 User.RecvFriendInviteRewardList 가 m_InviteRewardObjParent 에 만든다.
public class KakaoFriendApp : MonoBehaviour
{
	public GameObject m_InviteRewardObjParent;

	public void SetDefaultSetting()
	{
		for (int i = 0; i < m_InviteRewardObjParent.transform.childCount; i++)
			Destroy(m_InviteRewardObjParent.transform.GetChild(i).gameObject);
		User.m_Instance.SendFriendInviteRewardList();
	}
}
