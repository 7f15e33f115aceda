/// <summary>
/// Parse gold before comparing, since as text "900" sorts after "1000".
/// </summary>
public struct AquariumData
{
    public string m_AquaName;
    public string m_AquaID;
    // 최대 물고기 마리수 
    public string m_MaxFishCnt;
    // 지금 있는 물고기 마리수 
    public string m_CurFishCnt;
    // 최대 획득할 수 있는 금액 
    public string m_MaxGold;
    // 지금 획득한 금액 
    public string m_CurGold;
    // 초당 금액 변화 
    public string m_Gold_Per_Sec;

}
