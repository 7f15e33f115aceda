/*
 * Current ranking row: rank, character ID, level, points and friend flag.
 */
using UnityEngine;

public struct CurrRankingData
{
    public string m_Rank;
    public string m_CharID;
    public string m_CharLv;
    public string m_RankPoint;
    public string m_FriendFlag;
}
