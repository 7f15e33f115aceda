/// <summary>
/// Aquarium id and its background (sprite and child object name).
/// </summary>
public class AquaBackInfo
{
	public string ID;
	public string Back;
}
