/// <summary>
/// Loop sounds of the LoopSoundManager by index; 21 is the rolling loop of the landing result.
/// </summary>
public enum LoopSoundEnum
{
	LOOP_RARITY_EFFECT_SOUND = 21,
}
