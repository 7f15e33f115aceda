/// <summary>
/// Counts and gold are text; a default instance leaves all six fields null.
/// </summary>
public struct FriendAquaData
{ 
	public string m_FriendAquaName;
	public string m_FriendAquaSeqNum;
	public string m_FriendAquaID;
    // 최대 물고기 숫자 
	public string m_FriendAquaMaxFishCnt;
    // 현재 물고기 숫자 
	public string m_FriendAquaCurFishCnt;
    // 최대 돈 숫자 
	public string m_FriendAquaMaxGold;
}
