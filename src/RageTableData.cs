/// <summary>
/// Rage value with per-state float factors for normal, hide, rage, crazy.
/// </summary>
public struct RageTableData
{
	public float m_RageValue;
	public float m_FishTypeNormalValue;
	public float m_FishTypeHideValue;
	public float m_FishTypeRageValue;
	public float m_FishTypeCrazyValue;
}
