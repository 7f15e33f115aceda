/*
 * On click, hides the Repair popup held by the MyInfoPopup object.
 */
using UnityEngine;

public class CMyInfoRefairMenuExit : MonoBehaviour {

	void OnClick() {
		CMyInfoPopup PopupMgr = GameObject.Find("MyInfoPopup").GetComponent<CMyInfoPopup>();
		PopupMgr.Repair.SetActive(false);
	}
}
