/// <summary>
/// Fight data for a fish: rate, rarity, pattern index and three resist values as integers, with
/// length, weight, strength, remaining strength and speed as floats.
/// </summary>
public struct stFightingInfo
{
	public int m_iRate;

	public float m_fLength;

	public float m_fWeight;

	public float m_fStrength;

	public float m_fRemainStrength;

	public int m_iRarity;

	public int m_iPatten;

	public float m_fSpeed;

	public int m_iFireRegist;

	public int m_iIceRegist;

	public int m_iEarthRegist;
}
