/*
 * Holds one owned item's detail in static fields, every value a string that starts empty. Nothing
 * here clears the fields, so each one keeps the last value written to it until it is overwritten.
 * StatusDiaplay copies nine of these fields into CCharacterStatusInfo.Operand and then asks
 * CCharacterStatusInfo to render the popup's stat grid and description text. The copying has to
 * come first, because ShowDetailInfo receives only the two target objects and reads the values
 * from Operand.
 */
using UnityEngine;

/// <summary>
/// Holds the owned equipment or costume item last read from the myitem_info reply, as strings,
/// and shows its stats in a detail popup.
/// </summary>
public static class CMyItemDetailInfo
{
	/// <summary>
	/// Only the nine stat and text fields reach the popup through StatusDiaplay; this class does
	/// not read the rest.
	/// </summary>
	public static string mSeq = string.Empty;
	public static string mId = string.Empty;
	public static string m_Parts = string.Empty;
	public static string mCanEquip = string.Empty;
	public static string mDur = string.Empty;
	public static string mMaxDur = string.Empty;
	public static string mGender = string.Empty;
	public static string mRequireLV = string.Empty;
	public static string mGrade = string.Empty;
	public static string mEnchantLV = string.Empty;
	public static string mBind = string.Empty;
	public static string mBindType = string.Empty;
	public static string m_ReelingSpeed = string.Empty;
	public static string m_TensionRecovery = string.Empty;
	public static string mAtk = string.Empty;
	public static string m_FishTime = string.Empty;
	public static string mCriPer = string.Empty;
	public static string mExpPer = string.Empty;
	public static string mGoldPer = string.Empty;
	public static string mSellCost = string.Empty;
	public static string mRepairCost = string.Empty;
	public static string mDesc = string.Empty;
	public static string mEnchantCost = string.Empty;
	public static string mEnchantCostCoupon = string.Empty;
	public static string m_GrowOrEncht = string.Empty;
	public static string m_Growth = string.Empty;
	public static string m_MaxGrowth = string.Empty;
	public static string m_Ability = string.Empty;
	public static string m_CurExp = string.Empty;
	public static string m_CurMaxExp = string.Empty;
	public static string m_Synth_lvl = string.Empty;
	public static string m_Next_synth = string.Empty;
	
	/// <summary>
	/// Fills the popup's stat rows and description from this item through CCharacterStatusInfo.
	/// </summary>
	public static void StatusDiaplay(ref GameObject popup)
	{
		CCharacterStatusInfo.Operand.Atk = mAtk;
		CCharacterStatusInfo.Operand.m_ReelSpeed = m_ReelingSpeed;
		CCharacterStatusInfo.Operand.m_TensionRecovery = m_TensionRecovery;
		CCharacterStatusInfo.Operand.m_FishTime = m_FishTime;
		CCharacterStatusInfo.Operand.Cri_Per = mCriPer;
		CCharacterStatusInfo.Operand.Gold_Per = mGoldPer;
		CCharacterStatusInfo.Operand.Exp_Per = mExpPer;
		CCharacterStatusInfo.Operand.m_ItemDesc = mDesc;
		CCharacterStatusInfo.Operand.m_Ability = m_Ability;
		
		// Both paths are relative to popup; if a child is missing, FindChild returns null and the
		// .gameObject access throws.
		GameObject statObj = popup.transform.FindChild("Window Root1/UIPanel (Clipped View)/UIGrid/STAT").gameObject;
		GameObject textObj = popup.transform.FindChild("Window Root1/UIPanel (Clipped View)/UIGrid/TEXT").gameObject;
		CCharacterStatusInfo.ShowDetailInfo(ref statObj, ref textObj);
	}
}
