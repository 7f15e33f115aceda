/// <summary>
/// One Stage (map) of the Stage table with its four StageTime entries; callers index them by
/// stage number - 1.
/// </summary>
public class cMapInfo
{
	public int m_iIndex;

	public cTimeStageInfo[] m_TimeStageInfo = new cTimeStageInfo[4];
}
