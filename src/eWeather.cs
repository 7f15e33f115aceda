/// <summary>
/// Stage weather as kept in GameDataObject.m_iStageWeather: sunny 0, rain 1, snow 2.
/// </summary>
public enum eWeather
{
	eWeather_Sunny,
	eWeather_Rain,
	eWeather_Snow,
}
