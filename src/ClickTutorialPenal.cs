/*
 * Handles a click on one of the tutorial replay panels. If the reward count has reached the
 * maximum it only shows a rewards-received popup; otherwise it opens Panel_TutorialYN, fills its
 * name and remaining-reward labels, and, by this object's name, stores the tutorial index on the
 * Ok button's ClickTutorialRe and in the shared object. That Ok button later reads m_TutorialIndex
 * to start the replay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ClickTutorialPenal : MonoBehaviour
{
    /// <summary>
    /// Both counts are kept as strings and parsed with Convert.ToInt32 on each click; non-numeric
    /// text throws a FormatException.
    /// </summary>
    public string m_RewardCnt;
    public string m_MaxCnt;
    private static Dictionary<string, int> kb;

    void OnClick()
    {
        string tutorialComment = string.Empty;
        string remainingCountNum = string.Empty;
        Hashtable _table = CConvertKorean.KoreaHashTable;

        // Example: reward 3 and max 3 shows the popup and returns before any tutorial state or the
        // confirmation panel is touched.
        if (Convert.ToInt32(m_RewardCnt) >= Convert.ToInt32(m_MaxCnt))
        {
            // 보상 다받았다는 팝업
            GameObject popup = GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject;
            GameObject popupText = popup.transform.FindChild("Anchor/popup_a-1/text").gameObject;
            popupText.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["181"].ToString();

            popup.SetActive(true);
            return;
        }

        GameObject _child = GameObject.Find("UI").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_TutorialYN").gameObject;
        // Cleared before the confirmation panel is activated; each handled case below also resets
        // current_region to 0.
        SharedObject2.GetInstance().g_TutorialFloat = false;
        _child.SetActive(true);
        // Only the names Panel_1, Panel_2 and Panel_3 set the comment, the remaining count and the
        // index.
        switch (this.name)
        {
            case "Panel_1":
                tutorialComment = _table["62"].ToString();
                remainingCountNum = (Convert.ToInt32(m_MaxCnt) - Convert.ToInt32(m_RewardCnt)).ToString();
                _child.transform.FindChild("Btn_Ok").gameObject.GetComponent<ClickTutorialRe>().m_TutorialIndex = "1";
                SharedObject2.GetInstance().g_CurTutorialIndex = "1";
                // Only the first tutorial sets m_TutorialHp, while only Panel_2 sets
                // g_TuturialStopFlage.
                SharedObject2.GetInstance().m_TutorialHp = true;
                SharedObject2.GetInstance().g_TutorialReRe = true;
                SharedObject2.GetInstance().current_region = 0;
                break;
            case "Panel_2":
                tutorialComment = _table["63"].ToString();
                remainingCountNum = (Convert.ToInt32(m_MaxCnt) - Convert.ToInt32(m_RewardCnt)).ToString();
                _child.transform.FindChild("Btn_Ok").gameObject.GetComponent<ClickTutorialRe>().m_TutorialIndex = "2";
                SharedObject2.GetInstance().g_CurTutorialIndex = "2";
                SharedObject2.GetInstance().g_TutorialReRe = true;
                SharedObject2.GetInstance().g_TuturialStopFlage = true;
                SharedObject2.GetInstance().current_region = 0;
                break;
            case "Panel_3":
                tutorialComment = _table["64"].ToString();
                remainingCountNum = (Convert.ToInt32(m_MaxCnt) - Convert.ToInt32(m_RewardCnt)).ToString();
                _child.transform.FindChild("Btn_Ok").gameObject.GetComponent<ClickTutorialRe>().m_TutorialIndex = "3";
                SharedObject2.GetInstance().g_CurTutorialIndex = "3";
                SharedObject2.GetInstance().g_TutorialReRe = true;
                SharedObject2.GetInstance().current_region = 0;
                break;
        }
        // Remaining is max minus received; e.g. max 5 and received 2 shows "3" and clears
        // g_TutorialNoReward, while a result at or below 0 shows "0" and sets it.
        if (Convert.ToInt32(remainingCountNum) <= 0)
        {
            _child.transform.FindChild("Label_Name").gameObject.GetComponent<UILabel>().text = tutorialComment;
            _child.transform.FindChild("Label_Num").gameObject.GetComponent<UILabel>().text = "0";
            SharedObject2.GetInstance().g_TutorialNoReward = true;
        }
        else
        {
            _child.transform.FindChild("Label_Name").gameObject.GetComponent<UILabel>().text = tutorialComment;
            _child.transform.FindChild("Label_Num").gameObject.GetComponent<UILabel>().text = remainingCountNum;
            SharedObject2.GetInstance().g_TutorialNoReward = false;
        }

        // Puts the tip portrait back to Sprite_Chunhyang, undoing the switch to Sprite_Laban that
        // ClickTutorialRe makes for index 7.
        GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera/Anchor/TutorialTip/Panel_char/Sprite_Chunhyang").gameObject.SetActive(true);
        GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera/Anchor/TutorialTip/Panel_char/Sprite_Laban").gameObject.SetActive(false);
    }
}
