/// <summary>
/// Same three fields as LuckyCastingData: item ID, name, probability.
/// </summary>
public struct LuckyCastingData2
{
	public string m_ItemID;
    public string m_ItemName;
    public string m_Probability;
}
