public enum FightingFishPatten
{ 
	/// <summary>
	/// The single member FIGHTINGFISH_STAY has value 0, which is also the default.
	/// </summary>
	FIGHTINGFISH_STAY, //  가만히 있는다 
}
