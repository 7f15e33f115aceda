/// <summary>
/// Supply item: ID, parts, quantity, equip flags, level, grade.
/// </summary>
public struct MyInfoRecvSupplyItemInfo
{
    public string m_ItemID;
    public string m_Parts;
    public string m_Qty;
    public string m_CanEquip;
    public string m_CurrEquiped;
    public string m_ReqLev;
    public string m_ItemGrade;
}
