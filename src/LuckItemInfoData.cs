/*
 * Holds the lucky-draw data that other code fills: the displayable item list, price fields,
 * coupons, and the item, supply, money and combined reward lists that LuckDataSetting reads.
 * SortLuckItem orders m_LuckItemList in place.
 */
using UnityEngine;
using System.Collections.Generic;

public class LuckItemInfoData : MonoBehaviour {
	public LuckPrice m_LuckPrice;
	public List<LuckItemData> m_LuckItemList = new List<LuckItemData>();
	public string cost;
	public string sale_per;
	public List<LuckCouponData> m_LuckCouponList = new List<LuckCouponData>();	
	public List<LuckTakeItemData> m_LuckTakeItemList = new List<LuckTakeItemData>();	
	public List<LuckTakeMoneyData> m_LuckTakeMoneyList = new List<LuckTakeMoneyData>();	
	public List<LuckTakeSupplyItem> m_LuckTakeSupplyItem = new List<LuckTakeSupplyItem>();	
	public List<LuckTakeTotalData> m_LuckTakeTotalItem = new List<LuckTakeTotalData>();	


	public void SortLuckItem ()
	{
		m_LuckItemList.Sort (LuckItemSort);
	}

	/// <summary>
	/// Orders by part rank ascending (parts 0, 4, 5, 6, 7, 8, 1, 3, 2), then by grade 1, 3, 2, 0,
	/// then by higher ReqLev first. Parts outside 0 to 8 or grades outside 0 to 3 throw
	/// IndexOutOfRangeException, and non-numeric strings throw FormatException.
	/// </summary>
	int LuckItemSort(LuckItemData i1, LuckItemData i2)
	{
		int[] partsPriorty = { 1, 7, 9, 8, 2, 3, 4, 5, 6 };
		if (partsPriorty [int.Parse (i1.m_Parts)] < partsPriorty [int.Parse (i2.m_Parts)]) 
		{
			return -1;		
		} 

		else if (partsPriorty [int.Parse (i1.m_Parts)] > partsPriorty [int.Parse (i2.m_Parts)])
		{
			return 1;
		}

		int[] gradePriorty = { 0, 3, 1, 2 };
	
		if (gradePriorty [int.Parse (i1.m_ItemGrade)] < gradePriorty [int.Parse (i2.m_ItemGrade)]) 
		{
			return 1;		
		}
		
		else if (gradePriorty [int.Parse (i1.m_ItemGrade)] > gradePriorty [int.Parse (i2.m_ItemGrade)])
		{
			return -1;
		}

		if (int.Parse (i1.m_ReqLev) < int.Parse (i2.m_ReqLev)) 
		{
			return 1;		
		}
		
		else if (int.Parse (i1.m_ReqLev) > int.Parse (i2.m_ReqLev))
		{
			return -1;
		}
		
		return 0;
	}
}
