/// <summary>
/// One StageTime row of the Stage table, with the Sun/Rain/Snow light rows placed under it.
/// The effect arrays are indexed by eWeatherType.
/// </summary>
public class cTimeStageInfo
{
	public int m_iIndex;

	public string m_sKrName;
	public string m_sEnName;

	public int m_iEnterLevel;

	public stEffectObject[] m_stWorldEffect = new stEffectObject[6];
	public stEffectObject[] m_stCloudEffect = new stEffectObject[6];

	public string m_sBackImageName;
	public string m_sGroundName;

	/// <summary>
	/// 1 or 2 (breaker type).
	/// </summary>
	public int m_iWaveType;

	public int m_iTargetBossFishIndex;

	public string m_stWater;

	public stStageLightInfo m_stSun;
	public stStageLightInfo m_stRain;
	public stStageLightInfo m_stSnow;
}
