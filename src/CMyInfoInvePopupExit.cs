using UnityEngine;
/// <summary>
/// memo : CMyInfoInveMenu에서 키기전에 Buymenu end function에서 호출
/// </summary>
public class CMyInfoInvePopupExit : MonoBehaviour {

	/// <summary>
	/// Hides the buy popup without sending anything.
	/// </summary>
	void OnClick() {
		CMyInfoPopup PopupMgr = GameObject.Find("MyInfoPopup").GetComponent<CMyInfoPopup>();
		PopupMgr.BuyMenu.SetActive(false);
	}
}
