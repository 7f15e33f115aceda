/*
 * Fills the single-item detail panel for a clicked package item: name, level, grade text,
 * durability or quantity, part icon and the growth button. It then saves the item on the shared
 * object and requests its details from the server. Nothing happens unless a MyShopManager object
 * exists in the scene. The public string fields are set from outside before the click.
 */
using UnityEngine;
using System.Collections;

public class ClickPackageItem : MonoBehaviour {

	public string m_ItemID;
	public string m_ItemParts;
	public string m_ItemName;
	public string m_ItemGrade;
	
	/// <summary>
	/// This is the required level as text, shown as is in LabelNowLv.
	/// </summary>
	public string m_ItemReqLev;
	
	public string m_ItemQty;
    public string m_ItemDur;
	public string m_ItemAtk;
	public string m_ItemReelSpeed;
    public string m_ItemTensionRecovery;
    public string m_ItemFishTime;
    public string m_ItemCriPer;
    public string m_ItemGoldPer;
    public string m_ItemExpPer;
    public string m_ItemDesc;
	/// <summary>
	/// Only "G" enables the max-upgrade button. Any other value hides it.
	/// </summary>
	public string m_ItemGrowthOrEnchant;
	public string m_ItemAbility;

	void OnClick()
	{
		// This checks only that MyShopManager exists. Its CMyShopManager component and the child
		// objects are then used without any checks.
		if(GameObject.Find("MyShopManager"))
		{
			GameObject detailInfo = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>().m_ItemDetailSingleItem;
			GameObject statInfo = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>().m_SingleItemGrid.transform.FindChild("STAT").gameObject;
			GameObject textInfo =  GameObject.Find("MyShopManager").GetComponent<CMyShopManager>().m_SingleItemGrid.transform.FindChild("TEXT").gameObject;
		
			
            detailInfo.SetActive(true);
			
			// Information For Item Parts.
			detailInfo.transform.FindChild("Myinfo_itemblock_supply").FindChild("LabelItemName").gameObject.GetComponent<UILabel>().text = m_ItemName;
			detailInfo.transform.FindChild("Myinfo_itemblock_supply").FindChild("LabelNowLv").gameObject.GetComponent<UILabel>().text = m_ItemReqLev;
			detailInfo.transform.FindChild("Panelrare").FindChild("Label_rare").gameObject.GetComponent<UILabel>().text = GetGradeName(m_ItemGrade);
            
      
      // The button's ClickItemGrowInfoBtn gets this item's ID, name and grade, so its own click
      // requests growth info for this item.
      if(m_ItemGrowthOrEnchant == "G")
      {	
      	Debug.Log("m_ItemName = " + m_ItemName);
      	detailInfo.transform.FindChild("Button_maxupgrade").gameObject.SetActive(true);
				detailInfo.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>().m_ItemID = m_ItemID;
				detailInfo.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>().m_ItemKorName = m_ItemName;
				detailInfo.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>().m_ItemGrade = m_ItemGrade;
      
      } 
      else
      {
        	detailInfo.transform.FindChild("Button_maxupgrade").gameObject.SetActive(false);
      }
			
      // Durable
      if(m_ItemParts == "1" || m_ItemParts == "2" || m_ItemParts == "3")
      {
        detailInfo.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(false);
        detailInfo.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(false);
        detailInfo.transform.FindChild("PanelDur").FindChild("DurSlash").gameObject.GetComponent<UILabel>().text = m_ItemQty;
      }
      else
      {
        detailInfo.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(true);
        detailInfo.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(true);
        detailInfo.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.GetComponent<UILabel>().text = m_ItemDur;
        detailInfo.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.GetComponent<UILabel>().text = m_ItemDur;
        detailInfo.transform.FindChild("PanelDur").FindChild("DurSlash").gameObject.GetComponent<UILabel>().text = "/";
      }

      // SetIcon hides every part icon again, so an icon from an earlier click does not stay on.
      ActiveItemIcon(detailInfo.transform.FindChild("Myinfo_itemblock_supply").gameObject, m_ItemParts);
      GlobalFunc.SetIcon(detailInfo.transform.FindChild("Myinfo_itemblock_supply").gameObject, m_ItemID, "0");

			
			Debug.Log("m_ItemID = " + m_ItemID);
			Debug.Log("m_ItemName = " + m_ItemName);
			Debug.Log("m_ItemGrade = " + m_ItemGrade);
			// These shared values are saved before the request, so they already hold this item
			// when the reply comes in.
			SharedObject2.GetInstance().g_ShopItemID = m_ItemID;
	        SharedObject2.GetInstance().g_ShopItemName = m_ItemName;
	        SharedObject2.GetInstance().g_ShopItemGrade = m_ItemGrade;
			
			
			PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			// Passes true here, while ClickPackageItemDetailInfo sends the same request with
			// false.
			ps.SendShopItemDetailInfo(m_ItemID, true);
			
			
		}
	}
	
	
	/// <summary>
	/// Returns the localized grade name from the shared table for grades "0", "2" and "3". Any
	/// other grade returns an empty string. A key missing from the table makes ToString fail on
	/// null.
	/// </summary>
	public string GetGradeName(string grade)
	{
		Hashtable KoreaHashTable = CConvertKorean.KoreaHashTable;	
		
		string gradeName = string.Empty;
		switch(grade)
		{
			case "0":
				return KoreaHashTable["45"].ToString();
			case "2":
				return KoreaHashTable["46"].ToString();
			case "3":
				return KoreaHashTable["47"].ToString();
		}
		
		return gradeName;
		
	}
	
	
	/// <summary>
	/// Turns on the one icon child that matches the part code, from "0" rod to "8" accessory. It
	/// turns nothing off, and an unknown code changes nothing.
	/// </summary>
	private void ActiveItemIcon(GameObject obj, string parts)
	{
      switch(parts)
      {
         case "0":
           obj.transform.FindChild("ItemRod").gameObject.SetActive(true);
         break;
            
         case "1":
           obj.transform.FindChild("ItemFishinggut").gameObject.SetActive(true);
         break;
            
         case "2":
           obj.transform.FindChild("ItemBait").gameObject.SetActive(true);
         break;
            
         case "3":
           obj.transform.FindChild("ItemGbait").gameObject.SetActive(true);
         break;
            
         case "4":
           obj.transform.FindChild("ItemFloat").gameObject.SetActive(true);
         break;
            
         case "5":
           obj.transform.FindChild("ItemHair").gameObject.SetActive(true);
         break;
            
         case "6":
           obj.transform.FindChild("ItemUpper").gameObject.SetActive(true);
         break;
            
         case "7":
           obj.transform.FindChild("ItemPants").gameObject.SetActive(true);
         break;
            
         case "8":
           obj.transform.FindChild("ItemAccessory").gameObject.SetActive(true);
         break;
            
      }

	}

}
