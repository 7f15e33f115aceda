/*
 * Refreshes the gift tab. It clears MyInfoRecvItemList, then requests item info for categories
 * "0", "2" and "3", supply info, all coupons and the gift mail list.
 */
using UnityEngine;

public class TapMailGift : MonoBehaviour
{
	public enum Trigger
	{
        OnClick,  //click스크립트를 GameObject에  Add Component해서 사용한다.
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
    }

	public Trigger trigger;
  
	private void OnClick()
	{
		PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		MyInfoRecvItemList.LMyInfoRecvItemList.Clear();
		PS.SendMyItemInfo("0", "Y", string.Empty);
		PS.SendMyItemSupplyInfo("Y");
		PS.SendMyItemInfo("2", "Y", string.Empty);
		PS.SendMyItemInfo("3", "Y", string.Empty);
		PS.SendCouponList("all");
		PS.SendMailGiftList();
	}
}
