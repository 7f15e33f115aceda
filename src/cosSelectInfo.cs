/*
 * Holds, in static string fields shared by every caller, the selected item's details for four
 * groups commented as hair, upper, pants and accessory. For each group it keeps name, seq,
 * durability, max durability, enchant level, grade, growth, grow-or-enchant and max growth. Three
 * more fields hold temporary values for a single item or one without durability. Every string
 * starts empty, and Init blanks part of them again. Nothing here checks or parses the values.
 */
using UnityEngine;

public static class cosSelectInfo
{
	/// <summary>
	/// inven is the only field that is not a string, and Init never touches it.
	/// </summary>
	public static InventoryInfo inven;
	//머리
	public static string mHairName = string.Empty;
	public static string mHairSeq = string.Empty;
	public static string mHairDur = string.Empty;
	public static string mHairMaxDur = string.Empty;
	public static string HairEnchantLv = string.Empty;
	public static string m_HairGrade = string.Empty;
	public static string m_HairGrowth = string.Empty;
	public static string m_HairGrowOrEnch = string.Empty;
	public static string m_HairMaxGrow = string.Empty;
	
	
	// 상의
	public static string mUpperName = string.Empty;
	/// <summary>
	/// The upper group mirrors the hair group one field per value, and the pants and accessory
	/// groups follow the same pattern.
	/// </summary>
	public static string mUpperSeq = string.Empty;
	public static string mUpperDur = string.Empty;
	public static string mUpperMaxDur = string.Empty;
	public static string UpperEnchantLv = string.Empty;
	public static string m_UpperGrade = string.Empty;
	public static string m_UpperGrowth = string.Empty;
	public static string m_UpperGrowOrEnch = string.Empty;
	public static string m_UpperMaxGrow = string.Empty;
	
	// 하의
	public static string mPantsName = string.Empty;
	public static string mPantsSeq = string.Empty;
	public static string mPantsDur = string.Empty;
	public static string mPantsMaxDur = string.Empty;
	public static string PantsEnchantLv = string.Empty;
	public static string m_PantsGrade = string.Empty;
	public static string m_PantsGrowth = string.Empty;
	public static string m_PantsGrowOrEnch = string.Empty;
	/// <summary>
	/// The pants group names this field m_PantsMaxGrowth, where the other groups use MaxGrow.
	/// </summary>
	public static string m_PantsMaxGrowth = string.Empty;
	
	// 악세서리
	public static string mAccessoryName = string.Empty;
	public static string mAccessorySeq = string.Empty;
	public static string mAccessoryDur = string.Empty;
	public static string mAccessoryMaxDur = string.Empty;
	public static string AccessoryEnchantLv = string.Empty;
	public static string m_AccessoryGrade = string.Empty;
	public static string m_AccessoryGrowth = string.Empty;
	public static string m_AccessoryGrowOrEnch = string.Empty;
	public static string m_AccessoryMaxGrow = string.Empty;
	
	//갯수가 1개일시 or 내구도 없음~
	public static string mPanelTempName = string.Empty;
	public static string mTempEquipName = string.Empty;
	public static string mTempSeq = string.Empty;
	/// <summary>
	/// 초기화
	/// </summary>
	public static void Init()
	{
		// Blanks only the name, seq, durability and max-durability fields of each group, plus
		// mPanelTempName and mTempSeq. The enchant, grade and growth fields, mTempEquipName and
		// inven keep whatever they held.
		mHairName = string.Empty;
		mHairSeq = string.Empty;
		mHairDur = string.Empty;
		mHairMaxDur = string.Empty;
		mUpperName = string.Empty;
		mUpperSeq = string.Empty;
		mUpperDur = string.Empty;
		mUpperMaxDur = string.Empty;
		mPantsName = string.Empty;
		mPantsSeq = string.Empty;
		mPantsDur = string.Empty;
		mPantsMaxDur = string.Empty;
		mAccessoryName = string.Empty;
		mAccessorySeq = string.Empty;
		mAccessoryDur = string.Empty;
		mAccessoryMaxDur = string.Empty;
		mPanelTempName = string.Empty;
		mTempSeq = string.Empty;
	}
}
