/*
 * Fills the shared two-button buy popup for a gold product when clicked, the same way the coupon
 * button does. The buy button is marked GoldBuy with this GameObject's name as product ID. The
 * quantity, price and item icon come from the PopupBuyComp on the same object.
 */
using UnityEngine;
						
					
					

public class BuyGoldProdBtn : MonoBehaviour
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
		GameObject.Find("Popup_Basic_TwoBtn").GetComponent<PopupBasic>().BuyBtn.GetComponent<TwoBtnPopupBuy>().buyID = TwoBtnBuyID.GoldBuy;
		GameObject.Find("Popup_Basic_TwoBtn").GetComponent<PopupBasic>().BuyBtn.GetComponent<TwoBtnPopupBuy>().prodID = name;
		
		GameObject.Find("Popup_Basic_TwoBtn").transform.FindChild("Camera").
			FindChild("Anchor").FindChild("Panel_popupBuy1").FindChild("LabelQty").GetComponent<UILabel>().text = GetComponent<PopupBuyComp>().prodname;
		GameObject.Find("Popup_Basic_TwoBtn").transform.FindChild("Camera").
			FindChild("Anchor").FindChild("Panel_popupBuy1").FindChild("Label_Gold_value").GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(GetComponent<PopupBuyComp>().price);
		GameObject.Find("Popup_Basic_TwoBtn").transform.FindChild("Camera").
			FindChild("Anchor").FindChild("Panel_popupBuy1").transform.FindChild("Panel_Item").transform.FindChild("Sprite (icon_buycash1)").GetComponent<UISprite>().spriteName = GetComponent<PopupBuyComp>().spritename;
		// Unlike the coupon button, this sets the currency sprite to "icon_cash", while the sprite
		// object keeps its Sprite (Fishbook_icon_gold) name.
		GameObject.Find("Popup_Basic_TwoBtn").transform.FindChild("Camera").
			FindChild("Anchor").FindChild("Panel_popupBuy1").transform.FindChild("Sprite (Fishbook_icon_gold)").GetComponent<UISprite>().spriteName = "icon_cash";
		
	}
}
