/*
 * Opens the coupon purchase popup through the static BuyPopup, which shows the popup's camera and
 * asks PacketSender to send a shop info request with 4 and SCENE_GLOBAL_SHOP; OnClick does
 * nothing.
 */
using UnityEngine;

public class BuyCoupon : MonoBehaviour {

	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	public Trigger trigger;

    //쿠폰 구매 팝업
    static public void BuyPopup()
    {
        GameObject tBuyCoupon = GameObject.Find("Popup_BuyCoupon");
        tBuyCoupon.transform.FindChild("Camera").gameObject.SetActive(true);

        GameObject SceneManager = GameObject.Find("SceneManager");
        PacketSender tSender = SceneManager.transform.Find("PacketSender").GetComponent<PacketSender>();
        tSender.SendShopInfo(4, eScene.SCENE_GLOBAL_SHOP);
    }

	void OnClick () {
	}
}
