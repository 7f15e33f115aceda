/// <summary>
/// Five float values, one for each fish grade from 1 to 5.
/// </summary>
public struct stFish_grage
{
	public float m_fFish_Grade_1;

	public float m_fFish_Grade_2;

	public float m_fFish_Grade_3;

	public float m_fFish_Grade_4;

	public float m_fFish_Grade_5;
}
