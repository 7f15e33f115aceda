/// <summary>
/// Slot of a stage's world and cloud effects, in the column order of the stage table.
/// </summary>
public enum eWeatherType
{
	sun,
	rain,
	wind,
	snow,
	leaves,
	sakura,
}
