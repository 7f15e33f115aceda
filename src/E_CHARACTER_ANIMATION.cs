namespace GameStruct
{
	/// <summary>
	/// Character clips by Animation.xml index; the cast start clip chains to the wait clip 9.
	/// </summary>
	public enum E_CHARACTER_ANIMATION
	{
		CASTING_START_1 = 5,
	}
}
