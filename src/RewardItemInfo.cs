/*
 * Pairs a rank with a reward list that is null until assigned.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 랭킹보상리스트
/// </summary>
public struct RewardItemInfo 
{
    public string m_Rank;
	public List<RewardItem> m_RewardItem;
}
