using UnityEngine;

public struct RegionInfo
{
    /// <summary>
    /// Yes/no flags like m_ClearYN are strings; compare their text, not bool.
    /// </summary>
    public string m_StageID;
    // 보스 잡은 관문타겟인가?
    public string m_TargetFish;
    // 보스레이드 중인 관문타겟인가?
    public string m_RaidFish;
    // 스테이지 컬랙션 현재 마리수 
    public string m_CurrCollect;
    // 스테이지 컬렉션 최대 마리수 
    public string m_MaxCollect;
    // 스테이지 완료 여부 
    public string m_ClearYN;
    // 보스레이드 완료 여부
    public string m_RaidClearYN;
}
