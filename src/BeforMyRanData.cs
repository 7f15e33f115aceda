/*
 * Earlier rank and rank point of the player, both strings.
 */
using UnityEngine;

public struct BeforMyRanData
{
    public string m_Rank;
    public string m_RankPoint;
}
