/// <summary>
/// Tracks one costume item's growth and exp as strings: previous, current, next and max growth, and
/// previous and current exp with their maxima.
/// </summary>
public struct GrowCostumeData
{
	public string m_Parts;
	public string m_IssueSeq;
	public string m_ItemID;
	public string m_ItemName;
	public string m_PrevGrowth;
    public string m_CurrGrowth;
    public string m_NextGrowth;
    public string m_MaxGrowth;
	public string m_PrevExp;
    public string m_CurrExp;
    public string m_CurrMaxExp;
	public string m_PrevMaxExp;
}
