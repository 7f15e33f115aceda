/*
 * Records the clicked auto-bait product's ID, price, currency, name, grade and required level in
 * SharedObject2, then asks the server for that item's shop info.
 */
using UnityEngine;

public class ClickAutoBaitPenal : MonoBehaviour {

	public string m_ProdID;
	public string m_Price;
	public string m_Currency;
	public string m_ItemName;
	public string m_ItemGrade;
	public string m_ItemReqLev;


	void OnClick()
	{
		// The same values fill both the auto-bait-shop fields and the general current-item fields,
		// so code reading either set sees this product.
		SharedObject2.GetInstance().g_AutoBaitShop = true;
		SharedObject2.GetInstance().g_AutoBaitShopPrice = m_Price;
		SharedObject2.GetInstance().g_AutoBaitShopCurrency = m_Currency;
		SharedObject2.GetInstance().g_AutoBaitShopProdID = m_ProdID;
		SharedObject2.GetInstance().currentItemID = m_ProdID;
		SharedObject2.GetInstance().g_CurrItemID = m_ProdID;
		SharedObject2.GetInstance().prod_id = m_ProdID;
		SharedObject2.GetInstance().g_CurrItemPrice = m_Price;
		SharedObject2.GetInstance().g_CurrItemName = m_ItemName;
		SharedObject2.GetInstance().g_CurrItemGrade = m_ItemGrade;
		SharedObject2.GetInstance().g_ItemReqLev = m_ItemReqLev;
		SharedObject2.GetInstance().g_CurrItemPriceType = m_Currency;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendShopItemInfo(m_ProdID, true);
		
	}
}
