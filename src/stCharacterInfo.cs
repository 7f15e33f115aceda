/// <summary>
/// Plain data for a character: a string ID, a gender flag, level, experience and stats, with attack
/// a float and the rest integers.
/// </summary>
public struct stCharacterInfo
{
	public string m_sCharacterID;

	public bool m_bGender;

	public int m_iLevel;

	public float m_iAttack;

	public int m_iMagic;

	public int m_iControl;

	public int m_iHp;

	public int m_iLuck;

	public int m_iExp;
}
