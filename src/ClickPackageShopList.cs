/*
 * Selects one package entry in the list. It highlights it alone, sets up the buy button and name
 * label, saves the package's price, name, currency and ID on the shared object, and requests the
 * package's item list. PackageBuyPopUp later reads these shared values to build the confirmation
 * popup.
 */
using UnityEngine;

public class ClickPackageShopList : MonoBehaviour {

	public string m_PackageID;
	public string m_PackageName;
	public string m_PackagePrice;
	public string m_Currency;
	public string m_PenalName;
	
	public GameObject m_BuyBtn;
	public GameObject m_PackageNameObj;
	
	public GameObject m_ClickActive;
	public GameObject m_PenalParent;
	
	void OnClick()
	{
		SharedObject2.GetInstance().g_ClickPackageItemList = true;
		// show Active image.
		for(int i = 0 ; i < m_PenalParent.transform.childCount ; ++i)
		{
			m_PenalParent.transform.GetChild(i).FindChild("Package_List_Back_Active").gameObject.SetActive(false);
		}
		m_ClickActive.SetActive(true);
		
		// Currency "0" shows the cash icon. Any other value shows the gold icon.
		if(m_Currency == "0")
		  m_BuyBtn.transform.FindChild("Sprite (icon_gold)").gameObject.GetComponent<UISprite>().spriteName = "icon_cash";
		else
		  m_BuyBtn.transform.FindChild("Sprite (icon_gold)").gameObject.GetComponent<UISprite>().spriteName = "icon_gold";
		
		SharedObject2.GetInstance().g_PackagePrice = m_PackagePrice;
		SharedObject2.GetInstance().g_PackageName = m_PackageName;
		SharedObject2.GetInstance().g_Currency = m_Currency;
		m_BuyBtn.transform.FindChild("Label_PackBuy_Money").gameObject.GetComponent<UILabel>().text = m_PackagePrice;
		m_BuyBtn.transform.FindChild("Label_PackBuy_Money").gameObject.SetActive(false);
		m_BuyBtn.transform.FindChild("Label_PackBuy_Money").gameObject.SetActive(true);
		
		
		m_PackageNameObj.GetComponent<UILabel>().text = m_PackageName;
		
		// g_PackageProdID is only copied into prod_id when PackageBuyPopUp opens, so this log
		// shows the previous product ID.
		SharedObject2.GetInstance().g_PackageProdID = m_PackageID;
		Debug.Log("SharedObject2.GetInstance().prod_id = " + SharedObject2.GetInstance().prod_id);
		PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		ps.SendPackageItemList(m_PackageID);
	}
	
}
