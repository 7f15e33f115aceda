/// <summary>
/// Friend feed row: target ID, date, type and two conditions.
/// </summary>
public struct MyFriendFeedInfo
{
	public string m_TargetID ; 
	public string m_FeedDate;
	public string m_FeedType;
    public string m_FeedCond1;
    public string m_FeedCond2;
}
