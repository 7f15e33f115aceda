/*
 * Fills the shared item detail popup for a selected costume item. ShowDetail finds the item's list
 * position through the costume hashtable and reads the item's stats from the static
 * CMyItemDetailInfo fields, which must already hold that item's details. It takes label text from
 * CConvertKorean.KoreaHashTable by numeric key and switches buttons, labels and sprites on or off.
 * It stores the item's icon and name on SharedObject2 and ends by passing the popup to
 * CMyItemDetailInfo.StatusDiaplay. InitItemPenalIcon first hides every category sprite so that
 * only the one picked for the selected category shows.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;


public class CCosDetailInfo : MonoBehaviour
{

    /// <summary>
    /// Every element is reached by child name, so if a child in the popup hierarchy is renamed,
    /// FindChild returns null and the following member access throws.
    /// </summary>
    public void ShowDetail()
    {
        Debug.Log("cosselect temp name : " + cosSelectInfo.mPanelTempName);

        List<TotalInfo> tempclothTotalArray = SharedObject2.GetInstance().costumeListEx;
        Hashtable tempclothhashtable = SharedObject2.GetInstance().HashCostumeEx;
        Hashtable KoreaHash = CConvertKorean.KoreaHashTable;
        // The hashtable maps the selected item ID to an index in costumeListEx. A missing ID gives
        // null, which Convert.ToInt32 turns into 0, so the first list entry is used.
        int itemarrayindex = Convert.ToInt32(tempclothhashtable[SharedObject2.GetInstance().m_SelectMyITemID]);

        // Requires a MyInfoManager object in the scene; otherwise GameObject.Find returns null and
        // the GetComponent call throws.
        cMyRoomPanel CMyRoomPanelTemp = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();


        CMyRoomPanelTemp.oPanelPopup1.SetActive(true);
        CMyRoomPanelTemp.ListSetDeactive();
        GameObject PanelPopup1 = CMyRoomPanelTemp.oPanelPopup1;

        GameObject PackageBlockObj = PanelPopup1.transform.FindChild("Myinfo_itemblock_equip").gameObject;

        // Resets the category sprites before the category switch below enables one of them.
        InitItemPenalIcon(PackageBlockObj);

        // When bEquipNoEquip is true the wear button is shown with text key 35; otherwise the
        // button is hidden but its label is still set to key 36.
        if (CMyRoomPanelTemp.bEquipNoEquip)
        {
            PanelPopup1.transform.FindChild("Button_wear").gameObject.SetActive(true);
            PanelPopup1.transform.FindChild("Button_wear").FindChild("Label").GetComponent<UILabel>().text = KoreaHash["35"].ToString();
        }
        else
        {
            PanelPopup1.transform.FindChild("Button_wear").gameObject.SetActive(false);
            PanelPopup1.transform.FindChild("Button_wear").FindChild("Label").GetComponent<UILabel>().text = KoreaHash["36"].ToString();
        }


        PackageBlockObj.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = CMyRoomPanelTemp.GradeName(CMyItemDetailInfo.mGrade);
        PackageBlockObj.transform.FindChild("LabelLV").GetComponent<UILabel>().text = CMyItemDetailInfo.mRequireLV;
        // The sell price must parse as an integer. A positive price shows the sell button and
        // formatted price only when bEquipNoEquip is true, and an empty label otherwise. A zero or
        // negative price hides the button and leaves a single space in the label.
        int templen = Convert.ToInt32(CMyItemDetailInfo.mSellCost);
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

        // Enchant level "0" hides the enchant label; any other value, for example "3", shows "+3".
        if (CMyItemDetailInfo.mEnchantLV != "0")
        {
            PackageBlockObj.transform.FindChild("Enchant").gameObject.SetActive(true);
            PackageBlockObj.transform.FindChild("Enchant").gameObject.GetComponent<UILabel>().text = "+" + CMyItemDetailInfo.mEnchantLV;
        }
        else
        {
            PackageBlockObj.transform.FindChild("Enchant").gameObject.SetActive(false);
        }

        UILabel tempUILabel = PackageBlockObj.transform.FindChild("LabelDesc").GetComponent<UILabel>();




        TotalInfo tempInfo = tempclothTotalArray[itemarrayindex];

        tempUILabel.text = tempInfo.KName;


        PanelPopup1.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(true);
        PanelPopup1.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(true);

        PanelPopup1.transform.FindChild("PanelDur").FindChild("durname").gameObject.GetComponent<UILabel>().text = KoreaHash["88"].ToString();

        // Durability of 3 or less shows the repair icon; an empty mDur has no durability, so the
        // icon stays hidden.
        if (CMyItemDetailInfo.mDur != string.Empty && Convert.ToInt32(CMyItemDetailInfo.mDur) <= 3)
        {
            PanelPopup1.transform.FindChild("Myinfo_itemblock_equip").FindChild("Icon_repair").gameObject.SetActive(true);
        }
        else
        {
            PanelPopup1.transform.FindChild("Myinfo_itemblock_equip").FindChild("Icon_repair").gameObject.SetActive(false);
        }
        PanelPopup1.transform.FindChild("PanelDur").FindChild("NowDur").GetComponent<UILabel>().text = CMyItemDetailInfo.mDur;
        PanelPopup1.transform.FindChild("PanelDur").FindChild("MaxDur").GetComponent<UILabel>().text = CMyItemDetailInfo.mMaxDur;
        PanelPopup1.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = "/";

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
       

        
        // Growth items ("G") show the growth button with a progress bar; any other value shows the
        // enhance button with its gold and coupon costs.
        if (CMyItemDetailInfo.m_GrowOrEncht == "G")
        {
            PanelPopup1.transform.FindChild("Button_upcloth").gameObject.SetActive(true);
            PanelPopup1.transform.FindChild("Button_up").gameObject.SetActive(false);
            PanelPopup1.transform.FindChild("Button_upcloth").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = CMyItemDetailInfo.m_Growth;
            // Growth values are compared as strings, so equal text counts as maxed and the bar is
            // forced to full with the label "100".
            if (CMyItemDetailInfo.m_Growth == CMyItemDetailInfo.m_MaxGrowth)
            {
                PanelPopup1.transform.FindChild("Button_upcloth").FindChild("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue = 1;
                PanelPopup1.transform.FindChild("Button_upcloth").FindChild("Progress Bar").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = "100";
            }
            else
            {
                // Experience is parsed as integers and divided as floats; for example, 37 of 80
                // gives 0.4625.
                int Cur = Convert.ToInt32(CMyItemDetailInfo.m_CurExp);
                int Max = Convert.ToInt32(CMyItemDetailInfo.m_CurMaxExp);
                float CurF = Convert.ToSingle(Cur);
                float MaxF = Convert.ToSingle(Max);
                PanelPopup1.transform.FindChild("Button_upcloth").FindChild("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue = CurF / MaxF;
                // The percentage is read back from the slider rather than taken from the division,
                // then scaled and rounded by Convert.ToInt32, so 0.4625 becomes 46.
                float tempFValue = PanelPopup1.transform.FindChild("Button_upcloth").FindChild("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue;
                UILabel tempUILbl = PanelPopup1.transform.FindChild("Button_upcloth").FindChild("Progress Bar").FindChild("Label_num").gameObject.GetComponent<UILabel>();
                int tempIntValue = Convert.ToInt32(tempFValue * 100);
                tempUILbl.text = tempIntValue.ToString();
            }

        }
        else
        {
            PanelPopup1.transform.FindChild("Button_upcloth").gameObject.SetActive(false);
            PanelPopup1.transform.FindChild("Button_up").gameObject.SetActive(true);
            PanelPopup1.transform.FindChild("Button_up").FindChild("Label_gold").gameObject.GetComponent<UILabel>().text = CMyItemDetailInfo.mEnchantCost;
            PanelPopup1.transform.FindChild("Button_up").FindChild("Label_coupon").gameObject.GetComponent<UILabel>().text = CMyItemDetailInfo.mEnchantCostCoupon;
        }


        // The repair button is shown for every costume, whatever its durability.
        PanelPopup1.transform.FindChild("ButtonRepair").gameObject.SetActive(true);

        // Records the selected item's icon and name on the shared singleton for use outside this
        // popup.
        SharedObject2.GetInstance().SelectMyItemIcon = tempclothTotalArray[itemarrayindex].ItemIcon;
        SharedObject2.GetInstance().m_SelectMyItemName = tempclothTotalArray[itemarrayindex].KName;



        // Categories "5" to "8" show the hair, upper, pants or accessory sprite with the item's
        // icon. Any other category leaves every category sprite hidden after InitItemPenalIcon.
        switch (CMyRoomPanelTemp.mSelectedCategory)
        {
            case "5":
                PackageBlockObj.transform.FindChild("SpriteHair").gameObject.SetActive(true);
                PackageBlockObj.transform.FindChild("SpriteHair").GetComponent<UISprite>().spriteName = tempclothTotalArray[itemarrayindex].ItemIcon;
                break;
            case "6":
                PackageBlockObj.transform.FindChild("SpriteUpper").gameObject.SetActive(true);
                PackageBlockObj.transform.FindChild("SpriteUpper").GetComponent<UISprite>().spriteName = tempclothTotalArray[itemarrayindex].ItemIcon;
                break;
            case "7":
                PackageBlockObj.transform.FindChild("SpritePants").gameObject.SetActive(true);
                PackageBlockObj.transform.FindChild("SpritePants").GetComponent<UISprite>().spriteName = tempclothTotalArray[itemarrayindex].ItemIcon;
                break;
            case "8":
                PackageBlockObj.transform.FindChild("SpriteAcc").gameObject.SetActive(true);
                PackageBlockObj.transform.FindChild("SpriteAcc").GetComponent<UISprite>().spriteName = tempclothTotalArray[itemarrayindex].ItemIcon;
                break;
        }



        // As the final step, hands the filled popup to CMyItemDetailInfo.StatusDiaplay by
        // reference.
        CMyItemDetailInfo.StatusDiaplay(ref CMyRoomPanelTemp.oPanelPopup1);
    }
    

    /// <summary>
    /// Hides all ten category sprites under the given item block. ShowDetail calls it before
    /// enabling the sprite for the selected category, so a sprite left on from a previously shown
    /// item does not stay visible.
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
