/// <summary>
/// Holds one float time value named for casting rotation.
/// </summary>
public struct stCastingRotateTime
{
	public float m_fCastingRotateTime;
}
