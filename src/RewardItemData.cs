/*
 * Reward entry with type, ID, quantity, grade and rank strings.
 */
using UnityEngine;

public struct RewardItemData
{
    public string m_RewardType;
    public string m_RewardID;
    public string m_RewardQty;
    public string m_RewardGrade;
    public string m_Rank;
}
