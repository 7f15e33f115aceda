/*
 * On click, asks the server through PacketSender to buy prodID, passing the levelupshop flag. Any
 * buyID other than the two shown does nothing.
 */
using UnityEngine;

public class TwoBtnPopupBuy : MonoBehaviour
{
	
	public string prodID;
	public TwoBtnBuyID buyID;
	public bool levelupshop;
	
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	
	void OnClick()
	{
		{
			switch(buyID)
			{
				case TwoBtnBuyID.CouponBuy:
					PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
				
					sender.SendShopBuyItem(prodID, levelupshop);
				
					break;
					
				case TwoBtnBuyID.GoldBuy:
					// Only a gold purchase sets g_BuyGold, before its request is sent.
					SharedObject2.GetInstance().g_BuyGold = true;
					PacketSender sender2 = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
				
					sender2.SendShopBuyItem(prodID, levelupshop);
					
					break;
			}
		}
	}
}
