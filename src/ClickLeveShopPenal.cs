/*
 * On click, copies this level-up shop product's sale values into SharedObject2, marks the level-up
 * shop flow, fills the current-item fields and asks the server for that product's item info.
 */
using UnityEngine;

public class ClickLeveShopPenal : MonoBehaviour 
{
    public string m_ProdID;
    public string m_SalePer;
    public string m_BeforPrice;
    public string m_AfterPrice;
    public string m_Currency;
    public string m_Grade;
    public int m_Index;
    public string m_ProdName;

	void OnClick () 
    {
        SharedObject2.GetInstance().m_SalePer = m_SalePer;
        SharedObject2.GetInstance().m_BeforPrice = m_BeforPrice;
        SharedObject2.GetInstance().m_AfterPrice = m_AfterPrice;
        SharedObject2.GetInstance().m_Currency = m_Currency;
        SharedObject2.GetInstance().m_LevShopIndex = m_Index;
        SharedObject2.GetInstance().prod_id = m_ProdID;

        SharedObject2.GetInstance().m_LevUpShop = true;

        // The current-item price, ID and currency are read back from the shared values just
        // stored, so these lines must stay after the assignments above.
        SharedObject2.GetInstance().g_CurrItemPrice = SharedObject2.GetInstance().m_AfterPrice;
        SharedObject2.GetInstance().g_CurrItemID = SharedObject2.GetInstance().prod_id;
        SharedObject2.GetInstance().g_CurrItemPriceType = SharedObject2.GetInstance().m_Currency;
        SharedObject2.GetInstance().g_CurrItemGrade = m_Grade;
        SharedObject2.GetInstance().g_CurrItemName = m_ProdName;

        PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
        // The request is sent only after every shared field is set, so anything that reads them
        // once the request goes out sees this product.
        packetSender.SendShopItemInfo(m_ProdID, true);
	}
}
