/*
 * Raid reward: type, ID, quantity, parts, required level and grade strings.
 */
using UnityEngine;

public struct SuperRaidRewardInfoData
{
    public string m_RewardType;
    public string m_RewardID;
    public string m_RewardQty;
    public string m_Parts;
    public string m_ReqLev;
    public string m_ItemGrade;
}
