/*
 * Builds the package shop screen from two lists of package data. Callers fill the lists through
 * the Add methods, then CreateItemList and CreateItemDetailInfo create one prefab row per entry
 * under the assigned parents, and ResetItemListGrid lays the new rows out. Each list row gets a
 * ClickPackageShopList that holds its package's ID, name, price and currency, plus references to
 * the shared buy button and name label. InitList and InitItemDetailList empty the lists and
 * destroy old rows before a rebuild. Start must run before any Create call, because it loads both
 * prefabs and finds the name label.
 */
using System.Collections.Generic;
using UnityEngine;

public class PackageShopInfo : MonoBehaviour
{
	/// <summary>
	/// Package rows: filled by AddPackageItemListInfo, read by CreateItemList, and emptied by
	/// InitList.
	/// </summary>
	public List<PackageItemListInfo> m_PackageItemList = new List<PackageItemListInfo>();
	
	/// <summary>
	/// Contents of the selected package: filled by AddPackageITemDetailInfo, read by
	/// CreateItemDetailInfo, and emptied by InitList or InitItemDetailList.
	/// </summary>
	public List<PackageItemDetailList> m_PackageItemDetailList = new List<PackageItemDetailList>();

	public GameObject m_PackageItemListParent;
	public GameObject m_PackageItemDetailListParent;
	public GameObject m_ButtonPackageBuy;
	
	/// <summary>
	/// Row prefabs loaded from Resources in Start; each Create call instantiates a copy for every
	/// entry.
	/// </summary>
	GameObject m_PackageItemListObj;
	GameObject m_PackageItemDetailListObj;

	/// <summary>
	/// Package name label in the package UI root, shared by every list row and overwritten by
	/// CreateItemList.
	/// </summary>
	GameObject m_PackageItemNameObj;
	
	bool m_CreateItemListFlage;
	bool m_CreateItemDetailListFlage;
	
	void Start()
	{
		m_PackageItemListObj = (GameObject)Resources.Load( "2D/Prefebs/Shop_Packageblock_Real" );
		m_PackageItemDetailListObj = (GameObject)Resources.Load( "2D/Prefebs/Shop_Package_itemblock" );
		m_PackageItemNameObj = GameObject.Find( "UI Root (Package)" ).transform.FindChild( "Camera/Anchor/Panel_Package/Window Root_PackItem_List/Panel_PackItem_Bg/Label_PackItem_Name" ).gameObject;
	}
	
	public void CreateItemDetailInfo()
	{
		// Switching the parent off and back on makes Unity run its components' OnDisable and
		// OnEnable.
		m_PackageItemDetailListParent.SetActive( false );
		m_PackageItemDetailListParent.SetActive( true );
		
		for( int i = 0; i < m_PackageItemDetailList.Count; i++ )
		{
			GameObject tempObj = (GameObject)Instantiate( m_PackageItemDetailListObj );
			tempObj.transform.parent = m_PackageItemDetailListParent.transform;
			// Every row starts at the parent's origin, so the rows overlap until ResetItemListGrid
			// has the grid reposition them.
			tempObj.transform.localPosition = new Vector3( 0, 0, 0 );
			tempObj.transform.localScale = new Vector3( 1, 1, 1 );
			
			tempObj.AddComponent<ClickPackageItemDetailInfo>();
			tempObj.GetComponent<ClickPackageItemDetailInfo>().m_ItemID = m_PackageItemDetailList[i].m_ItemID;
			
			tempObj.transform.FindChild( "LabelItemName" ).gameObject.GetComponent<UILabel>().text = m_PackageItemDetailList[i].m_KName + " x " + m_PackageItemDetailList[i].m_Qty;
			tempObj.transform.FindChild( "Sprite (itembox_normal)" ).gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade( m_PackageItemDetailList[i].m_ItemGrade );
			
			// An empty or null quantity goes to SetIcon as "0". The label above still shows the
			// name followed by " x " with nothing after it.
			if( m_PackageItemDetailList[i].m_Qty == string.Empty || m_PackageItemDetailList[i].m_Qty == null )
			{
				GlobalFunc.SetIcon( tempObj, m_PackageItemDetailList[i].m_ItemID, "0" );
			}
			else
			{
				GlobalFunc.SetIcon( tempObj, m_PackageItemDetailList[i].m_ItemID, m_PackageItemDetailList[i].m_Qty );
			}
		}
	}
	
