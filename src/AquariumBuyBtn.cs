using UnityEngine;

// 어항 상점 한 칸의 구매 버튼: 구매 확인 팝업을 열고 확인 버튼(ClickAquaBuyBtn)에 어항을 넘긴다
public class AquariumBuyBtn : MonoBehaviour
{
	public string m_AquariumID;
	public string m_AquaName;
	public string m_BuyType;		// 구매 재화
	public string m_Price;
	public GameObject m_BuyPopUp;

	void OnClick()
	{
		m_BuyPopUp.SetActive(true);
		m_BuyPopUp.transform.FindChild("Panel_BuyAqua").gameObject.SetActive(true);
		m_BuyPopUp.transform.FindChild("Panel_BuyAqua").FindChild("aqua_buy_cost").FindChild("Labelprice").gameObject.GetComponent<UILabel>().text = m_Price;
		foreach (ClickAquaBuyBtn btn in m_BuyPopUp.GetComponentsInChildren<ClickAquaBuyBtn>())
			btn.m_AquaSeqNum = m_AquariumID;
	}
}
