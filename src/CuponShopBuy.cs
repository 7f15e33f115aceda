/*
 * Sends a shop purchase for the coupon item ID that CuponShopPopUpData stored in SharedObject2,
 * passing levelupshop through unchanged.
 */
using UnityEngine;

//------------------------
// 飘啊
//------------------------
public class CuponShopBuy : MonoBehaviour {
	public bool levelupshop = false;
	void 	OnClick()
	{
		PacketSender packetSender = GameObject.Find ( "SceneManager" ).transform.Find ( "PacketSender" ).GetComponent<PacketSender>();
		packetSender.SendShopBuyItem( SharedObject2.GetInstance().m_CuponItemID ,levelupshop );
	}
}