	/// <summary>
	/// Call this after the Create methods: repositionNow makes each UIGrid arrange its children,
	/// which were all placed at local zero.
	/// </summary>
	public void ResetItemListGrid()
	{
		m_PackageItemListParent.GetComponent<UIGrid>().repositionNow = true;
		m_PackageItemDetailListParent.GetComponent<UIGrid>().repositionNow = true;
	}
	
	/// <summary>
	/// With an empty list the loop body never runs, so entry 0 is never read.
	/// </summary>
	public void CreateItemList()
	{
		for( int i = 0; i < m_PackageItemList.Count; i++ )
		{
			GameObject tempObj = (GameObject)Instantiate( m_PackageItemListObj );
			// The index makes each name unique, e.g. the third row is "PackageItetm_2", and the
			// same string is handed to the click component as m_PenalName.
			tempObj.name = "PackageItetm_" + i;
			tempObj.transform.parent = m_PackageItemListParent.transform;
			tempObj.transform.localPosition = new Vector3( 0, 0, 0 );
			tempObj.transform.localScale = new Vector3( 1, 1, 1 );
			
			tempObj.AddComponent<ClickPackageShopList>();
			tempObj.GetComponent<ClickPackageShopList>().m_PackageID = m_PackageItemList[i].m_ProdID;
			tempObj.GetComponent<ClickPackageShopList>().m_PenalName = tempObj.name;
			tempObj.GetComponent<ClickPackageShopList>().m_PenalParent = m_PackageItemListParent;
			tempObj.GetComponent<ClickPackageShopList>().m_PackagePrice = m_PackageItemList[i].m_SalePrice;
			tempObj.GetComponent<ClickPackageShopList>().m_BuyBtn = m_ButtonPackageBuy;
			tempObj.GetComponent<ClickPackageShopList>().m_PackageNameObj = m_PackageItemNameObj;
			tempObj.GetComponent<ClickPackageShopList>().m_PackageName = m_PackageItemList[i].m_ProdName;
			tempObj.GetComponent<ClickPackageShopList>().m_Currency = m_PackageItemList[i].m_Currency;
			tempObj.GetComponent<ClickPackageShopList>().m_ClickActive = tempObj.transform.FindChild( "Package_List_Back_Active" ).gameObject;

			// 첫번쨰는 우선적으로 그레이드별 이미지 설정
			tempObj.transform.FindChild( "Sprite (grade_normal)" ).gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeListGradeByGrade( m_PackageItemList[i].m_ItemGrade );
			tempObj.transform.FindChild( "LabelItemName" ).gameObject.GetComponent<UILabel>().text = m_PackageItemList[i].m_ProdName;


			// Whatever i is, this block fills the buy button icon, the name label and the
			// SharedObject2 package fields from entry 0. A currency of "0" picks the cash icon and
			// any other value picks gold; both branches copy the same shared fields.
			if( m_PackageItemList[0].m_Currency == "0" )
			{
				m_ButtonPackageBuy.transform.FindChild( "Sprite (icon_gold)" ).gameObject.GetComponent<UISprite>().spriteName = "icon_cash";
				m_PackageItemNameObj.GetComponent<UILabel>().text = m_PackageItemList[0].m_ProdName;
				
				SharedObject2.GetInstance().g_PackageName = m_PackageItemList[0].m_ProdName;
				SharedObject2.GetInstance().g_PackagePrice = m_PackageItemList[0].m_SalePrice;
				SharedObject2.GetInstance().g_PackageProdID = m_PackageItemList[0].m_ProdID;
				SharedObject2.GetInstance().g_PackageGrade = m_PackageItemList[0].m_ItemGrade;
				SharedObject2.GetInstance().g_Currency = m_PackageItemList[0].m_Currency;
			}
			else
			{
				m_ButtonPackageBuy.transform.FindChild( "Sprite (icon_gold)" ).gameObject.GetComponent<UISprite>().spriteName = "icon_gold";
				m_PackageItemNameObj.GetComponent<UILabel>().text = m_PackageItemList[0].m_ProdName;
				
				SharedObject2.GetInstance().g_PackageName = m_PackageItemList[0].m_ProdName;
				SharedObject2.GetInstance().g_PackagePrice = m_PackageItemList[0].m_SalePrice;
				SharedObject2.GetInstance().g_PackageProdID = m_PackageItemList[0].m_ProdID;
				SharedObject2.GetInstance().g_PackageGrade = m_PackageItemList[0].m_ItemGrade;
				SharedObject2.GetInstance().g_Currency = m_PackageItemList[0].m_Currency;
			}
			
			// The row's own icon follows that row's currency, but the buy button price label gets
			// entry 0's sale price in both branches.
			if( m_PackageItemList[i].m_Currency == "0" )
			{
				tempObj.transform.FindChild( "Sprite (icon_gold)" ).gameObject.GetComponent<UISprite>().spriteName = "icon_cash";
				m_ButtonPackageBuy.transform.FindChild( "Label_PackBuy_Money" ).gameObject.GetComponent<UILabel>().text = m_PackageItemList[0].m_SalePrice;
			}
			else
			{
				tempObj.transform.FindChild( "Sprite (icon_gold)" ).gameObject.GetComponent<UISprite>().spriteName = "icon_gold";
				m_ButtonPackageBuy.transform.FindChild( "Label_PackBuy_Money" ).gameObject.GetComponent<UILabel>().text = m_PackageItemList[0].m_SalePrice;
			}

			tempObj.transform.FindChild( "LabelNowLv" ).gameObject.GetComponent<UILabel>().text = m_PackageItemList[i].m_ReqLev;
			tempObj.transform.FindChild( "Sprite (itembox_normal)" ).gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade( m_PackageItemList[i].m_ItemGrade );
			tempObj.transform.FindChild( "Label" ).gameObject.GetComponent<UILabel>().text = m_PackageItemList[i].m_SalePrice;
			// Shows the discount as a percentage, e.g. m_SalePer "30" becomes "30%".
			tempObj.transform.FindChild( "Sale_Per" ).gameObject.GetComponent<UILabel>().text = m_PackageItemList[i].m_SalePer + "%";

			GlobalFunc.SetPackageIconByPackageProdID( tempObj, m_PackageItemList[i].m_ProdID );
		}
	}
	
