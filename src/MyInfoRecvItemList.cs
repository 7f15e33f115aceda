/*
 * Keeps the received inventory in static lists shared by every caller: equipment items in
 * LMyInfoRecvItemList, supply items in m_MyInfoRecvSupplyItemList and coupons in m_MyCouponList.
 * mHtMyItemList maps an item seq to that item's index in the equipment list. IsCanRepair looks an
 * item up by seq, while the label helpers and record updaters take a list index directly. The item
 * records are struct values, so each updater builds a complete copy and writes it back into the
 * list. The UI helpers write durability or quantity strings into UILabel children found by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MyInfoRecvItemList : MonoBehaviour 
{
	public static List<MyInfoRecvItemInfo> LMyInfoRecvItemList = new List<MyInfoRecvItemInfo>();
	public static List<MyInfoRecvSupplyItemInfo> m_MyInfoRecvSupplyItemList = new List<MyInfoRecvSupplyItemInfo >();
	public static List<MyCoupon> m_MyCouponList = new List<MyCoupon>();
	/// <summary>
	/// IsCanRepair reads values from this table with Convert.ToInt32, so each entry holds an index
	/// into LMyInfoRecvItemList, keyed by seq.
	/// </summary>
	public static Hashtable mHtMyItemList = new Hashtable();	// 내 아이템 리스트 인벤토리 hashTable
	public static int hashIndex = 0;

	/// <summary>
	/// Empties the equipment list, the supply list and the seq table in one call and zeroes
	/// hashIndex; m_MyCouponList is not cleared here.
	/// </summary>
	public static void Init()
	{
		LMyInfoRecvItemList.Clear();
		m_MyInfoRecvSupplyItemList.Clear();
		mHtMyItemList.Clear();
		hashIndex = 0;
	}

	/// <summary>
	/// 내구도 풀이면 수리 못해!! 왜냐 최대 수리 완료 했는데 수리하라고 보낼 필요 암슴!
	/// </summary>
	/// <param name='aSeq'>
	/// A seq.
	/// </param>
	public static bool IsCanRepair( string aSeq )
	{
		Debug.Log( "aSeq = " + aSeq );
		// An index from the table that lies beyond the list makes the indexer throw
		// ArgumentOutOfRangeException.
		int lIndex = System.Convert.ToInt32( mHtMyItemList[ aSeq ] );
		// Durability values are strings compared by value, so an item whose two strings match,
		// such as "50" and "50", reports that it cannot be repaired; any difference returns true.
		if( LMyInfoRecvItemList[ lIndex ].durability == LMyInfoRecvItemList[ lIndex ].MaxDurability )
			return false;
		return true;
	}

	/// <summary>
	/// 내구도 << 채우는 패널 쪽으로 넘기면 됨
	/// </summary>
	public static void InputDurablilty( ref GameObject oPanelPopup , int itemListIndex  )
	{
		// Each FindChild step looks up a child by name; if one of them is missing, the chained
		// call throws NullReferenceException.
		oPanelPopup.transform.FindChild( "PanelDur" ).FindChild( "NowDur" ).gameObject.SetActive( true );
		oPanelPopup.transform.FindChild( "PanelDur" ).FindChild( "NowDur" ).GetComponent<UILabel>().text = LMyInfoRecvItemList[ itemListIndex ].durability;
		oPanelPopup.transform.FindChild( "PanelDur" ).FindChild( "MaxDur" ).gameObject.SetActive( true );
		oPanelPopup.transform.FindChild( "PanelDur" ).FindChild( "MaxDur" ).GetComponent<UILabel>().text = LMyInfoRecvItemList[ itemListIndex ].MaxDurability;
		// The slash label is set back to "/" because InputSupplyItemCnt reuses this same label to
		// show a quantity.
		oPanelPopup.transform.FindChild( "PanelDur" ).FindChild( "DurSlash" ).GetComponent<UILabel>().text = "/" ;
	}
	
	/// <summary>
	/// 내구도가 필요 없는 아이템의 데이터 입력
	/// </summary>
	/// <param name='panel'>
	/// Panel.
	/// </param>
	/// <param name='itemIndex'>
	/// Item index.
	/// </param>
	public static void InputSupplyItemCnt( GameObject panel , int itemIndex )
	{
		Hashtable lLanguageTable = CConvertKorean.KoreaHashTable;
		// Supply items carry no durability, so the now and max labels are hidden and only the
		// slash label stays on, to hold the quantity.
		panel.transform.FindChild( "PanelDur" ).FindChild( "NowDur" ).gameObject.SetActive( false );
		panel.transform.FindChild( "PanelDur" ).FindChild( "MaxDur" ).gameObject.SetActive( false );
		panel.transform.FindChild( "PanelDur" ).FindChild( "DurSlash" ).gameObject.SetActive( true );
		panel.SetActive( true );
		// A quantity of "-1" is replaced by the text of language table entry "14". That key must
		// exist, because calling ToString on a missing entry throws NullReferenceException.
		if( m_MyInfoRecvSupplyItemList[ itemIndex ].m_Qty != "-1" )
			panel.transform.FindChild( "PanelDur" ).FindChild( "DurSlash" ).GetComponent<UILabel>().text = m_MyInfoRecvSupplyItemList[ itemIndex ].m_Qty;
		else
			panel.transform.FindChild( "PanelDur" ).FindChild( "DurSlash" ).GetComponent<UILabel>().text = lLanguageTable[ "14" ].ToString(); 
	}


	/// <summary>
	/// 가운데 패널에 사용 할 곳(아이템 선택시에!!)
	/// </summary>
	public static void InputDurabliltyPanel( ref GameObject oPanelPopup , int itemListIndex )
	{
		// Unlike InputDurablilty, this looks for the labels directly under the given object and
		// does not change whether they are active.
		oPanelPopup.transform.FindChild( "NowDur" ).GetComponent<UILabel>().text = LMyInfoRecvItemList[ itemListIndex ].durability;
		oPanelPopup.transform.FindChild( "MaxDur" ).GetComponent<UILabel>().text = LMyInfoRecvItemList[ itemListIndex ].MaxDurability;
	}

	public static void ChangeGuisok( int Index )
	{
		// Only records with BindType "2" are changed; all other records are left as they are.
		if( LMyInfoRecvItemList[Index].BindType == "2" )
		{

			// List<T> hands back a copy of a struct, so its fields cannot be set through the
			// indexer. A full copy is built with Bind and BindType set to "1" and then stored back
			// at the same index.
			MyInfoRecvItemInfo lData;
			lData.IssueSeq = LMyInfoRecvItemList[Index].IssueSeq;
			lData.ItemID = LMyInfoRecvItemList[Index].ItemID;
			lData.m_Parts = LMyInfoRecvItemList[Index].m_Parts;
			lData.IsEquip = LMyInfoRecvItemList[Index].IsEquip;
			lData.CanEquip = LMyInfoRecvItemList[Index].CanEquip;
			lData.durability = LMyInfoRecvItemList[Index].durability;
			lData.MaxDurability = LMyInfoRecvItemList[Index].MaxDurability;
			lData.Gender = LMyInfoRecvItemList[Index].Gender;
			lData.RequireLV = LMyInfoRecvItemList[Index].RequireLV;
			lData.ItemGrade = LMyInfoRecvItemList[Index].ItemGrade;
			lData.EnchantLV = LMyInfoRecvItemList[Index].EnchantLV ;
			lData.Bind = "1";
			lData.BindType = "1";
			LMyInfoRecvItemList[Index] = lData;		
		}
	}

	public static void InputRefairMaxValue( int Index )
	{
		MyInfoRecvItemInfo lData;
		lData.IssueSeq = LMyInfoRecvItemList[Index].IssueSeq;
		lData.ItemID = LMyInfoRecvItemList[Index].ItemID;
		lData.m_Parts = LMyInfoRecvItemList[Index].m_Parts;
		lData.IsEquip = LMyInfoRecvItemList[Index].IsEquip;
		lData.CanEquip = LMyInfoRecvItemList[Index].CanEquip;
		// Durability is set equal to MaxDurability, so IsCanRepair returns false for this item
		// afterwards; every other field is copied unchanged.
		lData.durability = LMyInfoRecvItemList[Index].MaxDurability;
		lData.MaxDurability = LMyInfoRecvItemList[Index].MaxDurability;
		lData.Gender = LMyInfoRecvItemList[Index].Gender;
		lData.RequireLV = LMyInfoRecvItemList[Index].RequireLV;
		lData.ItemGrade = LMyInfoRecvItemList[Index].ItemGrade;
		lData.EnchantLV = LMyInfoRecvItemList[Index].EnchantLV ;
		lData.Bind = LMyInfoRecvItemList[Index].Bind;
		lData.BindType = LMyInfoRecvItemList[Index].BindType;
		LMyInfoRecvItemList[Index] = lData;
	}
}
