/// <summary>
/// Friend row: character ID, level, last access, friendship state, gift date, account.
/// </summary>
public struct MyFriendInfo
{
	public string m_CharID;
	public string m_CharLev;
	public string m_LastAcccess;
	public string m_FriendShipState;
	public string m_LastGiftDt;
	public string m_AccountID;
}
