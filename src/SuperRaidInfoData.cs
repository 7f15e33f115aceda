/*
 * Raid ranking row: rank, deal, character ID, level, friend flag, deal count.
 */
using UnityEngine;


public struct SuperRaidInfoData
{
    public string m_Rank;
    public string m_Deal;
    public string m_CharID;
    public string m_CharLev;
    public string m_FriendFlag;
    public string m_DealCnt;
}
