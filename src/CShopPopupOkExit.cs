/*
 * On click, resets the status revision values, closes the buy-confirmation and package popups, and
 * shows the main shop panel again.
 */
using UnityEngine;

public class CShopPopupOkExit : MonoBehaviour {

	void OnClick()
	{
		CMyShopManager manager = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		CCharacterStatusInfo.InitRevisionPenal();
		manager.BuyPopupOk.SetActive(false);
		manager.PackagePopup.SetActive(false);
		manager.mPanel.SetActive(true);
		manager.OscrollBar.SetActive(true);
	    
	}
}
