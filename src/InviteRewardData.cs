/*
 * One invite reward row: invite count, done flag, reward type, ID, quantity, grade.
 */
using UnityEngine;

public struct InviteRewardData
{
    public string m_InviteCnt;
    public string m_RewardDone;
    public string m_RewardType;
    public string m_RewardID;
    public string m_RewardQty;
    public string m_RewardGrade;
}
