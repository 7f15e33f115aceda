/// <summary>
/// Ranking row: rank, character ID, level, points and friend flag.
/// </summary>
public struct NewRankingDataInfo
{
	public string m_Rank;
	public string m_CharID;
	public string m_CharLev;
	public string m_RankPoint;
	public string m_FriendFlag;
}
