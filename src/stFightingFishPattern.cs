/// <summary>
/// Per-pattern fight settings keyed by an index: a percentage and a min/max time range for each of
/// the normal, rage, crazy and hide states, plus tension factors for normal and rage and a hide
/// accumulation value.
/// </summary>
public struct stFightingFishPattern
{
	public int m_iIndex;

	public float m_fNormalPercent;

	public float m_fRagePercent;

	public float m_fCrazyPercent;

	public float m_fHidePercent;

	public float m_fNormalMinTime;

	public float m_fNormalMaxTime;

	public float m_fRageMinTime;

	public float m_fRageMaxTime;

	public float m_fCrazyMinTime;

	public float m_fCrazyMaxTime;

	public float m_fHideMinTime;

	public float m_fHideMaxTime;

	public float m_fNormalTensionFactor;

	public float m_fRageTensionFactor;

	public float m_fHideAccumValue;
}
