/// <summary>
/// Aquarium fish entry: file name, height and seq as strings, plus an int pattern.
/// </summary>
public struct AquaFishData
{
	public string m_FishFileName;
	public string m_FishHeight;
	public string m_FishSeq;
	public int m_AquaPatten;
}
