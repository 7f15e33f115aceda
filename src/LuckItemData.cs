/// <summary>
/// Holds one luck item's fields as strings. The trailing comments show sample values, including
/// null for max durability.
/// </summary>
public struct LuckItemData
{
    public string m_MaxDur ;//: null,
    public string m_Parts ;//: 2,
    public string m_ReqLev ;//: 1,
    public string m_ItemGrade ;//: 100,
    public string m_BindType ;//: 0,
    public string m_ItemID ;//: 60000000,
    public string m_Gender ;//: 0, 
    public string m_ItemName ;//: '낚시꾼 아우터',
    public string m_GrowOrEnch ;//: 0, 
    public string m_MaxGrow ;//: 100,
}
