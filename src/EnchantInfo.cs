/*
 * Holds the inspector references of an enchant popup and fills the shared progress and
 * stat-comparison popups from SharedObject2 state. SetSkillEnchantPopup and SetEnchantPopup
 * prepare popup_Enchant_Progress for a skill or an item: they hide each item icon child and show
 * one. SetItemState first hides every row in the before and after stat grids, then shows one row
 * per positive stat from m_CurStateList and m_NextStateList, packed into consecutive numbered
 * slots. EnchantGo reads EnchantBar from this component to drive the progress slider.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EnchantInfo : MonoBehaviour
{
    public GameObject ItemIcon;
    public GameObject ItemIconNext;

    public GameObject BeforeLv;
    public GameObject AfterLv;

    public GameObject GoldImg;
    public GameObject GoldNum;

    public GameObject CashImg;
    public GameObject CashNum;

    /// <summary>
    /// Slider object whose UISlider value EnchantGo sets each frame during a run and resets to 0
    /// when the result is shown.
    /// </summary>
    public GameObject EnchantBar;

    /// <summary>
    /// Stat values stored as numeric strings, one per stat position. In SetItemState, position i
    /// selects lookup key 122 + i, and the next list is read with the same positions as this one.
    /// </summary>
    public List<string> m_CurStateList = new List<string>();
    public List<string> m_NextStateList = new List<string>();

    /// <summary>
    /// 3.1.4 수정사항 - 강화 게이지 창 2단계 퀘스트 스킬강화 팝업창 리뉴얼 16-01-29
    /// 스킬 강화 팝업 처리
    /// </summary>
    public void SetSkillEnchantPopup()
    {
        string tempLevText = AfterLv.GetComponent<UILabel>().text;
        GameObject tmpPopup = GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera/Anchor/Panel/MyInfoPopup/popup_Enchant_Progress").gameObject;
        // The stage label is "+" followed by the next level and the skill name. For example, a
        // next level of 3 shows "+3 " and then the name.
        tmpPopup.transform.FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = "+" + SkillEnchantPrice.m_NextEnchantLev + " " + SharedObject2.GetInstance().g_EnchantSkillKorName;
        tmpPopup.transform.FindChild("text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["134"].ToString();

        GameObject itemPanel = tmpPopup.transform.FindChild("Panel_Item").gameObject;
        itemPanel.transform.Find("ItemRod").gameObject.SetActive(false);
        itemPanel.transform.Find("ItemFloat").gameObject.SetActive(false);
        itemPanel.transform.Find("ItemHair").gameObject.SetActive(false);
        itemPanel.transform.Find("ItemUpper").gameObject.SetActive(false);
        itemPanel.transform.Find("ItemPants").gameObject.SetActive(false);
        itemPanel.transform.Find("ItemAccesory").gameObject.SetActive(false);
        // Each icon child is hidden first, so only ItemSkill is shown whatever an earlier item
        // popup left active.
        itemPanel.transform.Find("ItemSkill").gameObject.SetActive(false);
        GameObject tempItem = null;
        tempItem = itemPanel.transform.Find("ItemSkill").gameObject;

        tempItem.SetActive(true);
        tempItem.GetComponent<UISprite>().spriteName = SharedObject2.GetInstance().g_EnchantSkillIcon;
    }

    /// <summary>
    /// 3.1.4 수정사항 아이템 강화 팝업창 리뉴얼 16-01-29
    /// 아이템 강화 팝업 처리
    /// </summary>
    public void SetEnchantPopup()
    {
        string tempLevText = AfterLv.GetComponent<UILabel>().text;
        GameObject tmpPopup = GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera/Anchor/Panel/MyInfoPopup/popup_Enchant_Progress").gameObject;
        // The level prefix is copied from the AfterLv label, so that label must already hold the
        // after-enchant level when this method is called.
        tmpPopup.transform.FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = tempLevText + " " + SharedObject2.GetInstance().m_SelectMyItemName;

        tmpPopup.transform.FindChild("text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["133"].ToString();

        GameObject itemPanel = tmpPopup.transform.FindChild("Panel_Item").gameObject;
        itemPanel.transform.Find("ItemRod").gameObject.SetActive(false);
        itemPanel.transform.Find("ItemFloat").gameObject.SetActive(false);
        itemPanel.transform.Find("ItemHair").gameObject.SetActive(false);
        itemPanel.transform.Find("ItemUpper").gameObject.SetActive(false);
        itemPanel.transform.Find("ItemPants").gameObject.SetActive(false);
        itemPanel.transform.Find("ItemAccesory").gameObject.SetActive(false);
        itemPanel.transform.Find("ItemSkill").gameObject.SetActive(false);
        GameObject tempItem = null;
        cMyRoomPanel tmpPanel = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
        // The frame sprite comes from the selected item's grade. The icon child is chosen by the
        // category selected in cMyRoomPanel, and "9", "10" and "11" share ItemSkill.
        itemPanel.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_SlecetMyItemGrade);
        switch (tmpPanel.mSelectedCategory)
        {
            case "0":
                tempItem = itemPanel.transform.Find("ItemRod").gameObject;
                break;

            case "4":
                tempItem = itemPanel.transform.Find("ItemFloat").gameObject;
                break;

            case "5":
                tempItem = itemPanel.transform.Find("ItemHair").gameObject;
                break;

            case "6":
                tempItem = itemPanel.transform.Find("ItemUpper").gameObject;
                break;

            case "7":
                tempItem = itemPanel.transform.Find("ItemPants").gameObject;
                break;

            case "8":
                tempItem = itemPanel.transform.Find("ItemAccesory").gameObject;
                break;
            case "9":
                tempItem = itemPanel.transform.Find("ItemSkill").gameObject;
                break;
            case "10":
                tempItem = itemPanel.transform.Find("ItemSkill").gameObject;
                break;
            case "11":
                tempItem = itemPanel.transform.Find("ItemSkill").gameObject;
                break;
        }

        tempItem.SetActive(true);
        tempItem.GetComponent<UISprite>().spriteName = SharedObject2.GetInstance().SelectMyItemIcon;
    }

    /// <summary>
    /// 강화 전후 정보 출력
    /// </summary>
    public void SetItemState()
    {
        // Clears every row of both grids first. Each call shows only as many rows as there are
        // positive stats, so rows shown for an earlier item would otherwise stay visible.
        InitItemState();
        GameObject tempOp = GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").transform.FindChild("MyInfoPopup").gameObject;
        GameObject itemName = tempOp.transform.FindChild("popup_Enchant_Item").transform.FindChild("text_Item_name").gameObject;
        GameObject itemNameAfter = tempOp.transform.FindChild("popup_Enchant_Item").transform.FindChild("text_Item_nameAfter").gameObject;
        itemName.GetComponent<UILabel>().text = SharedObject2.GetInstance().m_SelectMyItemName;
        itemNameAfter.GetComponent<UILabel>().text = SharedObject2.GetInstance().m_SelectMyItemName;

        GameObject tempStateBefore = tempOp.transform.FindChild("popup_Enchant_Item/Panel_Stat_Before/Grid").gameObject;
        GameObject tempStateNext = tempOp.transform.FindChild("popup_Enchant_Item/Panel_Stat_Next/Grid").gameObject;

        // The coupon count is shown as text taken directly from g_CurMyEnchantCuponCnt.
        tempOp.transform.FindChild("popup_Enchant_Item").transform.FindChild("Panel_Mycoupon").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().g_CurMyEnchantCuponCnt;

        int curIndex = 0;
        // Key counter for KoreaHashTable. It is incremented before any skip, so position i always
        // uses key 122 + i, while curIndex counts only the rows that are shown.
        int popupStartIndex = 121;

        for (int i = 0; i < m_CurStateList.Count; i++)
        {
            popupStartIndex += 1;

            float tempValueFlo = Convert.ToSingle(m_CurStateList[i]);
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even number.
            // So 0.4 and 0.5 both become 0 and that stat is skipped, while 1.5 becomes 2 and is
            // shown.
            int tempValueInt = Convert.ToInt32(tempValueFlo);
            Debug.Log("tempValueInt" + tempValueInt);
            if (tempValueInt <= 0) continue;
            Debug.Log("Before_Stat_" + (curIndex + 1));

            // Worked example: values ["0", "15", "0", "8"] fill slot 1 with key 123 and 15, and
            // slot 2 with key 125 and 8. Slots 3 and up stay hidden.
            tempStateBefore.transform.FindChild("Before_Stat_" + (curIndex + 1)).gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable[popupStartIndex.ToString()].ToString();
            tempStateBefore.transform.FindChild("Before_value_" + (curIndex + 1)).gameObject.GetComponent<UILabel>().text = m_CurStateList[i];
            tempStateBefore.transform.FindChild("Before_Stat_" + (curIndex + 1)).gameObject.SetActive(true);
            tempStateBefore.transform.FindChild("Before_value_" + (curIndex + 1)).gameObject.SetActive(true);

            curIndex++;

        }
        curIndex = 0;
        popupStartIndex = 121;
        for (int i = 0; i < m_NextStateList.Count; i++)
        {
            popupStartIndex += 1;
            float tempValueFlo = Convert.ToSingle(m_NextStateList[i]);
            int tempValueInt = Convert.ToInt32(tempValueFlo);
            Debug.Log("tempValueInt" + tempValueInt);
            // A row is dropped when the next value is not positive, whatever the current value is,
            // so the before and after grids can show different numbers of rows.
            if (tempValueInt <= 0) continue;
            // Reads the current list at the same position, so m_CurStateList needs an entry for
            // every position shown in the after grid.
            float curValueFlo = Convert.ToSingle(m_CurStateList[i]);
            Debug.Log("Before_Stat_" + (curIndex + 1));

            tempStateNext.transform.FindChild("After_Stat_" + (curIndex + 1)).gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable[popupStartIndex.ToString()].ToString();
            tempStateNext.transform.FindChild("After_value_" + (curIndex + 1)).gameObject.GetComponent<UILabel>().text = m_NextStateList[i];
            float TotalRateNum = tempValueFlo - curValueFlo;
            // The increase is shown relative to the current value, for example 40 rising to 50
            // shows "( +25% )". A current value of 0 has no relative increase, so the percentage
            // row stays hidden.
            if (curValueFlo != 0)
            {
                float TotalRatePer = (TotalRateNum / curValueFlo) * 100;
                // The percentage is rounded by Convert.ToInt32, so 30 rising to 35 (16.67%)
                // displays as "( +17% )".
                tempStateNext.transform.FindChild("After_IncPer_" + (curIndex + 1)).gameObject.GetComponent<UILabel>().text = "( +" + Convert.ToInt32(TotalRatePer).ToString() + "% )";
            }
            tempStateNext.transform.FindChild("After_Stat_" + (curIndex + 1)).gameObject.SetActive(true);
            tempStateNext.transform.FindChild("After_value_" + (curIndex + 1)).gameObject.SetActive(true);
            tempStateNext.transform.FindChild("After_IncPer_" + (curIndex + 1)).gameObject.SetActive(curValueFlo != 0);
            curIndex++;
        }
    }

    /// <summary>
    /// Hides every direct child of the before and after grids. SetItemState relies on this to start
    /// from an empty grid.
    /// </summary>
    private void InitItemState()
    {

        GameObject tempOp = GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").transform.FindChild("MyInfoPopup").gameObject;

        GameObject tempStateBefore = tempOp.transform.FindChild("popup_Enchant_Item").transform.FindChild("Panel_Stat_Before/Grid").gameObject;
        GameObject tempStateNext = tempOp.transform.FindChild("popup_Enchant_Item").transform.FindChild("Panel_Stat_Next/Grid").gameObject;
        for (int i = 0; i < tempStateBefore.transform.childCount; i++)
        {
            tempStateBefore.transform.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < tempStateNext.transform.childCount; i++)
        {
            tempStateNext.transform.GetChild(i).gameObject.SetActive(false);
        }
    }
}
