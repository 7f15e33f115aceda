/// <summary>
/// Fish movement setup by type: reverse, stay and move range strings.
/// </summary>
public struct FishMovePattenData
{
	public string  m_FishType;
	public string  m_ReversMovePer;
	public string  m_FishStayPer;
	public string  m_FishMoveMin;
    public string m_FishMoveMax;
}
