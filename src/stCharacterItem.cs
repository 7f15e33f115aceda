/// <summary>
/// Pairs a character's cRod with its cFloat.
/// </summary>
public struct stCharacterItem
{
	public cRod m_Rod;

	public cFloat m_Float;
}
