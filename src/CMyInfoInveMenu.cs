using UnityEngine;

/// <summary>
/// memo : ColliderObject IncreaseEquip,Useinven,IncreaseCos,IncreaseSkill 에서 사용한다.
/// </summary>
public class CMyInfoInveMenu : MonoBehaviour {

	/// <summary>
	/// Opens only the buy popup. The purchase is sent by CMyInfoBuyInven.
	/// </summary>
	void OnClick ()
	{
		CMyInfoPopup PopupMgr = GameObject.Find("MyInfoPopup").GetComponent<CMyInfoPopup>();
		PopupMgr.BuyMenu.SetActive(true);
	}
}
