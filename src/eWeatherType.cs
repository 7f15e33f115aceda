/// <summary>
/// Slots of cTimeStageInfo's effect arrays, in the Stage table's column order.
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
