/// <summary>
/// Item detail: level, ID, grade, bind flag and description strings.
/// </summary>
public struct ItemDetailInfo
{
	public string m_ItemLv;
	public string m_ItemID;
	public string m_ItemGrade;
	public string m_Bind;
	public string m_Desc;
}
