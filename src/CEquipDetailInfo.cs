/*
 * Fills the shared item detail popup for a selected equipment item, much like the costume view but
 * with rules of its own. ShowDetail looks the selected ID up in HashEquipEx to find its entry in
 * equipListEx and reads the item's stats from the static CMyItemDetailInfo fields. It takes label
 * text from CConvertKorean.KoreaHashTable and toggles buttons and sprites. It also attaches a
 * WearEquip component to the wear button when missing, hides enhancing at enchant level 9 and
 * shows a bound-item marker. It stores icon, name and grade on SharedObject2 before calling
 * CMyItemDetailInfo.StatusDiaplay.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;


public class CEquipDetailInfo : MonoBehaviour
{

    public void ShowDetail()
    {
		
        List<TotalInfo>			tempEquipTotalArray		= SharedObject2.GetInstance().equipListEx; 
		Hashtable				tempEquiphashtable		= SharedObject2.GetInstance().HashEquipEx;
		Hashtable KoreaHash = CConvertKorean.KoreaHashTable;
        // A selected ID missing from HashEquipEx gives null, which Convert.ToInt32 turns into 0,
        // so the first equipListEx entry is shown.
        int						itemarrayindex			= Convert.ToInt32(tempEquiphashtable[SharedObject2.GetInstance().m_SelectMyITemID]);
		// Requires a MyInfoManager object in the scene; otherwise GameObject.Find returns null and
		// GetComponent throws.
		cMyRoomPanel CMyRoomPanelTemp   = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();

        CMyRoomPanelTemp.oPanelPopup1.SetActive(true);
        CMyRoomPanelTemp.ListSetDeactive();
        GameObject PanelPopup1 = CMyRoomPanelTemp.oPanelPopup1;

        GameObject PackageBlockObj = PanelPopup1.transform.FindChild("Myinfo_itemblock_equip").gameObject;

        InitItemPenalIcon(PackageBlockObj);

        // When bEquipNoEquip is true the wear and sell buttons are shown. The sell button's final
        // state is set again by the sell-price block below.
        if (CMyRoomPanelTemp.bEquipNoEquip)
        {
            PanelPopup1.transform.FindChild("Button_wear").gameObject.SetActive(true);
            PanelPopup1.transform.FindChild("Button_sell").gameObject.SetActive(true);
            WearEquip scrttarget = PanelPopup1.transform.FindChild("Button_wear").GetComponent<WearEquip>();
            // Adds WearEquip only when the button has none, so repeated calls leave a single
            // instance on the button.
            if (scrttarget == null)
            {
                PanelPopup1.transform.FindChild("Button_wear").gameObject.AddComponent<WearEquip>();
            }
            PanelPopup1.transform.FindChild("Button_wear").transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = KoreaHash["35"].ToString();
        }
        else
        {
            // Only category "0" hides the sell button here; for other categories it keeps its
            // earlier state until the sell-price block decides.
            if (CMyRoomPanelTemp.mSelectedCategory == "0")
            {
                PanelPopup1.transform.FindChild("Button_sell").gameObject.SetActive(false);
            }
            PanelPopup1.transform.FindChild("Button_wear").gameObject.SetActive(false);
            PanelPopup1.transform.FindChild("Button_wear").transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = KoreaHash["36"].ToString();
        }

        PackageBlockObj.transform.FindChild("LabelLV").GetComponent<UILabel>().text = CMyItemDetailInfo.mRequireLV;

        // Enchant level "0" hides the enchant label; for example, "5" shows "+5".
        if (CMyItemDetailInfo.mEnchantLV != "0")
        {
            PackageBlockObj.transform.FindChild("Enchant").gameObject.SetActive(true);
            PackageBlockObj.transform.FindChild("Enchant").gameObject.GetComponent<UILabel>().text = "+" + CMyItemDetailInfo.mEnchantLV;
        }
        else
        {
            PackageBlockObj.transform.FindChild("Enchant").gameObject.SetActive(false);
        }

        PanelPopup1.transform.FindChild("ButtonRepair").FindChild("Label_gold").gameObject.GetComponent<UILabel>().text = CMyItemDetailInfo.mRepairCost;

		// Grades "0" to "3" pick text keys 45, 102, 46 and 47. Any other grade leaves the rarity
		// label with whatever text it had before.
		switch (CMyItemDetailInfo.mGrade)
		{
		case "0":
			PanelPopup1.transform.FindChild("Panelrare").FindChild("Label_rare").gameObject.GetComponent<UILabel>().text = KoreaHash["45"].ToString();
            break;
        case "1":
            PanelPopup1.transform.FindChild("Panelrare").FindChild("Label_rare").gameObject.GetComponent<UILabel>().text = KoreaHash["102"].ToString();
            break;
		case "2":
			PanelPopup1.transform.FindChild("Panelrare").FindChild("Label_rare").gameObject.GetComponent<UILabel>().text = KoreaHash["46"].ToString();
			break;
		case "3":
			PanelPopup1.transform.FindChild("Panelrare").FindChild("Label_rare").gameObject.GetComponent<UILabel>().text = KoreaHash["47"].ToString();
			break;
		}

        PanelPopup1.transform.FindChild("Myinfo_itemblock_equip").FindChild("SlicedSprite (bg_itemspace)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(CMyItemDetailInfo.mGrade);
        PanelPopup1.transform.FindChild("Myinfo_itemblock_equip").FindChild("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeDetailIconByGrade(CMyItemDetailInfo.mGrade);
       

        // Commas are stripped and the result is written back to mSellCost, for example "1,200"
        // becomes "1200". This lets Convert.ToInt32 parse it, and LetMoneyTYPE below receives the
        // bare digits.
        CMyItemDetailInfo.mSellCost = CMyItemDetailInfo.mSellCost.Replace(",", string.Empty);
        int templen = Convert.ToInt32(CMyItemDetailInfo.mSellCost);
        // A positive price shows the sell button and formatted price only when bEquipNoEquip is
        // true. A zero or negative price hides the button and leaves one space in the label.
        if (templen > 0)
        {
            if (CMyRoomPanelTemp.bEquipNoEquip)
            {
                PanelPopup1.transform.FindChild("Button_sell").gameObject.SetActive(true);
                PanelPopup1.transform.FindChild("Sell_value").FindChild("Label").GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(CMyItemDetailInfo.mSellCost);
            }
            else
            {
                PanelPopup1.transform.FindChild("Button_sell").gameObject.SetActive(false);
                PanelPopup1.transform.FindChild("Sell_value").FindChild("Label").GetComponent<UILabel>().text = string.Empty;
            }
        }
        else
        {
            PanelPopup1.transform.FindChild("Button_sell").gameObject.SetActive(false);
            PanelPopup1.transform.FindChild("Sell_value").FindChild("Label").GetComponent<UILabel>().text = " ";
        }



        // Growth items ("G") show only the growth button and its count; unlike the costume view,
        // no progress bar is filled here.
        if (CMyItemDetailInfo.m_GrowOrEncht == "G")
        {
            PanelPopup1.transform.FindChild("Button_upcloth").gameObject.SetActive(true);
            PanelPopup1.transform.FindChild("Button_up").gameObject.SetActive(false);
            PanelPopup1.transform.FindChild("Button_upcloth").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = CMyItemDetailInfo.m_Growth;
        }
        else
        {
            PanelPopup1.transform.FindChild("Button_upcloth").gameObject.SetActive(false);

            // At enchant level "9" the enhance button is hidden and its cost labels cleared; at
            // any other level the gold and coupon costs are shown.
            if (CMyItemDetailInfo.mEnchantLV == "9")
            {
                PanelPopup1.transform.FindChild("Button_up").gameObject.SetActive(false);
                PanelPopup1.transform.FindChild("Button_up").FindChild("Label_gold").gameObject.GetComponent<UILabel>().text = string.Empty;
                PanelPopup1.transform.FindChild("Button_up").FindChild("Label_coupon").gameObject.GetComponent<UILabel>().text = string.Empty;
            }
            else
            {
                PanelPopup1.transform.FindChild("Button_up").gameObject.SetActive(true);
                PanelPopup1.transform.FindChild("Button_up").FindChild("Label_gold").gameObject.GetComponent<UILabel>().text = CMyItemDetailInfo.mEnchantCost;
                PanelPopup1.transform.FindChild("Button_up").FindChild("Label_coupon").gameObject.GetComponent<UILabel>().text = CMyItemDetailInfo.mEnchantCostCoupon;
            }

            
        }

        PanelPopup1.transform.FindChild("ButtonRepair").gameObject.SetActive(true);

        PackageBlockObj.transform.FindChild("LabelDesc").GetComponent<UILabel>().text = tempEquipTotalArray[itemarrayindex].KName;

        PanelPopup1.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(true);
        PanelPopup1.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(true);

        // mDur must be an integer string here. Durability of 3 or less shows the repair icon, so 3
        // shows it and 4 hides it.
        int Dur = Convert.ToInt32(CMyItemDetailInfo.mDur);
        if (Dur <= 3)
        {
            PanelPopup1.transform.FindChild("Myinfo_itemblock_equip").FindChild("Icon_repair").gameObject.SetActive(true);
        }
        else
        {
            PanelPopup1.transform.FindChild("Myinfo_itemblock_equip").FindChild("Icon_repair").gameObject.SetActive(false);
        }

        PanelPopup1.transform.FindChild("PanelDur").FindChild("durname").gameObject.GetComponent<UILabel>().text = KoreaHash["88"].ToString();
        PanelPopup1.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = CMyItemDetailInfo.mDur;
        PanelPopup1.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = CMyItemDetailInfo.mMaxDur;
        PanelPopup1.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = "/";

        if (CMyItemDetailInfo.mBind == "1")//바인드 상품
        {
            PanelPopup1.transform.FindChild("Myinfo_itemblock_equip").FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
        }
        else //바인드가 아닌상품
        {
            PanelPopup1.transform.FindChild("Myinfo_itemblock_equip").FindChild("Sprite (txt_mine)").gameObject.SetActive(false);
        }

        // Records the selected item's icon, name and grade on the shared singleton; the costume
        // view stores no grade.
        SharedObject2.GetInstance().SelectMyItemIcon = tempEquipTotalArray[itemarrayindex].ItemIcon;
        SharedObject2.GetInstance().m_SelectMyItemName = tempEquipTotalArray[itemarrayindex].KName;
        SharedObject2.GetInstance().g_SlecetMyItemGrade = CMyItemDetailInfo.mGrade;

       // Category "0" shows the rod sprite and "4" the float sprite with the item's icon. Any
       // other category leaves every category sprite hidden.
       switch (CMyRoomPanelTemp.mSelectedCategory)
        {
		case "0":
            PackageBlockObj.transform.FindChild("SpriteRod").gameObject.SetActive(true);
			PackageBlockObj.transform.FindChild("SpriteRod").GetComponent<UISprite>().spriteName = tempEquipTotalArray[itemarrayindex].ItemIcon;
			break;
		case "4":
            PackageBlockObj.transform.FindChild("SpriteFloat").gameObject.SetActive(true);
			PackageBlockObj.transform.FindChild("SpriteFloat").GetComponent<UISprite>().spriteName = tempEquipTotalArray[itemarrayindex].ItemIcon;
			break;
		}



       // As the last step, hands the filled popup to CMyItemDetailInfo.StatusDiaplay by reference.
       CMyItemDetailInfo.StatusDiaplay(ref CMyRoomPanelTemp.oPanelPopup1);
    }    
    

    /// <summary>
    /// Hides all ten category sprites so that only the one enabled by ShowDetail's category switch
    /// is visible, not one left over from an earlier item.
    /// </summary>
    void InitItemPenalIcon(GameObject obj)
    {
        obj.transform.FindChild("SpriteAcc").gameObject.SetActive(false);
        obj.transform.FindChild("SpriteBait").gameObject.SetActive(false);
        obj.transform.FindChild("SpriteEtc").gameObject.SetActive(false);

        obj.transform.FindChild("SpriteFishinggut").gameObject.SetActive(false);
        obj.transform.FindChild("SpriteFloat").gameObject.SetActive(false);
        obj.transform.FindChild("SpriteGbait").gameObject.SetActive(false);
        obj.transform.FindChild("SpriteHair").gameObject.SetActive(false);
        obj.transform.FindChild("SpritePants").gameObject.SetActive(false);
        obj.transform.FindChild("SpriteRod").gameObject.SetActive(false);
        obj.transform.FindChild("SpriteUpper").gameObject.SetActive(false);
    }
}
