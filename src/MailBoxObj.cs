/*
 * Holds the mail box's UI object references, which the other mail scripts reach through
 * GameObject.Find("MailBoxObj"), and shows the popup for a full inventory. ShowNoInvenPopup picks
 * the warning text by category and stores the category in m_ExtandInvenCtg. It also shows the next
 * expansion price with its currency icon.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class MailBoxObj : MonoBehaviour {
	public GameObject SendUserNick = null;
	public GameObject MailTitle = null;
	public GameObject MailContents = null;
	public GameObject FriendListPopup = null;
	public GameObject RecvMailInfo = null;
	public GameObject SendMailInfo = null;
	public GameObject ItemList = null;
	public GameObject SelectIcon = null;
	public GameObject SelectItemName = null;
	public GameObject SelectItemReqGold = null;
	public GameObject UnReadCount = null;
	public GameObject m_MailNoInvenPopup = null;
	public GameObject GiftCount = null;
	public GameObject NoteCount = null;
	
	static Dictionary<string, int> jy;
	
	public void ShowNoInvenPopup(string ctg, string nextPrice, string nextCurrency) 
	{
		//	인벤토리별로 경고 메세지 처리
		string sMsgA = string.Empty; 
		
		Hashtable hashkorean = CConvertKorean.KoreaHashTable;
		
		Debug.Log("nextPrice = "+nextPrice);
		
		//	각 인벤토리별 경고 문구
		switch(ctg)
		{
			// Categories "0" to "3" read texts 19 to 22 from the Korean text table; any other
			// category leaves the message empty.
			case "0":
			sMsgA = hashkorean["19"].ToString();
			break;
			
			case "1":
			sMsgA = hashkorean["20"].ToString();
			break;
			
			case "2":
			sMsgA = hashkorean["21"].ToString();
			break;
			
			case "3":
			sMsgA = hashkorean["22"].ToString();
			break;
		}
		
		//	m_ExtandInvenCtg 에 인벤카테고리 저장
		SharedObject2.GetInstance().m_ExtandInvenCtg = ctg;
		m_MailNoInvenPopup.SetActive(true);
		m_MailNoInvenPopup.transform.FindChild("LabelText1").gameObject.GetComponent<UILabel>().text = sMsgA;

		//	소유칸 확장 비용이 -1 또는 max 이면 그대로 둠
		if(nextPrice != "-1" && nextPrice != "max") {
			m_MailNoInvenPopup.transform.FindChild("LabelMoney").gameObject.GetComponent<UILabel>().text = nextPrice;
			if(nextCurrency=="0"){
				m_MailNoInvenPopup.transform.FindChild("Sprite (icon_gold)").gameObject.GetComponent<UISprite>().spriteName = "icon_cash";
			}else{
				m_MailNoInvenPopup.transform.FindChild("Sprite (icon_gold)").gameObject.GetComponent<UISprite>().spriteName = "icon_gold";	
			}
		}
		
		m_MailNoInvenPopup.SetActive(true);
	}
}
