/// <summary>
/// Holds the skills chosen in the screen per slot: up, side and down, plus the temporary selection.
/// </summary>
public static class skillSelectInfo
{
	public static string mUpSkillName = string.Empty;
	public static string mUpSkillSeq = string.Empty;
	public static string UpEnchantLv = string.Empty;
	
	public static string mSideSkillName = string.Empty;
	public static string mSideSkillSeq = string.Empty;
	public static string SideEnchantLv = string.Empty;
	
	public static string mDownSkillName = string.Empty;
	public static string mDownSkillSeq = string.Empty;
	public static string DownEnchantLv = string.Empty;
	
	public static string mPanelTempName = string.Empty;
	public static string mTempSeq = string.Empty;
}
