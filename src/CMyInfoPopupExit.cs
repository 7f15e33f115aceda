/*
 * Closes the sell menu on click. If the SellOk popup is showing, it closes that popup as well and
 * hides the first active item popup on the room panel, checked from 1 to 4.
 */
using UnityEngine;


public class CMyInfoPopupExit : MonoBehaviour 
{
	void OnClick () 
	{
		CMyInfoPopup PopupMgr = GameObject.Find("MyInfoPopup").GetComponent<CMyInfoPopup>();
		PopupMgr.SellMenu.SetActive(false);
		
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		if (PopupMgr.SellOk.activeSelf)
		{
			PopupMgr.SellOk.SetActive(false);
			// Only one item popup is closed, even if several are active.
			if ( MyInfo.oPanelPopup1.activeSelf)
			{
				MyInfo.oPanelPopup1.SetActive(false);
			} else if ( MyInfo.oPanelPopup2.activeSelf)
			{
				MyInfo.oPanelPopup2.SetActive(false);
			} else if ( MyInfo.oPanelPopup3.activeSelf)
			{
				MyInfo.oPanelPopup3.SetActive(false);
			} else if ( MyInfo.oPanelPopup4.activeSelf)
			{
				MyInfo.oPanelPopup4.SetActive(false);
			}
		}
	}
}
