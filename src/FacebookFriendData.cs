/*
 * Friend entry: nickname, user ID and profile image URL as strings.
 */
using UnityEngine;

public struct FacebookFriendData
{
    public string m_NickName;
    public string m_UserID;
    public string m_ProfileImageUrl;
}
