/*
 * Fills and opens the buy-confirmation popup when clicked. It reads the current item's price,
 * name, ID, grade and price type from the SharedObject2 singleton, which ShopItemBuyPopup.OnClick
 * writes. It also passes this button's levelupshop flag on to the popup's confirm button.
 */
using UnityEngine;

public class SendBuyItem : MonoBehaviour {
	/// <summary>
	/// Copied onto the popup's ClickBuyItemBtn on every click.
	/// </summary>
	public bool levelupshop = false;
	
	void OnClick()
	{
		GameObject itemPriceObj = GameObject.Find("Popup_BuyAsk").transform.FindChild("Camera/Anchor/popup_BuyAsk/Label_Gold_value").gameObject;
		GameObject itemNameObj = GameObject.Find("Popup_BuyAsk").transform.FindChild("Camera/Anchor/popup_BuyAsk/Label_Item_Name").gameObject;
		GameObject itemMoneyObj = GameObject.Find("Popup_BuyAsk").transform.FindChild("Camera/Anchor/popup_BuyAsk/Sprite (Fishbook_icon_gold)").gameObject;
		GameObject itemImageObj = GameObject.Find("Popup_BuyAsk").transform.FindChild("Camera/Anchor/popup_BuyAsk/Panel_Item").gameObject;
		GameObject itemEventObj = GameObject.Find("Popup_BuyAsk").transform.FindChild("Camera/Anchor/popup_BuyAsk/Panel_Item/Sprite (Event_bg_Itemspace)").gameObject;
		
		// The price goes through GlobalFunc.LetMoneyTYPE before display, not as the raw string.
		itemPriceObj.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(SharedObject2.GetInstance().g_CurrItemPrice);
		itemNameObj.GetComponent<UILabel>().text = SharedObject2.GetInstance().g_CurrItemName;
		
		Debug.Log ("SharedObject2.GetInstance().g_CurrItemID = " + SharedObject2.GetInstance().g_CurrItemID);
		
		// An empty item ID gets the "enchant_1" icon in the normal frame. Otherwise the item's own
		// icon and a grade-based frame are shown.
		if( SharedObject2.GetInstance().g_CurrItemID == string.Empty && SharedObject2.GetInstance().g_CurrItemID == string.Empty )
		{
			GlobalFunc.SetIcon( itemImageObj, "enchant_1", "0");
			itemEventObj.GetComponent<UISprite>().spriteName = "itembox_normal";
		}
		else
		{
			GlobalFunc.SetIcon( itemImageObj, SharedObject2.GetInstance().g_CurrItemID, "0");
			
			itemEventObj.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade( SharedObject2.GetInstance().g_CurrItemGrade );
		}
		
		// Price type "0" shows the cash icon, and any other value, empty included, shows gold.
		if( SharedObject2.GetInstance().g_CurrItemPriceType == "0" )
		{
			itemMoneyObj.GetComponent<UISprite>().spriteName = "icon_cash";	
		}
		else
		{
			itemMoneyObj.GetComponent<UISprite>().spriteName = "icon_gold";	
		}
		
		// The popup's camera is turned on only after all of its fields are filled.
		GameObject.Find("Popup_BuyAsk").transform.FindChild("Camera").gameObject.SetActive( true );
		GameObject.Find("Popup_BuyAsk").transform.FindChild("Camera/Anchor/popup_BuyAsk/bt2_2").gameObject.GetComponent<ClickBuyItemBtn>().levelupshop = this.levelupshop;
	}
}
