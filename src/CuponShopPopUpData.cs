/*
 * Prepares a coupon purchase. It stores this entry's item ID where CuponShopBuy reads it, marks
 * the two-button popup's buy action as a coupon buy, shows the popup's camera and puts the item
 * name in its LabelQty label.
 */
using UnityEngine;

//------------------------
// 飘啊
//------------------------
public class CuponShopPopUpData : MonoBehaviour {
		
	public string m_ItemID ;
	public string m_ItemName;
	

	
	
	void 	OnClick()
	{
		SharedObject2.GetInstance().m_CuponItemID = m_ItemID;
		GameObject.Find("Popup_Basic_TwoBtn").GetComponent<PopupBasic>().BuyBtn.GetComponent<TwoBtnPopupBuy>().buyID = TwoBtnBuyID.CouponBuy;
		
		
		GameObject.Find("Popup_Basic_TwoBtn").transform.FindChild("Camera").gameObject.SetActive( true );
		
		GameObject.Find("Popup_Basic_TwoBtn").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_popupBuy1").FindChild("LabelQty").gameObject.GetComponent<UILabel>().text = m_ItemName;
	}
	

}
