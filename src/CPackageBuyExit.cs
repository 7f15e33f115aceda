/*
 * On click, hides the manager's package popup and shows the main panel and scroll bar again.
 */
using UnityEngine;

public class CPackageBuyExit : MonoBehaviour {

	void OnClick()
	{
		CMyShopManager manager = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		manager.PackagePopup.SetActive(false);
		manager.mPanel.SetActive(true);
		manager.OscrollBar.SetActive(true);
		
	}
}
