/// <summary>
/// Reward entry: type, ID, quantity and grade, all strings.
/// </summary>
public struct RewardItem
{
    public string m_RewardType;
    public string m_RewardID;
    public string m_RewardQty;
    public string m_RewardGrade;
}
