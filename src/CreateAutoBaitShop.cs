/*
 * Builds the auto-bait shop list. Callers reset the pending entries with ClearAutoBaitList, add
 * each one with SetAutoBaitInfo, then call CreateAutoBait. CreateAutoBait replaces the grid's
 * children with one package block per entry and shows the shop camera. Each block carries a
 * ClickAutoBaitPenal that holds its product data. ShowBuyPopUp fills the purchase popup from the
 * product, price and currency stored on the shared object, not from this list.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreateAutoBaitShop : MonoBehaviour
{
	/// <summary>
	/// Camera object that CreateAutoBait activates once the grid is built.
	/// </summary>
	public GameObject m_ShopCamera;
	/// <summary>
	/// UIGrid parent whose children are the shop entries; CreateAutoBait destroys and rebuilds
	/// them.
	/// </summary>
	public GameObject m_ShopGride;
	
	/// <summary>
	/// Prefab loaded in Start and cloned once per entry, so Start must run before CreateAutoBait.
	/// </summary>
	GameObject m_AutoBaitRes;
	
	/// <summary>
	/// Pending entries in the order they were added; they persist across builds until
	/// ClearAutoBaitList is called.
	/// </summary>
	List<MyShopListInfo>	m_AutoBaitList = new List< MyShopListInfo >( );
	
	void Start ()
	{
		m_AutoBaitRes = (GameObject)Resources.Load("2D/Prefebs/Shop_Packageblock");
	}
	
	public void ClearAutoBaitList()
	{
		m_AutoBaitList.Clear();	
	}
	
	public void SetAutoBaitInfo(MyShopListInfo baitList)
	{
		m_AutoBaitList.Add(baitList);
	}
	
	public void ShowBuyPopUp( )
	{
		GameObject popup = GameObject.Find("Popup_Item_Info").transform.FindChild("Camera/Anchor/Panel_Package_popup3").gameObject;
		// Currency "0" shows the cash icon; any other value shows gold.
		if( SharedObject2.GetInstance().g_AutoBaitShopCurrency == "0" )
		{
			popup.transform.FindChild("Buy_value/Sprite (icon_cash)").gameObject.SetActive(true);
			popup.transform.FindChild("Buy_value/Sprite (icon_gold)").gameObject.SetActive(false);
		}
		else
		{
			popup.transform.FindChild("Buy_value/Sprite (icon_cash)").gameObject.SetActive(false);
			popup.transform.FindChild("Buy_value/Sprite (icon_gold)").gameObject.SetActive(true);
		}
		popup.transform.FindChild("Buy_value/Label").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().g_AutoBaitShopPrice;
		GlobalFunc.SetIcon(popup.transform.FindChild("Myinfo_itemblock_supply").gameObject,
								SharedObject2.GetInstance().g_AutoBaitShopProdID,
								"0");
		popup.transform.FindChild("Myinfo_itemblock_supply/ItemBait").gameObject.SetActive(true);
		popup.transform.FindChild("Button_buy").gameObject.SetActive(true);
		popup.transform.FindChild("Buy_value").gameObject.SetActive(true);	
	}
	
	public void CreateAutoBait()
	{
		LoadProdItemData LoadData = GameObject.Find("SceneManager").GetComponent<LoadProdItemData>();
		string currType = string.Empty;
		
		// Destroy is deferred to the end of the frame, so the child count and indices stay stable
		// during this loop.
		for (int i = 0; i < m_ShopGride.transform.childCount; i++)
		{
			Destroy(m_ShopGride.transform.GetChild( i ).gameObject);
		}
		for (int i = 0; i < m_AutoBaitList.Count; i++)
		{
			GameObject Child = (GameObject)Instantiate(m_AutoBaitRes);
            Child.transform.parent = m_ShopGride.transform;
            Child.transform.localPosition = new Vector3(0, 0, 0);
            Child.transform.localScale = new Vector3(1f, 1f, 1);
			
			Child.transform.FindChild("LabelParts").gameObject.SetActive(false);
			Child.transform.FindChild("LabelItemName").gameObject.GetComponent<UILabel>().text = m_AutoBaitList[i].ProdName;
			Child.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = m_AutoBaitList[i].Price;
			// Same currency rule as the popup: "0" is cash, anything else is gold.
			if (m_AutoBaitList[i].Currency == "0") {
				currType = "icon_cash";
			} else {
				currType = "icon_gold";
			}
			
			// The player's level text is parsed for each entry; Convert.ToInt32 throws on
			// non-numeric text, and a null string gives 0.
			string lev = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl;
            int level = System.Convert.ToInt32(lev);
			int requireltev = System.Convert.ToInt32(m_AutoBaitList[i].m_ReqLev);
			// The required level is tinted cyan when met and red otherwise; for example, level 12
			// against a requirement of 15 shows "[FF0000]15[-]".
			if( level >= requireltev ){
				Child.transform.Find("LabelLv.").gameObject.GetComponent<UILabel>().text = "[3DB7CC]Lv.[-]";
				Child.transform.Find("LabelNowLv").gameObject.GetComponent<UILabel>().text = "[3DB7CC]"+m_AutoBaitList[i].m_ReqLev+"[-]";
			}else{
				Child.transform.Find("LabelLv.").gameObject.GetComponent<UILabel>().text = "[FF0000]Lv.[-]";
				Child.transform.Find("LabelNowLv").gameObject.GetComponent<UILabel>().text = "[FF0000]"+m_AutoBaitList[i].m_ReqLev+"[-]";
			}
			

			
			Child.transform.FindChild("Sprite (icon_gold)").gameObject.GetComponent<UISprite>().spriteName = currType;
			Child.transform.FindChild("Sprite (grade_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeListGradeByGrade(m_AutoBaitList[i].m_ItemGrade);
			Child.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(m_AutoBaitList[i].m_ItemGrade);
			ProdItemData itemData = LoadData.GetProdItemDataByProdID(m_AutoBaitList[i].ProdId);
			Debug.Log("m_AutoBaitList[ i ].ProdId = " + m_AutoBaitList[ i ].ProdId);
			Debug.Log("itemData.m_ItemIcon = " + itemData.m_ItemIcon);
			GlobalFunc.SetIcon( Child, m_AutoBaitList[ i ].ProdId, "0" );
			// Clicking a block hands its copied product fields to ClickAutoBaitPenal.
			Child.AddComponent<ClickAutoBaitPenal>();
			Child.GetComponent<ClickAutoBaitPenal>().m_ProdID = m_AutoBaitList[i].ProdId;
			Child.GetComponent<ClickAutoBaitPenal>().m_Price = m_AutoBaitList[i].Price;
			Child.GetComponent<ClickAutoBaitPenal>().m_Currency = m_AutoBaitList[i].Currency;
			Child.GetComponent<ClickAutoBaitPenal>().m_ItemName = m_AutoBaitList[i].ProdName;
			Child.GetComponent<ClickAutoBaitPenal>().m_ItemGrade = m_AutoBaitList[i].m_ItemGrade;
			Child.GetComponent<ClickAutoBaitPenal>().m_ItemReqLev = m_AutoBaitList[i].m_ReqLev;
		}
		
		// The grid repositions the new children on its next update, and ResetGrid is then applied
		// to the same grid.
		m_ShopGride.GetComponent< UIGrid >( ).repositionNow = true;
		
		SharedObject2.GetInstance().ResetGrid(m_ShopGride);
		
		m_ShopCamera.SetActive( true );
	}
}
