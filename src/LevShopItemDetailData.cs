/// <summary>
/// Describes one item as strings: ID, two name fields, quantity, required level, parts, grade, sex,
/// max durability, bind type and growth fields.
/// </summary>
public struct LevShopItemDetailData
{
    public string m_ItemID ;
    public string m_KItemName ;
    public string m_EItemName ;
    public string m_Qty ;
    public string m_ReqLev ;
    public string m_Parts ;
    public string m_ItemGrade ;
    public string m_Sex;
    public string m_MaxDur ;
    public string m_BindType ;
    public string m_GrowOrEnchant ;
    public string m_MaxGrowth ;
}
