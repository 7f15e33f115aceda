/// <summary>
/// One row of the Animation, Float_Animation and Fish_Animation tables. A class, so lookups can
/// return null. The clip names are indexed by eAniType; the float and fish tables fill slot 0 only.
/// </summary>
public class stAnimation
{
	public int m_iIndex;

	public string[] m_sAnimationName = new string[3];

	/// <summary>
	/// -1 when no animation follows.
	/// </summary>
	public int m_iNextIndex;

	public bool m_bLoop;

	public string m_sDesc;
}
