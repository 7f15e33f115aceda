/*
 * Fills an item detail popup for the player's own items. Each ShowDetailSlotN first hides every
 * icon sprite through InitPenal, then chooses a catalogue from SharedObject2 (equipment, costume
 * or supply) by slot and by the shop's selected category. It finds the item's list index in the
 * matching hashtable and shows one icon, the grade, required level, name and either durability or
 * quantity. It writes the shown icon and name back into SharedObject2 and lets CMyItemDetailInfo
 * or MySupplyItemDetailInfo fill the stat panel. Item data is read from static fields on those
 * classes, so they must be set before a ShowDetailSlot call.
 */
using UnityEngine;
using System.Collections;

public class ShowMyItemDetailInfo : MonoBehaviour {
	/// <summary>
	/// The three "Penal" fields hold the required-level label, the name label and the grade sprite.
	/// </summary>
	public GameObject m_ItemLevPenal;
	public GameObject m_ItemNamePenal;
	public GameObject m_ItemGradePenal;
	
	/// <summary>
	/// Current and max durability labels; supply items hide them, and the slash label then shows
	/// the quantity instead.
	/// </summary>
	public GameObject m_ItemNowDur;
	public GameObject m_ItemMaxDur;
	public GameObject m_ItemDurSlash;
	
	/// <summary>
	/// Parent of the per-category icon sprites, which are switched on and off by child name.
	/// </summary>
	public GameObject m_ItemIconImg;
	
	/// <summary>
	/// Stat panel handed to the detail-info helpers to fill.
	/// </summary>
	public GameObject m_PanelPopupEq;
	
	/// <summary>
	/// Category "0" shows equipment under ItemRod; any other category shows a costume under
	/// ItemHair. Both paths show durability and take the index from CMyItemDetailInfo.mId.
	/// </summary>
	public void ShowDetailSlot1()
	{
		CMyShopManager myshop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		
		// InitPenal must run first so that only the icon switched on below stays visible.
		InitPenal();
		
		Hashtable HashTable1;
		System.Collections.Generic.List<TotalInfo>  ItemList1;
		Hashtable ht = CConvertKorean.KoreaHashTable;
		
		int arrayCount = 0;
		
		if (myshop.m_SelectCtg == "0")
		{
			HashTable1 = SharedObject2.GetInstance().HashEquipEx;
			ItemList1 = SharedObject2.GetInstance().equipListEx;
			
			// An ID missing from the table yields null, and Convert.ToInt32 turns null into 0, so
			// list entry 0 is shown in that case.
			arrayCount = System.Convert.ToInt32(HashTable1[CMyItemDetailInfo.mId]);
			
			m_ItemIconImg.transform.FindChild("ItemRod").gameObject.SetActive(true);
			
			m_ItemIconImg.transform.FindChild("ItemRod").GetComponent<UISprite>().spriteName = ItemList1[arrayCount].ItemIcon;
		}
		else {
			HashTable1 = SharedObject2.GetInstance().HashCostumeEx;
			ItemList1 = SharedObject2.GetInstance().costumeListEx;
			
			arrayCount = System.Convert.ToInt32(HashTable1[CMyItemDetailInfo.mId]);
			
			m_ItemIconImg.transform.FindChild("ItemHair").gameObject.SetActive(true);
			
			m_ItemIconImg.transform.FindChild("ItemHair").GetComponent<UISprite>().spriteName = ItemList1[arrayCount].ItemIcon;
		}
		m_ItemNowDur.SetActive(true);
		m_ItemMaxDur.SetActive(true);
		// The slash label is shared: it shows "/" between the durability numbers here and the
		// quantity text for supply items.
		m_ItemDurSlash.GetComponent<UILabel>().text = "/";
		m_ItemGradePenal.GetComponent<UISprite>().spriteName = GradeName(CMyItemDetailInfo.mGrade);
		m_ItemLevPenal.GetComponent<UILabel>().text		= CMyItemDetailInfo.mRequireLV;
		m_ItemNamePenal.GetComponent<UILabel>().text    = ItemList1[arrayCount].KName;
		m_ItemNowDur.GetComponent<UILabel>().text       = CMyItemDetailInfo.mDur;
		m_ItemMaxDur.GetComponent<UILabel>().text       = CMyItemDetailInfo.mMaxDur;
		// Stores the shown icon and name in SharedObject2 so they can be read later from there.
		SharedObject2.GetInstance().SelectMyItemIcon = ItemList1[arrayCount].ItemIcon;
		SharedObject2.GetInstance().m_SelectMyItemName = ItemList1[arrayCount].KName;								
		
		CMyItemDetailInfo.StatusDiaplay(ref m_PanelPopupEq);
	}
	
