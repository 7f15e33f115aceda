/// <summary>
/// Supply item: ID, parts, quantity, equip flags, required level, grade.
/// </summary>
public struct MyItemSupplyData
{
    public string m_ItemID;
    public string m_ItemParts;
    public string m_ItemQty;
    public string m_CanEquip ;
    public string m_CurEquiped ;
    public string m_ReqLev ;
    public string m_ItemGrade ;
}
