/// <summary>
/// Stage data holding only a name string.
/// </summary>
public struct stStageInfo
{
	public string m_sName;
}
