/*
 * On click, hides the RepairOk popup held by the MyInfoPopup object's CMyInfoPopup.
 */
using UnityEngine;

public class CMyInfoRepairExit : MonoBehaviour {

	void OnClick () {
		CMyInfoPopup PopupMgr = GameObject.Find("MyInfoPopup").GetComponent<CMyInfoPopup>();
		PopupMgr.RepairOk.SetActive(false);
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
	}
}
