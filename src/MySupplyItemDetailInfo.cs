using UnityEngine;

/// <summary>
/// Holds the owned consumable last read from the supply detail reply, as strings ("-1" quantity
/// means unlimited), and shows its stats in a detail popup.
/// </summary>
public static class MySupplyItemDetailInfo
{
	public static string m_ItemID = string.Empty;
	public static string m_Qty = string.Empty;
	public static string m_Parts = string.Empty;
	public static string m_ReqLev = string.Empty;
	public static string m_ItemGrade = string.Empty;
	public static string m_CanEquipYN = string.Empty;
	public static string m_CurEquipYN = string.Empty;
	public static string m_Desc = string.Empty;
	public static string m_CriPer = string.Empty;
	public static string m_ReelSpeed = string.Empty;
	public static string m_TensionRecovery = string.Empty;
	public static string m_FishTime = string.Empty;
	public static string m_Atk = string.Empty;
	public static string m_ExpPer = string.Empty;
	public static string m_GoldPer = string.Empty;
	public static string m_SellCost = string.Empty;
	
	/// <summary>
	/// Fills the popup's stat rows and description from this item through CCharacterStatusInfo;
	/// a consumable has no ability text.
	/// </summary>
	public static void ShowSupplyItemInfo(GameObject popup)
	{
		CCharacterStatusInfo.Operand.Atk = m_Atk;
		CCharacterStatusInfo.Operand.m_ReelSpeed = m_ReelSpeed;
		CCharacterStatusInfo.Operand.m_TensionRecovery = m_TensionRecovery;
		CCharacterStatusInfo.Operand.m_FishTime = m_FishTime;
		CCharacterStatusInfo.Operand.Cri_Per = m_CriPer;
		CCharacterStatusInfo.Operand.Gold_Per = m_GoldPer;
		CCharacterStatusInfo.Operand.Exp_Per = m_ExpPer;
		CCharacterStatusInfo.Operand.m_ItemDesc = m_Desc;
		CCharacterStatusInfo.Operand.m_Ability = string.Empty;
		
		GameObject statObj = popup.transform.FindChild("Window Root1/UIPanel (Clipped View)/UIGrid/STAT").gameObject;
		GameObject textObj = popup.transform.FindChild("Window Root1/UIPanel (Clipped View)/UIGrid/TEXT").gameObject;
		CCharacterStatusInfo.ShowDetailInfo(ref statObj, ref textObj);
	}
}