	public void AddPackageItemListInfo( PackageItemListInfo listInfo )
	{
		m_PackageItemList.Add( listInfo );
	}
	
	public void AddPackageITemDetailInfo( PackageItemDetailList detailList )
	{
		m_PackageItemDetailList.Add( detailList );
	}
	
	public void InitList()
	{
		m_PackageItemList.Clear();
		m_PackageItemDetailList.Clear();
		
		// Destroy only removes objects at the end of the frame, so childCount stays the same
		// during the loop and every child is visited.
		for( int i = 0; i < m_PackageItemListParent.transform.childCount; i++ )
		{
			Destroy( m_PackageItemListParent.transform.GetChild( i ).gameObject );
		}
		
		for( int i = 0; i < m_PackageItemDetailListParent.transform.childCount; i++ )
		{
			Destroy( m_PackageItemDetailListParent.transform.GetChild( i ).gameObject );
		}
	}
	
	/// <summary>
	/// Clears only the detail side and leaves the package rows in place, for switching between
	/// packages.
	/// </summary>
	public void InitItemDetailList()
	{
		m_PackageItemDetailList.Clear();
		
		for( int i = 0; i < m_PackageItemDetailListParent.transform.childCount; i++ )
		{
			Destroy( m_PackageItemDetailListParent.transform.GetChild( i ).gameObject );
		}
	}
	
	public void StartCreateItemDetail()
	{
		m_CreateItemDetailListFlage = true;
	}
	
	/// <summary>
	/// Shows this shop by turning on its child "Camera" object.
	/// </summary>
	public void OnCamera()
	{
		transform.FindChild( "Camera" ).gameObject.SetActive( true );
	}
}
