/// <summary>
/// One row of the Float table; m_sName is the float's asset name in the Float bundle.
/// </summary>
public class stFloatObject
{
	public int m_iIndex;

	public string m_sName;

	public string m_sDesc;
}
