/// <summary>
/// Sound table row: an integer index, a file name, a loop flag and a description.
/// </summary>
public struct stSoundInfo
{
	public int m_iIndex;

	public string m_sFileName;

	public bool m_bLoop;

	public string m_sDesc;
}
