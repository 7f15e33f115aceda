/*
 * On click, closes the package list, brings back the package popup and destroys every entry in the
 * package grid.
 */
using UnityEngine;

public class CPluralExit : MonoBehaviour {


	void OnClick()
	{
		CMyShopManager manager = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		manager.PackagePopup.SetActive(true);
		manager.PackageListInfo.SetActive(false);
		// Destroy is deferred until the end of the frame, so childCount stays the same during the
		// loop and each index is still a valid child.
		for(int i = 0 ; i < manager.PackageGrid.transform.childCount ; ++i)
		{
			UnityEngine.GameObject.Destroy(manager.PackageGrid.transform.GetChild(i).gameObject);
		}
	

	}
}
