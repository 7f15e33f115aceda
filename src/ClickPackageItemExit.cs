/*
 * On click, clears the package purchase and popup flags in SharedObject2.
 */
using UnityEngine;

public class ClickPackageItemExit : MonoBehaviour 
{
	void OnClick()
	{
		SharedObject2.GetInstance().g_PackageItemBuy = false;
		SharedObject2.GetInstance().g_PackagePupUp = false;
	}
}
