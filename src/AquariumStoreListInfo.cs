// 빌리기 위한 데이터 
public struct AquariumStoreListInfo
{
    /// <summary>
    /// Every field is a string, so required level, price and counts must be parsed before numeric
    /// use.
    /// </summary>
    public string m_AquariumID;
    public string m_AquariumName ;
    public string m_AquariumMaxFishCnt ;
    public string m_AquariumMaxGold ;
    public string m_AquariumReqLev ;
    public string m_AquariumCurrency ;
    public string m_Price;
    public string m_Desc;
}
