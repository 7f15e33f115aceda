/// <summary>
/// One product as strings: ID, icon, category, needed level, grade, cost and sale values.
/// </summary>
public struct ProdItemData
{
    public string m_ProdID ;
    public string m_ItemIcon ;
    public string m_ItemCtg ;
    public string m_PackageNeedLev ;
    public string m_ItemGrade ;
    public string m_ItemBeforeCost ;
    public string m_ItemSaleValue ;
    public string m_IconSale ;
}
