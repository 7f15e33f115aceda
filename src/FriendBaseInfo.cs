/// <summary>
/// Friend summary: name, level, last access and friendship info strings.
/// </summary>
public struct FriendBaseInfo
{
	public string m_Name;
	public string m_Level;
	public string m_LastAccess;
	public string m_FriendshipInfo;
}
