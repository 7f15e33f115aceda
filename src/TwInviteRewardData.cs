/*
 * Invite reward row: name, number, done flag, type, ID, quantity and grade strings.
 */
using UnityEngine;

public struct TwInviteRewardData
{
    public string m_RewardName;
    public string m_RewardNo;
    public string m_RewardDone;
    public string m_RewardType;
    public string m_RewardID;
    public string m_RewardQty;
    public string m_RewardGrade;
}
