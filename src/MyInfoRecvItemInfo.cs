/// <summary>
/// One owned item as strings. Names are PascalCase except m_Parts, and durability is paired with
/// MaxDurability.
/// </summary>
public struct MyInfoRecvItemInfo
{
    public string IssueSeq;
    public string ItemID;
    public string m_Parts;
    public string IsEquip;
    public string CanEquip;
    public string durability;
    public string MaxDurability;
    public string Gender;
    public string RequireLV;
    public string ItemGrade;
    public string EnchantLV;
    public string Bind;
    public string BindType;
}
