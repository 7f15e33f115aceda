/*
 * On click, stores the chosen shop product and item in the SharedObject2 singleton and requests
 * the product's info through PacketSender. Product fields come from CMyShopManager, looked up by
 * the ProdId on the sibling ShopItemComp. Item fields come from this component's own strings,
 * which SendBuyItem later reads.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopItemBuyPopup : MonoBehaviour {
	private static Dictionary<string, int > mp;
	
	public string m_ItemDesc = string.Empty;
	
	public string m_ItemPrice = string.Empty;
	
	public string m_ItemPriceType = string.Empty;
	public string m_ItemName = string.Empty;
	

	public string m_ItemGrade = string.Empty;
	public string m_ItemID =  string.Empty;


	void OnClick()
	{
		// 누르면 구매 팝업에서 사용할 아이템 정보 를 셋팅해준다. 
		CMyShopManager shopmanger = GameObject.Find( "MyShopManager" ).GetComponent<CMyShopManager>();

		// Needs a ShopItemComp on the same object.
		string prodid = gameObject.transform.GetComponent<ShopItemComp>().ProdId;

		SharedObject2.GetInstance().prod_id = prodid;

		// mHtProdID maps a product ID to its index in LShopInfo, e.g. a stored 4 makes the reads
		// below come from LShopInfo[4].
		int prodidx = System.Convert.ToInt32( shopmanger.mHtProdID[ prodid ] );

		SharedObject2.GetInstance().g_Currency = shopmanger.LShopInfo[ prodidx ].Currency;
		SharedObject2.GetInstance().SelectItemPrice = shopmanger.LShopInfo[ prodidx ].Price;
		SharedObject2.GetInstance().g_SelectItemName = shopmanger.LShopInfo[ prodidx ].ProdName;
		SharedObject2.GetInstance().g_SelectCouponDesc = m_ItemDesc;

		SharedObject2.GetInstance().g_CurrItemName = m_ItemName;
		SharedObject2.GetInstance().g_CurrItemPrice = m_ItemPrice;
		SharedObject2.GetInstance().g_CurrItemPriceType = m_ItemPriceType;
		SharedObject2.GetInstance().g_CurrItemID = m_ItemID;
		SharedObject2.GetInstance().g_CurrItemGrade = m_ItemGrade;

		// 구매팝업 오픈 
		PacketSender ps = GameObject.Find( "SceneManager" ).transform.Find( "PacketSender" ).GetComponent<PacketSender>();

		// Sends the prod_id stored just above.
		ps.SendShopItemInfo( SharedObject2.GetInstance().prod_id, true );

	}

	public string GetGradeIcon(string greade)
	{
		string greadeuitype;


		// "0" gives normal, "2" rare and "3" unique; "1" and any other value fall back to normal.
		switch(greade)
		{
		case "0":
			greadeuitype = "itembox_normal";
			break;
		case "2":
			greadeuitype = "itembox_rare";
			break;
		case "3":
			greadeuitype = "itembox_unique";
			break;
		default:
			greadeuitype = "itembox_normal";
			break;
		}

		return greadeuitype;
	}

}
