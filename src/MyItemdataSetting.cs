/*
 * Gathers owned items into three per-instance lists (equipment, supply and coupon) through the Set
 * methods, sorts them with custom comparers, and exposes them by index and count. SortMyItem
 * orders equipment by part group and then sets SharedObject2's m_MyRoomClickMenuIndex from the
 * first element. SortSupply orders supplies and sets that index to 3. When MyInfoManager and its
 * cMyRoomPanel are found, both sort methods end by calling ResetItemTap, so a list should be
 * filled before it is sorted. Each Init method clears one list for reuse.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyItemdataSetting : MonoBehaviour 
{
	public List<MyItemData> m_MyItemList = new List<MyItemData>();
	public List<MyItemSupplyData> m_MyItemSupplyList = new List<MyItemSupplyData>();
	public List<MyItemCouponData> m_MyItemCouponList = new List<MyItemCouponData>();
	
	public void SetMyItemData(MyItemData data)
	{
		m_MyItemList.Add(data);
	}
	
	public void SortMyItem()
	{
		// List.Sort is not stable, so items the comparer treats as equal may change order from one
		// sort to the next.
		m_MyItemList.Sort(MyItemSort);
		if(GameObject.Find("MyInfoManager")!=null)
		{
			cMyRoomPanel zMyroom = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
			if( zMyroom != null )
			{
				// An empty list leaves the menu index as it is; otherwise element 0 picks the tab.
				if(m_MyItemList.Count == 0)
				{
				}
				else if(m_MyItemList[0].m_Parts == "0" || m_MyItemList[0].m_Parts == "4")
				{
					// After sorting, element 0 comes from the lowest part group present. For
					// example, a list holding only parts 5 and 2 starts with part 5, which gives
					// index 2.
					SharedObject2.GetInstance().m_MyRoomClickMenuIndex = 0 ;
				}
				else if(m_MyItemList[0].m_Parts == "6" || m_MyItemList[0].m_Parts == "7")
				{
					SharedObject2.GetInstance().m_MyRoomClickMenuIndex = 1 ;
				}
				else if(m_MyItemList[0].m_Parts == "5" || m_MyItemList[0].m_Parts == "8")
				{
					SharedObject2.GetInstance().m_MyRoomClickMenuIndex = 2 ;
				}
				else if(m_MyItemList[0].m_Parts == "1" || m_MyItemList[0].m_Parts == "2" || m_MyItemList[0].m_Parts == "3" )
				{
					SharedObject2.GetInstance().m_MyRoomClickMenuIndex = 3 ;
				}
				else
				{
					// Inside group 3 the comparer returns 0, so when parts 1 to 3 are mixed with
					// other parts, which of them lands at element 0 and decides between 3 and 4 is
					// not fixed.
					SharedObject2.GetInstance().m_MyRoomClickMenuIndex = 4 ;
				}
				
				// ResetItemTap is called whenever the panel is found, including for an empty list.
				zMyroom.ResetItemTap();
			}
		}

	}
	/// <summary>
	/// Items in different part groups are ordered by group first; the branch then compares items
	/// of the same group by part, level and grade, or gives 0.
	/// </summary>
	public int MyItemSort(MyItemData i1, MyItemData i2)
	{
		// aSortGrade ranks grades 0 to 3 as 0, 3, 1 and 2. A grade code outside 0 to 3 throws
		// IndexOutOfRangeException, and non-numeric part, level or grade strings make int.Parse
		// throw FormatException.
		int[] aSortGrade = new int[]{0,3,1,2};
		int nGroup1 = GetPartsGroup(i1.m_Parts);
		int nGroup2 = GetPartsGroup(i2.m_Parts);
		if(nGroup1 != nGroup2)
		{
			return nGroup1.CompareTo(nGroup2);
		}
		//아이템(낚싯대, 악세서리)
		//A0999_0_rod_1 은 무조건 제일 앞
		if(i1.m_Parts.Equals("0") || i1.m_Parts.Equals("4"))
		{
			if( i1.m_ItemID == "A0999_0_rod_1" && i2.m_ItemID != "A0999_0_rod_1" )
			{
				return -1;
			}
			if( i1.m_ItemID != "A0999_0_rod_1" && i2.m_ItemID == "A0999_0_rod_1" )
			{
				return 1;
			}
			
			// Both items share this group, so they are ordered by part ascending (0 before 4),
			// then required level descending, then grade rank descending. For example, grade 1
			// (rank 3) comes before grade 3 (rank 2), which comes before grade 2 (rank 1).
			if(int.Parse(i1.m_Parts) < int.Parse(i2.m_Parts))
			{
				return -1;
			}
			else if(int.Parse(i1.m_Parts) > int.Parse(i2.m_Parts))
			{
				return 1;
			}
			else if(int.Parse(i1.m_ReqLev) < int.Parse(i2.m_ReqLev))
			{
				return 1;
			}
			else if(int.Parse(i1.m_ReqLev) > int.Parse(i2.m_ReqLev))
			{
				return -1;
			}
			else if(aSortGrade[int.Parse(i1.m_ItemGrade)] < aSortGrade[int.Parse(i2.m_ItemGrade)])
			{
				return 1;
			}
			else if(aSortGrade[int.Parse(i1.m_ItemGrade)] > aSortGrade[int.Parse(i2.m_ItemGrade)])
			{
				return -1;
			}
		}
		//아이템(옷)
		else if(i1.m_Parts.Equals("6") || i1.m_Parts.Equals("7"))
		{
			// Parts 6 and 7 are never compared with each other; only level, grade rank and finally
			// the item ID order them, so the two parts interleave.
			if(int.Parse(i1.m_ReqLev) < int.Parse(i2.m_ReqLev))
			{
				return 1;
			}
			else if(int.Parse(i1.m_ReqLev) > int.Parse(i2.m_ReqLev))
			{
				return -1;
			}
			else if(aSortGrade[int.Parse(i1.m_ItemGrade)] < aSortGrade[int.Parse(i2.m_ItemGrade)])
			{
				return 1;
			}
			else if(aSortGrade[int.Parse(i1.m_ItemGrade)] > aSortGrade[int.Parse(i2.m_ItemGrade)])
			{
				return -1;
			}
			return  i1.m_ItemID.CompareTo(i2.m_ItemID);
		}
		//아이템(액세서리)
		else if(i1.m_Parts.Equals("5") || i1.m_Parts.Equals("8"))
		{
			// Parts 5 and 8 sort by part first and then by the same descending level and grade
			// rules, with no special item ID.
			if(int.Parse(i1.m_Parts) < int.Parse(i2.m_Parts))
			{
				return -1;
			}
			else if(int.Parse(i1.m_Parts) > int.Parse(i2.m_Parts))
			{
				return 1;
			}
			else if(int.Parse(i1.m_ReqLev) < int.Parse(i2.m_ReqLev))
			{
				return 1;
			}
			else if(int.Parse(i1.m_ReqLev) > int.Parse(i2.m_ReqLev))
			{
				return -1;
			}
			else if(aSortGrade[int.Parse(i1.m_ItemGrade)] < aSortGrade[int.Parse(i2.m_ItemGrade)])
			{
				return 1;
			}
			else if(aSortGrade[int.Parse(i1.m_ItemGrade)] > aSortGrade[int.Parse(i2.m_ItemGrade)])
			{
				return -1;
			}
		}
		// Reached by every group 3 pair and by full ties in groups 0 and 2.
		return 0;
	}
	
	/// <summary>
	/// Any code not listed here, null included, falls into group 3, which sorts after all the
	/// others.
	/// </summary>
	private int GetPartsGroup(string strParts)
	{
		if(strParts == "0" || strParts == "4") return 0;
		if(strParts == "6" || strParts == "7") return 1;
		if(strParts == "5" || strParts == "8") return 2;
		return 3;
	}
	
	public void SortSupply()
	{
		Debug.Log ("+++++++++++ SortSupply() +++++++++++++");
		m_MyItemSupplyList.Sort(SupplySort);
		if(GameObject.Find("MyInfoManager")!=null)
		{
			cMyRoomPanel zMyroom = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
			if( zMyroom != null )
			{
				// Supplies always select index 3, whatever the list holds.
				SharedObject2.GetInstance().m_MyRoomClickMenuIndex = 3 ;
				zMyroom.ResetItemTap();
			}
		}
	}
	
	public int SupplySort(MyItemSupplyData i1, MyItemSupplyData i2)
	{
		// The tutorial rank comes first, then part, required level and grade rank, all ascending.
		// For example, grade 2 (rank 1) sorts before grade 1 (rank 3), the reverse of MyItemSort.
		if (GetTutoSupplyItemSort(i1.m_ItemID) < GetTutoSupplyItemSort(i2.m_ItemID))
		{
			return -1;
		}
		else if (GetTutoSupplyItemSort(i1.m_ItemID) > GetTutoSupplyItemSort(i2.m_ItemID))
		{
			return 1;
		}
		else if(int.Parse(i1.m_ItemParts) < int.Parse(i2.m_ItemParts))
		{
			return -1;
		}
		else if(int.Parse(i1.m_ItemParts) > int.Parse(i2.m_ItemParts))
		{
			return 1;
		}
		else if(int.Parse(i1.m_ReqLev) < int.Parse(i2.m_ReqLev))
		{
			return -1;
		}
		else if(int.Parse(i1.m_ReqLev) > int.Parse(i2.m_ReqLev))
		{
			return 1;
		}
		else
		{
			int[] aSortGrade = new int[]{0,3,1,2};
			if(aSortGrade[int.Parse(i1.m_ItemGrade)] < aSortGrade[int.Parse(i2.m_ItemGrade)])
			{
				return -1;
			}
			else if(aSortGrade[int.Parse(i1.m_ItemGrade)] > aSortGrade[int.Parse(i2.m_ItemGrade)])
			{
				return 1;
			}
			
		}
		return 0;
	}

	private int GetTutoSupplyItemSort(string strId)
	{
		// Returns the position of strId in the array, or 3 if it is absent. So "A0001_3_Gbait_5"
		// gets 1 and sorts after "B0002_2_bait_1" but before every supply not in the array.
		int nReturn = 3;
		string[] strCmpId = new string[]{"B0002_2_bait_1","A0001_3_Gbait_5", "B0001_2_bait_1"};
		for(int i=0 ; i < strCmpId.Length ; i++)
		{
			if (strId == strCmpId[i])
			{
				nReturn = i;
				break;
			}
		}
		return nReturn;
	}
	
	public void SetMyItemSupplyData(MyItemSupplyData data)
	{
		m_MyItemSupplyList.Add(data);
	}
	
	public void SetMyItemCouponData(MyItemCouponData data)
	{
		m_MyItemCouponList.Add(data);
	}
	
	public MyItemData GetMyItemData(int index)
	{
		// The index getters go straight to List indexing, so an index outside 0 to Count-1 throws
		// ArgumentOutOfRangeException.
		return m_MyItemList[index];
	}
	
	public MyItemSupplyData GetMyItemSupplyData(int index)
	{
		return m_MyItemSupplyList[index];
	}
	
	public MyItemCouponData GetMyItemCouponData(int index)
	{
		return m_MyItemCouponList[index];
	}
	
	public string GetMyItemSupplyQty(int index)
	{
		return m_MyItemSupplyList[index].m_ItemQty;
	}
	
	public int GetMyItemDataCnt()
	{
		return m_MyItemList.Count;
	}
	
	public int GetMyItemSupplyDataCnt()
	{
		return m_MyItemSupplyList.Count;
	}
	
	public int GetMyItemCouponDataCnt()
	{
		return m_MyItemCouponList.Count;
	}
	
	public void InitMyItemList()
	{
		// Each Init method empties only its own list and leaves the other two as they are.
		m_MyItemList.Clear();
	}
	
	public void InitMyItemSupplyList()
	{
		m_MyItemSupplyList.Clear();
	}
	
	public void InitMyCouponItemList()
	{
		m_MyItemCouponList.Clear();
	}
}
