/// <summary>
/// Float settings for catching: min/max wait time, min/max fake time, four damage values and a
/// maximum time.
/// </summary>
public struct stCatchWaitTime
{
	public float m_fCatchWaitTime_min;

	public float m_fCatchWaitTime_max;

	public float m_fCatchFake_min;

	public float m_fCatchFake_max;

	public float m_fCatchDamage_1;

	public float m_fCatchDamage_2;

	public float m_fCatchDamage_3;

	public float m_fCatchDamage_4;

	public float m_fCatchMaxTime;
}
