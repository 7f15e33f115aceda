/*
 * Drives the enchant button and the timed enchant run for either a skill or an item, coordinating
 * with other screens through flags on the shared SharedObject2 instance. OnClick sends the start
 * request once and sets m_ItemEnchanting, so further clicks are ignored until the run ends. While
 * m_EnchantStart is true, Update calls Enchant each frame on the EnchantInfo of the active popup,
 * chosen by m_ClickSkillEnchant. Enchant first fills the progress bar over about 2.5 seconds with
 * effect panels shown. On a later frame it shows the success or failure popup, clears the shared
 * flags, resets the bar and asks the server for refreshed data.
 */
using System;
using UnityEngine;

public class EnchantGo : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease
    }

    public Trigger trigger;

    /// <summary>
    /// Phase flag for Enchant. It is false while the bar fills and is set true on the frame the bar
    /// reaches 1, so the following call takes the result branch, which sets it back to false.
    /// </summary>
    bool bEnchant = false;

    /// <summary>
    /// Progress value fed directly into the slider, not a time in seconds. It grows by
    /// deltaTime/2.5 each frame and is reset to 0 together with the slider at the end of every run.
    /// </summary>
    float startTime = 0f;

    /// <summary>
    /// Effect panels of the item and skill enchant popups, cached once in Start. Both are shown
    /// during the fill phase and both are hidden when a result is shown, whichever kind of enchant
    /// is running.
    /// </summary>
    GameObject m_EnchantEffect = null;
    GameObject m_EnchantEffectSkill = null;

    // Use this for initialization
    void Start()
    {
        startTime = 0f;
        bEnchant = false;

        // GameObject.Find returns only active objects, so MyInfoUIPopup must be active when Start
        // runs. The panels are then reached by path with FindChild, which goes through the
        // transform hierarchy and also reaches inactive children.
        m_EnchantEffect = GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera/Anchor/Panel/MyInfoPopup/popup_Enchant_Item/Panel_Effect").gameObject;
        m_EnchantEffectSkill = GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera/Anchor/Panel/MyInfoPopup/popup_Enchant/Panel_Effect").gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing runs until m_EnchantStart is true. The result branch of Enchant clears it, which
        // ends the per-frame calls for that run.
        if (SharedObject2.GetInstance().m_EnchantStart)
        {
            // The popup is found by name every frame, which works only while it is active. The
            // result branch deactivates it only after clearing m_EnchantStart, so no later frame
            // looks it up.
            if (SharedObject2.GetInstance().m_ClickSkillEnchant)
            {
                EnchantInfo eInfo = GameObject.Find("popup_Enchant").GetComponent<EnchantInfo>();
                Enchant(eInfo);
            }
            else
            {
                EnchantInfo eInfo = GameObject.Find("popup_Enchant_Item").GetComponent<EnchantInfo>();
                Enchant(eInfo);
            }
        }
    }


    /// <summary>
    /// Handles a click on the enchant button. m_ItemEnchanting acts as a lock for both item and
    /// skill runs: it is set after the request is sent and cleared only at the end of the result
    /// branch in Enchant, so clicks in between send nothing.
    /// </summary>
    void OnClick()
    {
        if (!SharedObject2.GetInstance().m_ItemEnchanting)
        {
            PacketSender pSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

            // m_ClickSkillEnchant selects the mode. EnchantPopup.OnClick clears it when an item is
            // chosen, so a run started after that takes the item branch.
            if (SharedObject2.GetInstance().m_ClickSkillEnchant)
            {
                // A skill run sends no item sequence and sets m_IsSkillEnchant, which the skill
                // result branch of Enchant clears again.
                pSender.SendSkillEnchantGo();
                SharedObject2.GetInstance().m_IsSkillEnchant = true;

                if (SharedObject2.GetInstance().g_MyRoomSkillEnchantTutorial == true)
                {
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/Skill_Enchant/Enchant3").gameObject.SetActive(false);
                }
            }
            else
            {
                // m_EnchantFlage is set before the request that carries SelectItemSeq.
                // m_IsItemEnchant is set here and cleared after either item outcome at the end of
                // Enchant.
                SharedObject2.GetInstance().m_EnchantFlage = true;
                pSender.SendEnchantGo(SharedObject2.GetInstance().SelectItemSeq);
                SharedObject2.GetInstance().m_IsItemEnchant = true;

                // Unlike the skill branch, this tutorial step is hidden without checking a
                // tutorial flag, when the Tutorial object and its Enchant6 child are there.
                GameObject tutorial = GameObject.Find("Tutorial");
                Transform enchant6 = tutorial != null ? tutorial.transform.FindChild("Camera/Anchor/Item_Enchant/Enchant6") : null;
                if (enchant6 != null) enchant6.gameObject.SetActive(false);

            }

            SharedObject2.GetInstance().m_ItemEnchanting = true;
        }

    }

    /// <summary>
    /// 3.1.3 수정사항 - 아이템 강화 성공시 출력창 리뉴얼(16-01-21)
    /// 아이템, 스킬 강화 프로세스
    /// </summary>
    /// <param name="info">강화에 필요한 아이템 또는 스킬 정보</param>
    void Enchant(EnchantInfo info)
    {
        // Result phase, reached on the call after the fill phase set bEnchant, so the full bar
        // stays on screen for at least one frame before the result popup replaces the progress
        // popup.
        if (bEnchant)
        {
            // Skill result: this branch has no failure case. The success popup's item panel is
            // reused by hiding each item icon child and showing only ItemSkill.
            if (SharedObject2.GetInstance().m_ClickSkillEnchant)
            {
                GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera/Anchor/Panel/MyInfoPopup/popup_Enchant_Progress").gameObject.SetActive(false);
                GameObject stageText = GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_success").gameObject.transform.Find("text_StageName").gameObject;
                GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_success").gameObject.SetActive(true);

                GameObject itemSkill = GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_success").gameObject.transform.FindChild("Panel_Item").transform.FindChild("ItemSkill").gameObject;
                GameObject itemPanel = GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_success").gameObject.transform.FindChild("Panel_Item").gameObject;
                itemPanel.transform.FindChild("ItemAccesory").gameObject.SetActive(false);
                itemPanel.transform.FindChild("ItemBait").gameObject.SetActive(false);
                itemPanel.transform.FindChild("ItemFishinggut").gameObject.SetActive(false);
                itemPanel.transform.FindChild("ItemFloat").gameObject.SetActive(false);
                itemPanel.transform.FindChild("ItemGbait").gameObject.SetActive(false);
                itemPanel.transform.FindChild("ItemHair").gameObject.SetActive(false);
                itemPanel.transform.FindChild("ItemPants").gameObject.SetActive(false);
                itemPanel.transform.FindChild("ItemRod").gameObject.SetActive(false);
                itemPanel.transform.FindChild("ItemUpper").gameObject.SetActive(false);
                itemSkill.SetActive(true);
                string tmpSkillName = SharedObject2.GetInstance().m_CurSkillName;
                string tmpSkillIcon = string.Empty;



                // Maps the shared skill name to a sprite name. Any other name keeps the empty
                // string, so the icon sprite is set to an empty name.
                switch (tmpSkillName)
                {
                    case "up":
                        tmpSkillIcon = "S_jerk";
                        break;

                    case "lar":
                        tmpSkillIcon = "S_LRatk";
                        break;

                    case "down":
                        tmpSkillIcon = "S_pumping";
                        break;
                }
                itemSkill.GetComponent<UISprite>().spriteName = tmpSkillIcon;
                // The label shows the level after this run. For example, a current level of 2
                // converts to 2 + 1 = 3 and displays as Lv3 followed by the skill name.
                int curEnchantLev = Convert.ToInt32(SkillEnchantPrice.m_CurEnchantLev) + 1;
                stageText.GetComponent<UILabel>().text = "Lv" + Convert.ToString(curEnchantLev) + " " + SharedObject2.GetInstance().g_EnchantSkillKorName;

                GameObject successText = GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_success").gameObject.transform.Find("text").gameObject;
                successText.GetComponent<UILabel>().text = "技能強化成功.";

                // Same stop-then-play pair of SoundScript calls as the item success path. The item
                // failure path only stops sound 6 and plays its own sound through SceneManager.
                GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(6);
                GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(7, false);

                //3.4.1 수정사항 myinfo 정보 갱신..
                PacketSender pSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                // Ends the skill tutorial state and marks a skill enchant as done. It then
                // requests fresh skill info, enchant info for this skill name and main info, so
                // other screens pick up the new level.
                SharedObject2.GetInstance().g_MyRoomSkillEnchantTutorial = false;
                SharedObject2.GetInstance().g_MyRoomSkillEnchantDone = true;
                pSender.SendSkillInfo();
                pSender.SendSkillEnchantInfo(tmpSkillName, eScene.SCENE_MYROOM_SKILL_ENCHANT);
                pSender.SendMainInfo(eScene.SCENE_DEFAULT);
                // The coupon list is fetched again only when m_MyRoomClickMenuIndex is 4. Both
                // item outcomes make the same check.
                if (SharedObject2.GetInstance().m_MyRoomClickMenuIndex == 4)
                {
                    pSender.SendCouponList("all");
                }

                // Reset for the next run: the flags, the progress value and the slider all return
                // to their starting state. Clearing m_ClickSkillEnchant means a later click takes
                // the item branch unless something sets the flag again.
                SharedObject2.GetInstance().m_EnchantStart = false;

                GameObject.Find("popup_Enchant").SetActive(false);
                bEnchant = false;
                SharedObject2.GetInstance().m_EnchantStart = false;
                startTime = 0;
                info.EnchantBar.GetComponent<UISlider>().sliderValue = 0;
                SharedObject2.GetInstance().m_IsSkillEnchant = false;
                SharedObject2.GetInstance().m_ClickSkillEnchant = false;

                //3.5.2 수정사항(16-01-04) - 강화 완료 후 튜토리얼 처리
                if (SharedObject2.GetInstance().g_MyRoomSkillTutorialYN)
                {
                    // Next skill tutorial step, shown on top of the result popup that is already
                    // active.
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/Skill_Enchant/Enchant4").gameObject.SetActive(true);
                }
            }
            else
            {
                // Item result: the progress popup is closed first. m_ItemEnchantSuccess then picks
                // between the success and failure popups, which are filled the same way apart from
                // texts, sounds and tutorial handling.
                GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera/Anchor/Panel/MyInfoPopup/popup_Enchant_Progress").gameObject.SetActive(false);

                if (SharedObject2.GetInstance().m_ItemEnchantSuccess)
                {
                    PacketSender pSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_success").gameObject.SetActive(true);

                    GameObject itemPanel = GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_success").gameObject.transform.FindChild("Panel_Item").gameObject;
                    itemPanel.transform.Find("ItemRod").gameObject.SetActive(false);
                    itemPanel.transform.Find("ItemFloat").gameObject.SetActive(false);
                    itemPanel.transform.Find("ItemHair").gameObject.SetActive(false);
                    itemPanel.transform.Find("ItemUpper").gameObject.SetActive(false);
                    itemPanel.transform.Find("ItemPants").gameObject.SetActive(false);
                    itemPanel.transform.Find("ItemAccesory").gameObject.SetActive(false);
                    itemPanel.transform.Find("ItemSkill").gameObject.SetActive(false);

                    GameObject tempItem = null;
                    cMyRoomPanel tmpPanel = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();

                    // The icon slot follows the category selected in cMyRoomPanel. For example,
                    // "4" shows ItemFloat, and "9", "10" and "11" all share ItemSkill. The chosen
                    // child then gets the selected item's icon, and the frame sprite gets the
                    // grade icon.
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
                    itemPanel.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_SlecetMyItemGrade);
                    tempItem.SetActive(true);
                    tempItem.GetComponent<UISprite>().spriteName = SharedObject2.GetInstance().SelectMyItemIcon;
                    GameObject stageText = GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_success").gameObject.transform.Find("text_StageName").gameObject;
                    // The label joins the current enchant level text and the item name with a
                    // space, read from shared state as it stands when the result is shown.
                    stageText.GetComponent<UILabel>().text = SharedObject2.GetInstance().m_ItemCurInchantLev + " " + SharedObject2.GetInstance().m_SelectMyItemName;

                    GameObject item = GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_success").gameObject.transform.Find("text").gameObject;
                    item.GetComponent<UILabel>().text = "強化成功.";

                    GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(6);
                    GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(7, false);
                    // Run state is reset as in the skill branch. The coupon and server refresh
                    // requests are sent after the popup is already on screen.
                    bEnchant = false;
                    SharedObject2.GetInstance().m_EnchantStart = false;
                    startTime = 0;
                    info.EnchantBar.GetComponent<UISlider>().sliderValue = 0;

                    if (SharedObject2.GetInstance().m_MyRoomClickMenuIndex == 4)
                    {
                        pSender.SendCouponList("all");
                    }

                    //강화나 판매 또는 새로 창조하게되면 서버로 정보 갱신 전송
                    pSender.SendStatInfo();
                    pSender.SendMyItemDetailInfo(SharedObject2.GetInstance().SelectItemSeq, eScene.SCENE_MYITEM_INFO, string.Empty);
                    // g_MyRoomTutorialEnchant5 is set here and cleared again below when
                    // g_MyRoomEnchantTutorial is on, so it remains true only outside that
                    // tutorial.
                    SharedObject2.GetInstance().g_MyRoomTutorialEnchant5 = true;
                    // Closes the item enchant popup. m_EnchantStart was already cleared above, so
                    // Update no longer looks this popup up.
                    GameObject.Find("popup_Enchant_Item").SetActive(false);

                    //3.4.9 수정사항 강화 성공시 튜토리얼 처리 15-11-10
                    if (SharedObject2.GetInstance().g_MyRoomEnchantTutorial)
                    {
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/Item_Enchant/Enchant7").gameObject.SetActive(true);
                        //15-11-26 튜토리얼 노출 횟수 추가로 밑에 코드가 처리된다..
                        SharedObject2.GetInstance().g_MyRoomTutorialEnchant5 = false;
                    }
                    //3.4.9 수정사항 강화 성공시 튜토리얼 처리 15-11-10

                    //강화나 판매 또는 새로 창조하게되면 서버로 정보 갱신 전송
                    pSender.SendMyEquipInfo(eScene.SCENE_MY_ROOM_INFO);
                    pSender.SendMyItemDetailInfo(SharedObject2.GetInstance().SelectItemSeq, eScene.SCENE_MYITEM_INFO, string.Empty);
                }
                else
                {
                    // Failure follows the success layout on popup_Enchant_fail. It plays effect
                    // sound 15 through SceneManager and changes no tutorial flags.
                    PacketSender pSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_fail").gameObject.SetActive(true);

                    SceneManager.GetInstance().PlayEffectSound(15);

                    GameObject itemPanel = GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_fail").gameObject.transform.FindChild("Panel_Item").gameObject;
                    itemPanel.transform.Find("ItemRod").gameObject.SetActive(false);
                    itemPanel.transform.Find("ItemFloat").gameObject.SetActive(false);
                    itemPanel.transform.Find("ItemHair").gameObject.SetActive(false);
                    itemPanel.transform.Find("ItemUpper").gameObject.SetActive(false);
                    itemPanel.transform.Find("ItemPants").gameObject.SetActive(false);
                    itemPanel.transform.Find("ItemAccesory").gameObject.SetActive(false);
                    itemPanel.transform.Find("ItemSkill").gameObject.SetActive(false);

                    GameObject tempItem = null;
                    cMyRoomPanel tmpPanel = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
                    // The log prints SelectMyItemCtg, but the icon slot is chosen from
                    // cMyRoomPanel.mSelectedCategory.
                    Debug.Log("SharedObject2.GetInstance().SelectMyItemCtg = " + SharedObject2.GetInstance().SelectMyItemCtg);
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
                    itemPanel.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_SlecetMyItemGrade);
                    tempItem.SetActive(true);
                    tempItem.GetComponent<UISprite>().spriteName = SharedObject2.GetInstance().SelectMyItemIcon;
                    GameObject stageText = GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_fail").gameObject.transform.Find("text_StageName").gameObject;
                    stageText.GetComponent<UILabel>().text = SharedObject2.GetInstance().m_ItemCurInchantLev + " " + SharedObject2.GetInstance().m_SelectMyItemName;

                    GameObject item = GameObject.Find("MyInfoPopup").transform.Find("popup_Enchant_fail").gameObject.transform.Find("text").gameObject;
                    item.GetComponent<UILabel>().text = "強化失敗.";

                    // On failure only the loop sound is stopped; no result sound is played through
                    // SoundScript.
                    GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(6);
                    bEnchant = false;
                    SharedObject2.GetInstance().m_EnchantStart = false;
                    startTime = 0;
                    info.EnchantBar.GetComponent<UISlider>().sliderValue = 0;
                    GameObject.Find("popup_Enchant_Item").SetActive(false);

                    if (SharedObject2.GetInstance().m_MyRoomClickMenuIndex == 4)
                    {
                        pSender.SendCouponList("all");
                    }
                    //강화나 판매 또는 새로 창조하게되면 서버로 정보 갱신 전송
                    pSender.SendStatInfo();
                    pSender.SendMyItemDetailInfo(SharedObject2.GetInstance().SelectItemSeq, eScene.SCENE_MYITEM_INFO, string.Empty);

                    //강화나 판매 또는 새로 창조하게되면 서버로 정보 갱신 전송
                    pSender.SendMyEquipInfo(eScene.SCENE_MY_ROOM_INFO);

                }
                // Cleared after either item outcome, so the next click starts from an idle item
                // state.
                SharedObject2.GetInstance().m_IsItemEnchant = false;
                SharedObject2.GetInstance().m_ClickItemEnchant = false;
            }

            // Releases the lock taken in OnClick after both skill and item results, so the button
            // can start a new run.
            SharedObject2.GetInstance().m_ItemEnchanting = false;

            m_EnchantEffect.SetActive(false);
            m_EnchantEffectSkill.SetActive(false);
        }
        else
        {
            // Fill phase: each frame adds deltaTime/2.5, so the bar fills in about 2.5 seconds at
            // any frame rate. At 50 fps each step is 0.02/2.5 = 0.008, and the bar reaches 1 after
            // 125 frames.
            startTime += Time.deltaTime / 2.5f;
            info.EnchantBar.GetComponent<UISlider>().sliderValue = startTime;
            m_EnchantEffect.SetActive(true);
            m_EnchantEffectSkill.SetActive(true);

            // The check reads the slider back rather than startTime. Once the slider is at least
            // 1, the next call shows the result.
            if (info.EnchantBar.GetComponent<UISlider>().sliderValue >= 1)
                bEnchant = true;
        }
    }
}