	/// <summary>
	/// Category "1" means a supply item: its index comes from useSelectInfo.mPanelTempName in the
	/// supply table, durability is hidden and the quantity is shown. Any other category shows a
	/// costume under ItemUpper with durability.
	/// </summary>
	public void ShowDetailSlot2()
	{
		CMyShopManager myshop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		
		InitPenal();
		
		Hashtable HashTable1;
		System.Collections.Generic.List<TotalInfo>  ItemList1;
		Hashtable ht = CConvertKorean.KoreaHashTable;
		
		int arrayCount = 0;
		
		if (myshop.m_SelectCtg == "1")
		{
			HashTable1 = SharedObject2.GetInstance().HashSupplyEx;
			ItemList1 = SharedObject2.GetInstance().supplyListEx;
			
			arrayCount = System.Convert.ToInt32(HashTable1[useSelectInfo.mPanelTempName]);
			
			m_ItemIconImg.transform.FindChild("ItemFishinggut").gameObject.SetActive(true);
			
			m_ItemIconImg.transform.FindChild("ItemFishinggut").GetComponent<UISprite>().spriteName = ItemList1[arrayCount].ItemIcon;
			
			m_ItemGradePenal.GetComponent<UISprite>().spriteName = GradeName(MySupplyItemDetailInfo.m_ItemGrade);
			m_ItemLevPenal.GetComponent<UILabel>().text = MySupplyItemDetailInfo.m_ReqLev;
			m_ItemNowDur.SetActive(false);
			m_ItemMaxDur.SetActive(false);
			
			// A quantity of "-1" is replaced by the text at key "14" in CConvertKorean's table;
			// any other value is shown as is.
			if (MySupplyItemDetailInfo.m_Qty == "-1")
				m_ItemDurSlash.GetComponent<UILabel>().text = ht["14"].ToString(); //무제한
			else
				m_ItemDurSlash.GetComponent<UILabel>().text = MySupplyItemDetailInfo.m_Qty;
			
			MySupplyItemDetailInfo.ShowSupplyItemInfo(m_PanelPopupEq);
		}
		else
		{
			HashTable1 = SharedObject2.GetInstance().HashCostumeEx;
			ItemList1 = SharedObject2.GetInstance().costumeListEx;
			arrayCount = System.Convert.ToInt32(HashTable1[CMyItemDetailInfo.mId]);
			
			m_ItemIconImg.transform.FindChild("ItemUpper").gameObject.SetActive(true);
			m_ItemIconImg.transform.FindChild("ItemUpper").GetComponent<UISprite>().spriteName = ItemList1[arrayCount].ItemIcon;
			m_ItemGradePenal.GetComponent<UISprite>().spriteName = GradeName(CMyItemDetailInfo.mGrade);
			m_ItemLevPenal.GetComponent<UILabel>().text		= CMyItemDetailInfo.mRequireLV;
			m_ItemNowDur.SetActive(true);
			m_ItemMaxDur.SetActive(true);
			m_ItemDurSlash.GetComponent<UILabel>().text = "/";
			m_ItemNowDur.GetComponent<UILabel>().text       = CMyItemDetailInfo.mDur;
			m_ItemMaxDur.GetComponent<UILabel>().text       = CMyItemDetailInfo.mMaxDur;
			
			CMyItemDetailInfo.StatusDiaplay(ref m_PanelPopupEq);
			
		}
		// The name and the shared selection are set after the branch, so both paths use the index
		// chosen inside it.
		m_ItemNamePenal.GetComponent<UILabel>().text    = ItemList1[arrayCount].KName;
		SharedObject2.GetInstance().SelectMyItemIcon = ItemList1[arrayCount].ItemIcon;
		SharedObject2.GetInstance().m_SelectMyItemName = ItemList1[arrayCount].KName;
	}
	
	/// <summary>
	/// Always shows equipment under ItemFloat with durability, whatever shop category is selected.
	/// </summary>
	public void ShowDetailSlot3()
	{
		CMyShopManager myshop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		
		InitPenal();
		
		Hashtable HashTable1;
		System.Collections.Generic.List<TotalInfo>  ItemList1;
		Hashtable ht = CConvertKorean.KoreaHashTable;
		
		int arrayCount = 0;
		
		HashTable1 = SharedObject2.GetInstance().HashEquipEx;
		ItemList1 = SharedObject2.GetInstance().equipListEx;
		
		arrayCount = System.Convert.ToInt32(HashTable1[CMyItemDetailInfo.mId]);
		
		m_ItemIconImg.transform.FindChild("ItemFloat").gameObject.SetActive(true);
		
		m_ItemIconImg.transform.FindChild("ItemFloat").GetComponent<UISprite>().spriteName = ItemList1[arrayCount].ItemIcon;
		
		m_ItemNowDur.SetActive(true);
		m_ItemMaxDur.SetActive(true);
		m_ItemDurSlash.GetComponent<UILabel>().text = "/";
		m_ItemGradePenal.GetComponent<UISprite>().spriteName = GradeName(CMyItemDetailInfo.mGrade);
		m_ItemLevPenal.GetComponent<UILabel>().text		= CMyItemDetailInfo.mRequireLV;
		m_ItemNamePenal.GetComponent<UILabel>().text    = ItemList1[arrayCount].KName;
		m_ItemNowDur.GetComponent<UILabel>().text       = CMyItemDetailInfo.mDur;
		m_ItemMaxDur.GetComponent<UILabel>().text       = CMyItemDetailInfo.mMaxDur;
		
		
		SharedObject2.GetInstance().SelectMyItemIcon = ItemList1[arrayCount].ItemIcon;
		SharedObject2.GetInstance().m_SelectMyItemName = ItemList1[arrayCount].KName;
		
		
		CMyItemDetailInfo.StatusDiaplay(ref m_PanelPopupEq);
	}
	
