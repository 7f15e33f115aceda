/// <summary>
/// Per-type fish factors as floats: strength, movement, life recovery, hold movement.
/// </summary>
public struct FishTypeData
{
	public float  m_FishStrength;
	public float m_FishMoveMent;
	public float m_FishLifeRecovery;
	public float m_FishMoveMentInHold;
}
