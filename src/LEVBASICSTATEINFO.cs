/*
 * Per-level base stats: tension recovery, growth, max and reeling speed.
 */
using UnityEngine;

public struct LEVBASICSTATEINFO
{
    public string m_Lev;
    public string m_TensionRecovery;
    public string m_TensionGrow;
    public string m_ReelingSpeed;
    public string m_TensionMax;
}
