using UnityEngine;

/// <summary>
/// 낚시 용품 데이터
/// </summary>
public static class FishingSupplyInfo
{
	public static string m_LineID;// 낚시바늘
	public static string m_BaitID;// 미끼
	public static string m_ChumID;// 어분
	public static string m_LineGrade;
	public static string m_BaitGrade;
	public static string m_ChumGrade;
	public static string m_ChumQty;
	public static string m_LineQty;
	public static string m_BaitQty;
	public static string m_FastSupplyItemProdID;
	public static string m_FastSupplyItemID;	// 신속결제 아이템 ID
	public static string m_FastSupplyItemPrice;// 신속결제 아이템 가격
	public static string m_FastSupplyItemCurrency;
	/// <summary>
	/// 아이템 정보 초기화
	/// </summary>
	public static void InitSupplyInfo()
	{
		m_LineID = string.Empty;
		m_BaitID = string.Empty;
		m_ChumID = string.Empty;
		m_ChumQty = string.Empty;
		m_LineQty = string.Empty;
		m_BaitQty = string.Empty;
		m_LineGrade = string.Empty;
		m_BaitGrade = string.Empty;
		m_ChumGrade = string.Empty;
	}
}
