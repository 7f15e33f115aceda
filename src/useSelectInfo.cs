/// <summary>
/// Holds the consumables chosen in the screen per slot: line, bait and chum (gbait), plus the
/// temporary selection. init clears only the temporary panel name and seq.
/// </summary>
public static class useSelectInfo
{
	public static InventoryInfo inven;
	
	public static string mLineName = string.Empty;
	public static string mLineSeq = string.Empty;
	public static string mBaitName = string.Empty;
	public static string mBaitSeq = string.Empty;
	public static string mGBaitName = string.Empty;
	public static string mGBaitSeq = string.Empty;
	
	public static string mPanelTempName = string.Empty;
	public static string mTempSeq = string.Empty;
	
	public static void init()
	{
		mPanelTempName = string.Empty;
		mTempSeq = string.Empty;
	}
}
