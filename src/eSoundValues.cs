/// <summary>
/// Stage ambience loops by eSound index, from the background group of SoundScript.MuteBgm.
/// </summary>
public enum eSoundValues
{
	eSoundValues_Ingame_Ocean = 1,
	eSoundValues_Rain = 2,
}