	/// <summary>
	/// Category "2" shows a supply item under ItemBait with its quantity, including the "-1" case;
	/// any other category shows a costume under ItemPants with durability.
	/// </summary>
	public void ShowDetailSlot4()
	{
		CMyShopManager myshop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		
		InitPenal();
		
		Hashtable HashTable1;
		System.Collections.Generic.List<TotalInfo>  ItemList1;
		Hashtable ht = CConvertKorean.KoreaHashTable;
		
		int arrayCount = 0;
		
		if (myshop.m_SelectCtg == "2")
		{
			HashTable1 = SharedObject2.GetInstance().HashSupplyEx;
			ItemList1 = SharedObject2.GetInstance().supplyListEx;
			
			arrayCount = System.Convert.ToInt32(HashTable1[useSelectInfo.mPanelTempName]);
			
			m_ItemIconImg.transform.FindChild("ItemBait").gameObject.SetActive(true);
			m_ItemIconImg.transform.FindChild("ItemBait").GetComponent<UISprite>().spriteName = ItemList1[arrayCount].ItemIcon;
			m_ItemGradePenal.GetComponent<UISprite>().spriteName = GradeName(MySupplyItemDetailInfo.m_ItemGrade);
			m_ItemLevPenal.GetComponent<UILabel>().text = MySupplyItemDetailInfo.m_ReqLev;
			m_ItemNowDur.SetActive(false);
			m_ItemMaxDur.SetActive(false);
			
			if (MySupplyItemDetailInfo.m_Qty == "-1")
				m_ItemDurSlash.GetComponent<UILabel>().text = ht["14"].ToString(); //무제한
			else
				m_ItemDurSlash.GetComponent<UILabel>().text = MySupplyItemDetailInfo.m_Qty;
			
			MySupplyItemDetailInfo.ShowSupplyItemInfo(m_PanelPopupEq);
		}
		else
		{
			HashTable1 = SharedObject2.GetInstance().HashCostumeEx;
			ItemList1 = SharedObject2.GetInstance().costumeListEx;
			arrayCount = System.Convert.ToInt32(HashTable1[CMyItemDetailInfo.mId]);
			
			m_ItemIconImg.transform.FindChild("ItemPants").gameObject.SetActive(true);
			m_ItemIconImg.transform.FindChild("ItemPants").GetComponent<UISprite>().spriteName = ItemList1[arrayCount].ItemIcon;
			m_ItemGradePenal.GetComponent<UISprite>().spriteName = GradeName(CMyItemDetailInfo.mGrade);
			m_ItemNowDur.SetActive(true);
			m_ItemMaxDur.SetActive(true);
			m_ItemDurSlash.GetComponent<UILabel>().text = "/";
			m_ItemLevPenal.GetComponent<UILabel>().text		= CMyItemDetailInfo.mRequireLV;
			m_ItemNowDur.GetComponent<UILabel>().text       = CMyItemDetailInfo.mDur;
			m_ItemMaxDur.GetComponent<UILabel>().text       = CMyItemDetailInfo.mMaxDur;
			
			CMyItemDetailInfo.StatusDiaplay(ref m_PanelPopupEq);
		}
		m_ItemNamePenal.GetComponent<UILabel>().text    = ItemList1[arrayCount].KName;
		
		SharedObject2.GetInstance().SelectMyItemIcon = ItemList1[arrayCount].ItemIcon;
		SharedObject2.GetInstance().m_SelectMyItemName = ItemList1[arrayCount].KName;
	}
	
