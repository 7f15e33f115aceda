// #홀드쿨타임

public struct PerfectHoldData
{
	/// <summary>
	/// All five fields are strings, so they must be parsed before use.
	/// </summary>
	public string m_HoldType;
	public string m_Min;
    public string m_Max;
    public string m_CoolTime;
    public string m_DownValue;
}
