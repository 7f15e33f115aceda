/*
 * Friend account string with a flag for whether inviting is enabled.
 */
using UnityEngine;

public struct InviteKakaoListData
{
    public string m_FriendAccount;
    public string m_EnableInviteYN;
}
