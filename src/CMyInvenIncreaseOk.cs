/*
 * On click, hides the BuyOk popup held by the MyInfoPopup object and leaves BuyMenu and the room
 * panel as they are.
 */
using UnityEngine;
/// <summary>
/// memo : IncreaseEquipslot,Increaseuseslot,IncreaseCosslot,IncreaseSkillslot에서 사용한다.
/// </summary>
public class CMyInvenIncreaseOk : MonoBehaviour {

	void OnClick() {
		CMyInfoPopup PopupMgr = GameObject.Find("MyInfoPopup").GetComponent<CMyInfoPopup>();
		PopupMgr.BuyOk.SetActive(false);
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
	}

}