	/// <summary>
	/// Category "3" shows a supply item under ItemGbait; any other category shows a costume under
	/// ItemAccessory with durability.
	/// </summary>
	public void ShowDetailSlot5()
	{
		CMyShopManager myshop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		
		InitPenal();
		
		Hashtable HashTable1;
		
		System.Collections.Generic.List<TotalInfo>  ItemList1;
		Hashtable ht = CConvertKorean.KoreaHashTable;
		
		int arrayCount = 0;
		
		if (myshop.m_SelectCtg == "3")
		{
			HashTable1 = SharedObject2.GetInstance().HashSupplyEx;
			ItemList1 = SharedObject2.GetInstance().supplyListEx;
			
			arrayCount = System.Convert.ToInt32(HashTable1[useSelectInfo.mPanelTempName]);
			
			m_ItemIconImg.transform.FindChild("ItemGbait").gameObject.SetActive(true);
			m_ItemIconImg.transform.FindChild("ItemGbait").GetComponent<UISprite>().spriteName = ItemList1[arrayCount].ItemIcon;
			m_ItemGradePenal.GetComponent<UISprite>().spriteName = GradeName(MySupplyItemDetailInfo.m_ItemGrade);
			m_ItemLevPenal.GetComponent<UILabel>().text = MySupplyItemDetailInfo.m_ReqLev;
			m_ItemNowDur.SetActive(false);
			m_ItemMaxDur.SetActive(false);
			// Unlike slots 2 and 4, the quantity is copied with no "-1" substitution, so "-1"
			// appears literally.
			m_ItemDurSlash.GetComponent<UILabel>().text = MySupplyItemDetailInfo.m_Qty;
			
			MySupplyItemDetailInfo.ShowSupplyItemInfo(m_PanelPopupEq);
		}
		else
		{
			HashTable1 = SharedObject2.GetInstance().HashCostumeEx;
			ItemList1 = SharedObject2.GetInstance().costumeListEx;
			arrayCount = System.Convert.ToInt32(HashTable1[CMyItemDetailInfo.mId]);
			
			m_ItemIconImg.transform.FindChild("ItemAccessory").gameObject.SetActive(true);
			
			m_ItemIconImg.transform.FindChild("ItemAccessory").GetComponent<UISprite>().spriteName = ItemList1[arrayCount].ItemIcon;
			m_ItemGradePenal.GetComponent<UISprite>().spriteName = GradeName(CMyItemDetailInfo.mGrade);
			m_ItemNowDur.SetActive(true);
			m_ItemMaxDur.SetActive(true);
			m_ItemDurSlash.GetComponent<UILabel>().text = "/";
			m_ItemLevPenal.GetComponent<UILabel>().text		= CMyItemDetailInfo.mRequireLV;
			m_ItemNowDur.GetComponent<UILabel>().text       = CMyItemDetailInfo.mDur;
			m_ItemMaxDur.GetComponent<UILabel>().text       = CMyItemDetailInfo.mMaxDur;
			
			CMyItemDetailInfo.StatusDiaplay(ref m_PanelPopupEq);
		}
		m_ItemNamePenal.GetComponent<UILabel>().text    = ItemList1[arrayCount].KName;
		
		SharedObject2.GetInstance().SelectMyItemIcon = ItemList1[arrayCount].ItemIcon;
		SharedObject2.GetInstance().m_SelectMyItemName = ItemList1[arrayCount].KName;
	}
	/// <summary>
	/// Hides all nine icon sprites. Each is found by child name, so a renamed child makes FindChild
	/// return null and the SetActive call throws.
	/// </summary>
	void InitPenal()
	{
		m_ItemIconImg.transform.FindChild("ItemAccessory").gameObject.SetActive(false);
		m_ItemIconImg.transform.FindChild("ItemBait").gameObject.SetActive(false);
		
		m_ItemIconImg.transform.FindChild("ItemFishinggut").gameObject.SetActive(false);
		m_ItemIconImg.transform.FindChild("ItemFloat").gameObject.SetActive(false);
		m_ItemIconImg.transform.FindChild("ItemGbait").gameObject.SetActive(false);
		m_ItemIconImg.transform.FindChild("ItemHair").gameObject.SetActive(false);
		m_ItemIconImg.transform.FindChild("ItemPants").gameObject.SetActive(false);
		m_ItemIconImg.transform.FindChild("ItemRod").gameObject.SetActive(false);
		m_ItemIconImg.transform.FindChild("ItemUpper").gameObject.SetActive(false);
	}
	/// <summary>
	/// Maps grade codes "0" to "3" to sprite names; any other value, null included, returns an
	/// empty string. Example: "2" gives "grade_rare".
	/// </summary>
	public string GradeName(string Grade)
	{
		string m_GradeName = string.Empty;
		


		if(Grade == "0")
			m_GradeName = "grade_normal";
		else if(Grade == "1")
			m_GradeName = "grade_magic";
		else if(Grade == "2")
			m_GradeName = "grade_rare";
		else if(Grade == "3")
			m_GradeName = "grade_unique";
		
		return m_GradeName;
	}
}
