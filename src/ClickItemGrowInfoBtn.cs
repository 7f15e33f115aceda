/*
 * Stores an item's ID, name and grade on the shared object, then requests that item's growth info.
 * SetMaxGrowInfo later reads those shared values back to fill the max-upgrade detail popup with
 * the given max stats. ClickPackageItem sets the three public fields before this button is shown.
 */
using UnityEngine;

public class ClickItemGrowInfoBtn : MonoBehaviour {

	public string m_ItemID;
	public string m_ItemKorName;
	public string m_ItemGrade;

	void OnClick()
	{
		PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		Debug.Log("m_ItemID = " + m_ItemID);
		Debug.Log("m_ItemKorName = " + m_ItemKorName);
		Debug.Log("m_itemGrade = " + m_ItemGrade);
		
		// SetMaxGrowInfo reads these shared fields instead of this instance's fields, so a later
		// click on another item overwrites what it will display.
		SharedObject2.GetInstance().g_ShopDetailItemID = m_ItemID;
        SharedObject2.GetInstance().g_ShopDetailItemKName = m_ItemKorName;
        SharedObject2.GetInstance().g_ShopDetailItemGrade = m_ItemGrade;
		ps.SendProdItemGrowthInfo(m_ItemID);
	}
	
		
   /// <summary>
   /// Shows the upgrade detail popup and sets its name, frame, grade icon and max-growth label. It
   /// then loads maxInfo's stats into the shared Operand and redraws the STAT and TEXT grid objects
   /// from it. Only maxInfo is read.
   /// </summary>
   public void SetMaxGrowInfo(GrowItemData baseInfo, GrowItemData maxInfo)
   {
   	
   	GameObject detailPop = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>().m_ShowUpgradeDetailPopup;
   	
		detailPop.SetActive(true);
		Debug.Log("SharedObject2.GetInstance().g_ShopDetailItemKName = " + SharedObject2.GetInstance().g_ShopDetailItemKName);
		Debug.Log("SharedObject2.GetInstance().g_ShopDetailItemID = " + SharedObject2.GetInstance().g_ShopDetailItemID);
		Debug.Log("SharedObject2.GetInstance().g_ShopDetailItemGrade = " + SharedObject2.GetInstance().g_ShopDetailItemGrade);
		
		detailPop.transform.FindChild("Label_ItemName").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().g_ShopDetailItemKName;
		detailPop.transform.FindChild("Sprite (itembox_rare)").gameObject.GetComponent<UISprite>().spriteName = GetGradeIcon(SharedObject2.GetInstance().g_ShopDetailItemGrade);
		
		detailPop.transform.FindChild("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeDetailIconByGrade(SharedObject2.GetInstance().g_ShopDetailItemGrade);
		detailPop.transform.FindChild("Label_num").gameObject.GetComponent<UILabel>().text = maxInfo.m_MaxGrowth;
		
		CCharacterStatusInfo.Operand.Atk 				  = maxInfo.m_Attack;
        CCharacterStatusInfo.Operand.m_ReelSpeed 		  = maxInfo.m_ReelSpeed;
        CCharacterStatusInfo.Operand.m_TensionRecovery 	  = maxInfo.m_TensionRecovery;
        CCharacterStatusInfo.Operand.m_FishTime 		  = maxInfo.m_TimeEnhance;
        CCharacterStatusInfo.Operand.Cri_Per 			  = maxInfo.m_Critical;
        CCharacterStatusInfo.Operand.Gold_Per 			  = maxInfo.m_GoldInc;
        CCharacterStatusInfo.Operand.Exp_Per 			  = maxInfo.m_ExpInc;
        // The description is cleared so that text from an earlier item does not show with these
        // stats.
        CCharacterStatusInfo.Operand.m_ItemDesc 		  = string.Empty;
        CCharacterStatusInfo.Operand.m_Ability 			  = maxInfo.m_Ability;
      
        
        GlobalFunc.SetIcon(detailPop, SharedObject2.GetInstance().g_ShopDetailItemID, "0");
        
        GameObject statObj = detailPop.transform.FindChild("Window Root1").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("STAT").gameObject;
        GameObject textObj = detailPop.transform.FindChild("Window Root1").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("TEXT").gameObject;
		
		// Init runs before Show on the same objects, so the grid is reset before the new Operand
		// values are drawn.
		CCharacterStatusInfo.InitDetailInfo(ref statObj, ref textObj);
		CCharacterStatusInfo.ShowDetailInfo(ref statObj, ref textObj);
	
   }
	
	
	/// <summary>
	/// Maps a grade to a frame sprite: "0" gives normal, "2" rare and "3" unique. Any other grade,
	/// "1" included, falls back to normal.
	/// </summary>
	private string GetGradeIcon(string grade)
	{
		string gradeIcon = string.Empty;
		switch(grade)
		{
			case "0":
				gradeIcon = "itembox_normal";
			break;
			case "2":
				gradeIcon = "itembox_rare";
			break;
			case "3":
				gradeIcon = "itembox_unique";
			break;
			default:
				gradeIcon = "itembox_normal";
			break;
		}
		
		return gradeIcon;
	}
	
}
