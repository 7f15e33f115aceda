/*
 * Fills the buy-confirmation popup from the package values that ClickPackageShopList saved, then
 * shows it. It also arms the purchase: the product ID goes into prod_id and g_PackageItemBuy is
 * set, and ClickBuyItemBtn reads both when the buy is confirmed.
 */
using UnityEngine;

public class PackageBuyPopUp : MonoBehaviour {

	void OnClick()
	{
		GameObject buyAsk = GameObject.Find("Popup_BuyAsk").transform.FindChild("Camera/Anchor/popup_BuyAsk").gameObject;
		
		buyAsk.transform.FindChild("Label_Item_Name").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().g_PackageName;
       
		// As in the package list, currency "0" shows the cash icon and any other value shows gold.
		if(SharedObject2.GetInstance().g_Currency == "0")
		   buyAsk.transform.FindChild("Sprite (Fishbook_icon_gold)").gameObject.GetComponent<UISprite>().spriteName = "icon_cash";
		else
		   buyAsk.transform.FindChild("Sprite (Fishbook_icon_gold)").gameObject.GetComponent<UISprite>().spriteName = "icon_gold";
		   
		GlobalFunc.SetPackageIconByPackageProdID(buyAsk.transform.FindChild("Panel_Item").gameObject, SharedObject2.GetInstance().g_PackageProdID);
		buyAsk.transform.FindChild("Panel_Item/Sprite (Event_bg_Itemspace)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_PackageGrade);
		// This copy makes the generic buy button send the package's ID instead of a previously
		// selected single item.
		SharedObject2.GetInstance().prod_id = SharedObject2.GetInstance().g_PackageProdID;
		// The raw price string goes through LetMoneyTYPE before it is shown, while the list button
		// shows it unformatted.
		buyAsk.transform.FindChild("Label_Gold_value").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(SharedObject2.GetInstance().g_PackagePrice);

		SharedObject2.GetInstance().g_PackageItemBuy = true;
		
		// The Camera child is enabled last, so the popup appears only after all its fields are
		// set.
		GameObject.Find("Popup_BuyAsk").transform.FindChild("Camera").gameObject.SetActive(true);
	}
	
	
}
