/*
 * Prepares the shared two-button buy popup for a coupon product when clicked. It shows the popup's
 * camera and marks its buy button as a CouponBuy, using this GameObject's name as the product ID.
 * It then copies the name, price and icon from the PopupBuyComp on the same object into the
 * popup's labels and sprites.
 */
using UnityEngine;

public class BuyCouponProdBtn : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	public Trigger trigger;
	

	void OnClick ()
	{
		GameObject.Find("Popup_Basic_TwoBtn").transform.FindChild("Camera").gameObject.SetActive(true);
		GameObject.Find("Popup_Basic_TwoBtn").GetComponent<PopupBasic>().BuyBtn.GetComponent<TwoBtnPopupBuy>().buyID = TwoBtnBuyID.CouponBuy;
		GameObject.Find("Popup_Basic_TwoBtn").GetComponent<PopupBasic>().BuyBtn.GetComponent<TwoBtnPopupBuy>().prodID = name;

		GameObject.Find("Popup_Basic_TwoBtn").transform.FindChild("Camera").
			FindChild("Anchor").FindChild("Panel_popupBuy1").FindChild("LabelQty").GetComponent<UILabel>().text = GetComponent<PopupBuyComp>().prodname;
		// The price goes through GlobalFunc.LetMoneyTYPE before display, and the currency sprite
		// below is set to the fixed name "icon_gold".
		GameObject.Find("Popup_Basic_TwoBtn").transform.FindChild("Camera").
			FindChild("Anchor").FindChild("Panel_popupBuy1").FindChild("Label_Gold_value").GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(GetComponent<PopupBuyComp>().price);
		GameObject.Find("Popup_Basic_TwoBtn").transform.FindChild("Camera").
			FindChild("Anchor").FindChild("Panel_popupBuy1").transform.FindChild("Panel_Item").transform.FindChild("Sprite (icon_buycash1)").GetComponent<UISprite>().spriteName = GetComponent<PopupBuyComp>().spritename;
		GameObject.Find("Popup_Basic_TwoBtn").transform.FindChild("Camera").
			FindChild("Anchor").FindChild("Panel_popupBuy1").transform.FindChild("Sprite (Fishbook_icon_gold)").GetComponent<UISprite>().spriteName = "icon_gold";
		
	}
}
