/// <summary>
/// Links a stage name to its boss fish ID, both strings.
/// </summary>
public struct BossFishData
{
    public string m_StageName;
    public string m_BossFishID;
}
