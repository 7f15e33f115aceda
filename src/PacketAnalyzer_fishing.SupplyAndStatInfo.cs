/*
 * Takes server replies about supplies and character stats and copies them into static holders and
 * the SharedObject2 singleton, then updates whatever scene objects are found by name. The supply
 * handler first copies the line, bait and groundbait (chum) ids, grades and quantities into
 * FishingSupplyInfo. From those it derives flags for the last remaining item and decides which
 * bait and groundbait are in use, may send equip or unequip packets, and drives tutorial objects
 * and open panels. Flags recorded when a quantity reads "1" are consumed by a later reply whose
 * quantity is empty, so replies must be handled in arrival order. The two stat handlers write the
 * same stats as strings into CCharacterStatusInfo.Total, one after parsing JSON text with LitJson
 * and one from an already parsed StatInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public partial class PacketAnalyzer_fishing : MonoBehaviour
{
    /// <summary>
    /// Handles a supply reply. Every decision below compares strings: quantities and ids are kept
    /// as text, so "1" matches only that exact text and an empty string means no item or no
    /// quantity. Requires objects named SceneManager (with LoadBaitBuffScript and a PacketSender
    /// child) and Tutorial when the tutorial flags are set, because their Find results are
    /// dereferenced without a null check.
    /// </summary>
    private void RecvSupplyInfoCommendOK(SupplyInfo supplyInfo)
    {
        // Reset runs first so that every FishingSupplyInfo field is then rewritten from this
        // packet.
        FishingSupplyInfo.InitSupplyInfo();
        FishingSupplyInfo.m_LineID = supplyInfo.line_id.ToString();
        FishingSupplyInfo.m_LineGrade = supplyInfo.line_grade.ToString();
        FishingSupplyInfo.m_LineQty = supplyInfo.line_qty.ToString();
        ItemCount.GetInstance().LineCount = FishingSupplyInfo.m_LineQty;
        useSelectInfo.mLineName = supplyInfo.line_id.ToString();
        FishingSupplyInfo.m_BaitID = supplyInfo.bait_id.ToString();
        FishingSupplyInfo.m_BaitGrade = supplyInfo.bait_grade.ToString();
        FishingSupplyInfo.m_BaitQty = supplyInfo.bait_qty;
        // The first reply after entering play records the bait as saved and clears the flag, so
        // later replies leave SavedBaitID alone unless IngameBaitChange is set; in auto mode only
        // the saved quantity keeps following each reply.
        if (SharedObject2.GetInstance().FirstEnterIngame)
        {
            SharedObject2.GetInstance().SavedBaitID = FishingSupplyInfo.m_BaitID;
            SharedObject2.GetInstance().SavedBaitQty = FishingSupplyInfo.m_BaitQty;
            SharedObject2.GetInstance().FirstEnterIngame = false;
        }

        if (SharedObject2.GetInstance().IngameBaitChange)
        {
            SharedObject2.GetInstance().SavedBaitID = FishingSupplyInfo.m_BaitID;
            SharedObject2.GetInstance().SavedBaitQty = FishingSupplyInfo.m_BaitQty;
            SharedObject2.GetInstance().IngameBaitChange = false;
        }

        if (SharedObject2.GetInstance().currentAuto)
        {
            SharedObject2.GetInstance().SavedBaitQty = FishingSupplyInfo.m_BaitQty;
        }

        string bait_qty = FishingSupplyInfo.m_BaitQty;

        bool abait = false;

        // Linear scan for the current bait id in the auto bait table; abait becomes true on the
        // first match and the loop stops.
        for (int i = 0; i < AutoBaitTable.AutoBaitlist.Count; i++)
        {
            AutoBaitInfo info = AutoBaitTable.AutoBaitlist[i];

            if(info.ID == FishingSupplyInfo.m_BaitID)
            {
                abait = true;
                break;
            }
        }

        // Both flags are cleared on every reply, while RecvLastBait is only ever set here, when
        // the bait is in the auto table and its quantity is exactly "1".
        SharedObject2.GetInstance().LastBaitRelease = false;
        SharedObject2.GetInstance().LastBait = false;

        if (abait && bait_qty == "1")
        {
            SharedObject2.GetInstance().RecvLastBait = true;
        }

        string chum_qty = supplyInfo.chum_qty.ToString();

        // A quantity of "1" stores the id and grade as the last item. The empty quantity check
        // further down cannot match in this same call, so g_LastBait is consumed by a later reply,
        // e.g. one reply with "1" and the next with "" reuses the stored bait id.
        if (bait_qty == "1")
        {
            SharedObject2.GetInstance().g_LastBait = true;
            SharedObject2.GetInstance().g_LastBaitID = supplyInfo.bait_id.ToString();
            SharedObject2.GetInstance().g_LastBaitGrade = supplyInfo.bait_grade.ToString();
        }

        // Same bookkeeping for groundbait; g_LastGBait is read below when the groundbait id or
        // quantity arrives empty.
        if (chum_qty == "1")
        {
            SharedObject2.GetInstance().g_LastGBait = true;
            SharedObject2.GetInstance().g_LastGBaitFlage = true;
            SharedObject2.GetInstance().g_LastGBaitID = supplyInfo.chum_id.ToString();
            SharedObject2.GetInstance().g_LastGBaitGrade = supplyInfo.chum_grade.ToString();
        }

        if (FishingSupplyInfo.m_LineQty == "1")
        {
            SharedObject2.GetInstance().g_LastLineID = FishingSupplyInfo.m_LineID;
            SharedObject2.GetInstance().g_LastLineGrade = FishingSupplyInfo.m_LineGrade;
            SharedObject2.GetInstance().g_LastLineFlage = true;
        }

        Debug.Log("SharedObject2.GetInstance().g_AutoGuide = " + SharedObject2.GetInstance().g_AutoGuide);

        // Auto fishing guide: hides guide step 4, shows step 1, marks the guide as started and
        // clears its flag so this runs once.
        if (SharedObject2.GetInstance().g_AutoGuide)
        {
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Autofishing/guide_Autofishing4").gameObject.SetActive(false);
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Autofishing/guide_Autofishing1").gameObject.SetActive(true);
            SharedObject2.GetInstance().g_AutoGuideStart = true;

            Debug.Log("GuidFalse");

            SharedObject2.GetInstance().g_AutoGuide = false;
        }


        // Groundbait guide: swaps the tip character sprites, shows the text box, hides the alarm
        // popups only while Ingame exists, then shows tip "77" in the label. The flag is not
        // cleared here, so it repeats on each reply while set.
        if (SharedObject2.GetInstance().g_GbaitGuide)
        {
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Gbait/guide_Gbait3").gameObject.SetActive
                (false);
            GameObject TextBox = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
            TextBox.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Chunhyang").gameObject.SetActive(false);
            TextBox.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Laban").gameObject.SetActive(true);
            TextBox.SetActive(true);
            if (GameObject.Find("Ingame"))
            {
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive
                    (false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject
                    .SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject
                    .SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
            }

            GlobalFunc.ShowTutorial("77", TextBox.transform.FindChild("Anchor/TutorialTip/Panel_Tip/Label_tip").gameObject);
        }

        if (SharedObject2.GetInstance().g_SuperRaidGuide && GameObject.Find("Ingame"))
        {
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Superraid/guide_Superraid3").gameObject
                .SetActive(false);
        }

        // The casting guide object is shown once, because its flag is cleared right after.
        if (SharedObject2.GetInstance().g_SuperRaidGuide && SharedObject2.GetInstance().g_SuperRaidGuideCasting1)
        {
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_casting1").gameObject.SetActive(true);
            SharedObject2.GetInstance().g_SuperRaidGuideCasting1 = false;
        }

        ItemCount.GetInstance().BaitCount = FishingSupplyInfo.m_BaitQty;
        useSelectInfo.mBaitName = supplyInfo.bait_id.ToString();



        // Tracks groundbait changes. With g_ChumOnFlage set, both current and previous take the
        // new id, since current is written first. Otherwise previous keeps the old current, e.g.
        // current "X" and new "" gives previous "X", current "" and g_ChumEmptyFlage set.
        if (SharedObject2.GetInstance().g_CurrChumID != supplyInfo.chum_id.ToString())
        {
            if (SharedObject2.GetInstance().g_ChumOnFlage)
            {
                SharedObject2.GetInstance().g_CurrChumID = supplyInfo.chum_id.ToString();
                SharedObject2.GetInstance().g_BeforChumID = SharedObject2.GetInstance().g_CurrChumID;
                SharedObject2.GetInstance().g_ChumOnFlage = false;
            }
            else
            {
                SharedObject2.GetInstance().g_BeforChumID = SharedObject2.GetInstance().g_CurrChumID;
                SharedObject2.GetInstance().g_CurrChumID = supplyInfo.chum_id.ToString();

                if (SharedObject2.GetInstance().g_CurrChumID == string.Empty)
                {
                    SharedObject2.GetInstance().g_ChumEmptyFlage = true; 
                }
            }
        }

        FishingSupplyInfo.m_ChumID = supplyInfo.chum_id.ToString();
        FishingSupplyInfo.m_ChumGrade = supplyInfo.chum_grade.ToString();
        FishingSupplyInfo.m_ChumQty = supplyInfo.chum_qty.ToString();
        useSelectInfo.mGBaitName = supplyInfo.chum_id.ToString();
        // The selected icon and effect id take the raw groundbait id, which may be empty; the
        // Ingame branch below may replace SelectItemIcon with the item icon.
        SharedObject2.GetInstance().SelectItemIcon = useSelectInfo.mGBaitName;
        SharedObject2.GetInstance().g_GBaitEffectID = SharedObject2.GetInstance().SelectItemIcon;

        // With no groundbait id, a remembered last groundbait with empty quantity stays in use
        // under its stored id; in any other case groundbait is marked unused with the packet's
        // empty id.
        if (FishingSupplyInfo.m_ChumID == string.Empty)
        {
            useSelectInfo.mGBaitName = string.Empty;

            Debug.Log("NoChum");

            if (SharedObject2.GetInstance().g_LastGBait && FishingSupplyInfo.m_ChumQty == string.Empty)
            {
                SharedObject2.GetInstance().g_UseGBait = true;
                SharedObject2.GetInstance().g_UseGBaitID = SharedObject2.GetInstance().g_LastGBaitID;
                SharedObject2.GetInstance().g_UseGBaitGrade = SharedObject2.GetInstance().g_LastGBaitGrade;
                useSelectInfo.mGBaitName = SharedObject2.GetInstance().g_LastGBaitID;
            }
            else
            {
                SharedObject2.GetInstance().g_UseGBait = false;
                SharedObject2.GetInstance().g_UseGBaitID = FishingSupplyInfo.m_ChumID;
                SharedObject2.GetInstance().g_UseGBaitGrade = FishingSupplyInfo.m_ChumGrade;
            }
        }
        else
        {
            SharedObject2.GetInstance().g_UseGBait = true;
            SharedObject2.GetInstance().g_UseGBaitID = FishingSupplyInfo.m_ChumID;
            SharedObject2.GetInstance().g_UseGBaitGrade = FishingSupplyInfo.m_ChumGrade; 
        }

        LoadBaitBuffScript LoadBaitBuff = GameObject.Find("SceneManager").GetComponent<LoadBaitBuffScript>();
        int mapid = GameDataObject.GetInstance().m_iMapID;
        int num = GameDataObject.GetInstance().m_iSelectedStage;

        // Bait selection in four cases. An empty bait quantity with g_LastBait set decides from
        // the stored last bait and then clears it; otherwise the packet's bait decides. For each,
        // a bait that IsStageBait accepts for this map and stage marks stage bait,
        // "B3010_2_Bait_1" marks bait unused and requests the basic bait popup, and any other id
        // is plain bait in use.
        if (SharedObject2.GetInstance().g_LastBait && bait_qty == string.Empty)
        {
            if (LoadBaitBuff.IsStageBait(mapid.ToString(), num.ToString(), SharedObject2.GetInstance().g_LastBaitID))
            {
                SharedObject2.GetInstance().g_UseBait = true;
                SharedObject2.GetInstance().g_StageBait = true;
                SharedObject2.GetInstance().g_UseBaitID = SharedObject2.GetInstance().g_LastBaitID;
                SharedObject2.GetInstance().g_UseBaitGrade = SharedObject2.GetInstance().g_LastBaitGrade;
                SharedObject2.GetInstance().g_BasicBaitPopUp = false;
            }
            else if(SharedObject2.GetInstance().g_LastBaitID == "B3010_2_Bait_1")
            {
                SharedObject2.GetInstance().g_UseBait = false;
                SharedObject2.GetInstance().g_StageBait = false;
                SharedObject2.GetInstance().g_UseBaitID = SharedObject2.GetInstance().g_LastBaitID;
                SharedObject2.GetInstance().g_UseBaitGrade = SharedObject2.GetInstance().g_LastBaitGrade;
                SharedObject2.GetInstance().g_BasicBaitPopUp = true;
            }
            else
            {
                SharedObject2.GetInstance().g_UseBait = true;
                SharedObject2.GetInstance().g_StageBait = false;
                SharedObject2.GetInstance().g_UseBaitID = SharedObject2.GetInstance().g_LastBaitID;
                SharedObject2.GetInstance().g_UseBaitGrade = SharedObject2.GetInstance().g_LastBaitGrade;
                SharedObject2.GetInstance().g_BasicBaitPopUp = false;
            }

            SharedObject2.GetInstance().g_LastBait = false;
            SharedObject2.GetInstance().g_LastBaitID = string.Empty;
            SharedObject2.GetInstance().g_LastBaitGrade = string.Empty;
        }
        else if (LoadBaitBuff.IsStageBait(mapid.ToString(), num.ToString(), FishingSupplyInfo.m_BaitID))
        {
            SharedObject2.GetInstance().g_UseBait = true;
            SharedObject2.GetInstance().g_StageBait = true;
            SharedObject2.GetInstance().g_UseBaitID = FishingSupplyInfo.m_BaitID;
            SharedObject2.GetInstance().g_UseBaitGrade = FishingSupplyInfo.m_BaitGrade;
            SharedObject2.GetInstance().g_BasicBaitPopUp = false;
        }
        else if(FishingSupplyInfo.m_BaitID == "B3010_2_Bait_1")
        {
            SharedObject2.GetInstance().g_UseBait = false;      
            SharedObject2.GetInstance().g_StageBait = false;
            SharedObject2.GetInstance().g_UseBaitID = FishingSupplyInfo.m_BaitID;
            SharedObject2.GetInstance().g_UseBaitGrade = FishingSupplyInfo.m_BaitGrade;
            SharedObject2.GetInstance().g_BasicBaitPopUp = true;
        }
        else
        {
            SharedObject2.GetInstance().g_UseBait = true;
            SharedObject2.GetInstance().g_StageBait = false;
            SharedObject2.GetInstance().g_UseBaitID = FishingSupplyInfo.m_BaitID;
            SharedObject2.GetInstance().g_UseBaitGrade = FishingSupplyInfo.m_BaitGrade;
            SharedObject2.GetInstance().g_BasicBaitPopUp = false;
        }

        PacketSender PacketSend = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

        // Outside tutorial index "8", either of these two bait ids triggers an equip request for
        // "B3010_2_Bait_1"; outside index "7", this groundbait id triggers an unequip request.
        if(FishingSupplyInfo.m_BaitID == "B0001_2_bait_1" || FishingSupplyInfo.m_BaitID == "B0002_2_bait_1")
        {
            if (SharedObject2.GetInstance().g_CurTutorialIndex != "8")
            {
                PacketSend.SendSupplyEquipInfo("B3010_2_Bait_1", eScene.SCENE_TUTORIAL);
            }
        }

        if(FishingSupplyInfo.m_ChumID  == "A0001_3_Gbait_5" && SharedObject2.GetInstance().g_CurTutorialIndex != "7")
        {
            PacketSend.SendSupplyUnEquipInfo("A0001_3_Gbait_5", eScene.SCENE_TUTORIAL);
        }

        // Refreshes supply lists of the room and shop panels only if those managers are present in
        // the scene.
        if (GameObject.Find("MyInfoManager") != null)
        {
            GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().SetMyItemSupply();
        }

        if (GameObject.Find("MyShopManager") != null)
        {
            GameObject.Find("MyShopManager").GetComponent<CMyShopManager>().SetSupplyItemPenal();
        }

        // Only non empty ids overwrite the last line and bait ids, so a reply with no line or bait
        // keeps the previous value.
        if (FishingSupplyInfo.m_LineID != string.Empty)
        {
            SharedObject2.GetInstance().m_LastLineID = FishingSupplyInfo.m_LineID;
        }

        if (FishingSupplyInfo.m_BaitID != string.Empty)
        {
            SharedObject2.GetInstance().m_LastBaitID = FishingSupplyInfo.m_BaitID;
        }

        // Ingame only: m_iSelectedStage is treated as 1-based, so stage 1 reads
        // m_TimeStageInfo[0]; the map info must exist and the stage must be within that list. The
        // inventory opens if the stage's ground object exists, and any supply empty popup is
        // closed.
        if (GameObject.Find("Ingame") != null)
        {
            var script = GameObject.Find("Ingame").GetComponent<Ingame>();

            cMapInfo mapinfo = null;
            mapinfo = XmlDatabase.GetInstance().GetMapInfo(mapid);

            if (GameObject.Find(mapinfo.m_TimeStageInfo[num - 1].m_sGroundName) != null)
                script.SetInventory(true);

            script.CloseFishPopup("SupplyEmpty");

            // With no groundbait quantity, every grade marker is hidden first. Then, if the last
            // groundbait flag is set, the marker that matches its icon is shown again. ChumUI is
            // checked for null both in the hide step above and before the switch below.
            if (FishingSupplyInfo.m_ChumQty == string.Empty)
            {
                GameObject ChumUI = GameObject.FindGameObjectWithTag("Gbait");
                if (ChumUI != null)
                {
                    ChumUI.transform.Find("Gbait_c").gameObject.SetActive(false);
                    ChumUI.transform.Find("Gbait_b").gameObject.SetActive(false);
                    ChumUI.transform.Find("Gbait_a").gameObject.SetActive(false);
                    ChumUI.transform.Find("Gbait_high").gameObject.SetActive(false);
                    ChumUI.transform.Find("GbaitStar").gameObject.SetActive(false);
                }

                // HashTableUse maps the last groundbait id to an index in useList. Convert.ToInt32
                // turns a missing key (null) into 0, so an unknown id reads the first entry.
                if (SharedObject2.GetInstance().g_LastGBait && FishingSupplyInfo.m_ChumQty == string.Empty)
                {
                    Hashtable hash = SharedObject2.GetInstance().HashTableUse;

                    List<UseInfo> use_list = SharedObject2.GetInstance().useList;

                    int itemnum = Convert.ToInt32(hash[SharedObject2.GetInstance().g_LastGBaitID]);

                    string sicon = use_list[itemnum].Item_Icon;

                    // Only the listed icons re-show a marker, two of them sharing GbaitStar; any
                    // other icon leaves all markers hidden. The icon is stored and the last
                    // groundbait fields are cleared even when no Gbait object exists.
                    if (ChumUI != null)
                    switch (sicon)
                    {
                        case "A2020_3_Gbait_1":
                            ChumUI.transform.Find("Gbait_c").gameObject.SetActive(true);
                            break;

                        case "A2030_3_Gbait_2":
                            ChumUI.transform.Find("Gbait_b").gameObject.SetActive(true);
                            break;

                        case "A2040_3_Gbait_3":
                            ChumUI.transform.Find("Gbait_a").gameObject.SetActive(true);
                            break;

                        case "A2050_3_Gbait_4":
                            ChumUI.transform.Find("Gbait_high").gameObject.SetActive(true);
                            break;

                        case "A2060_3_Gbait_5":
                            ChumUI.transform.Find("GbaitStar").gameObject.SetActive(true);
                            break;

                        case "A7001_3_Gbait_1":
                            ChumUI.transform.Find("GbaitStar").gameObject.SetActive(true);
                            break;
                    }
                    SharedObject2.GetInstance().SelectItemIcon = sicon;
                    SharedObject2.GetInstance().g_LastGBait = false;
                    SharedObject2.GetInstance().g_LastGBaitID = string.Empty;
                    SharedObject2.GetInstance().g_LastGBaitGrade = string.Empty;
                }
            }
        }

        Debug.Log("SharedObject2.GetInstance().SendScene = " + SharedObject2.GetInstance().SendScene);

        // At the start of casting, the casting effect and the starting tension run only when a
        // Main Camera and Ingame exist. Otherwise, a pending non-auto cast moves SendScene to
        // casting start so that a later reply runs that branch.
        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_CASTING_START)
        {
            if (GameObject.Find("Main Camera") != null && GameObject.Find("Ingame") != null)
            {
                Ingame script = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
                script.SetCastingEffect();
                script.SetStartTension();
            }
        }
        else if (SharedObject2.GetInstance().g_FishingNotAuto)
        {
            Debug.Log("FishingNotAuto Fuck");
            SharedObject2.GetInstance().SendScene = eScene.SCENE_CASTING_START;
            SharedObject2.GetInstance().g_FishingNotAuto = false;
        }
    }

    /// <summary>
    /// Handles a stat reply as raw JSON. Each stat is stored as text on CCharacterStatusInfo.Total,
    /// matching RecvStatInfoCommendOK field for field, so a new stat must be added to both.
    /// </summary>
    private void RecvStatInfoOK(string newPacket)
    {
        StatInfoOK pStatInfo = JsonMapper.ToObject<StatInfoOK>(newPacket);

        CCharacterStatusInfo.Total.m_ReleaseRageDescend = pStatInfo.stat_info.release_rage_descend.ToString();
        CCharacterStatusInfo.Total.m_TensionEnhance = pStatInfo.stat_info.tension_enhance.ToString();
        CCharacterStatusInfo.Total.m_DiveRageDescend = pStatInfo.stat_info.dive_rage_descend.ToString();
        CCharacterStatusInfo.Total.m_SkillRageRaise = pStatInfo.stat_info.skill_rage_raise.ToString();
        CCharacterStatusInfo.Total.Exp_Per = pStatInfo.stat_info.exp_inc.ToString();
        CCharacterStatusInfo.Total.m_AttackRageRaise = pStatInfo.stat_info.attack_rage_raise.ToString();
        CCharacterStatusInfo.Total.Gold_Per = pStatInfo.stat_info.gold_inc.ToString();
        CCharacterStatusInfo.Total.m_CrazyRageDescend = pStatInfo.stat_info.crazy_rage_descend.ToString();
        CCharacterStatusInfo.Total.m_TensionRecovery = pStatInfo.stat_info.tension_recovery.ToString();
        CCharacterStatusInfo.Total.m_ReelRageRaise = pStatInfo.stat_info.reel_rage_raise.ToString();
        CCharacterStatusInfo.Total.m_HoldRageRaise = pStatInfo.stat_info.hold_rage_raise.ToString();
        CCharacterStatusInfo.Total.m_TensionResist = pStatInfo.stat_info.tension_resist.ToString();
        CCharacterStatusInfo.Total.Cri_Per = pStatInfo.stat_info.critical.ToString();
        CCharacterStatusInfo.Total.m_AngerRageDescend = pStatInfo.stat_info.anger_rage_descend.ToString();
        CCharacterStatusInfo.Total.Atk = pStatInfo.stat_info.attack.ToString();
        CCharacterStatusInfo.Total.m_FishTime = pStatInfo.stat_info.time_enhance.ToString();
        CCharacterStatusInfo.Total.m_FishMoveJam = pStatInfo.stat_info.fish_move_jam.ToString();

        // The stored text is parsed back and clamped: a value above MAX_FISH_MOVE_JAM is replaced
        // by that constant's text, while an equal or smaller value is kept as sent.
        if(float.Parse(CCharacterStatusInfo.Total.m_FishMoveJam) > MAX_FISH_MOVE_JAM)
        {
            CCharacterStatusInfo.Total.m_FishMoveJam = "" + MAX_FISH_MOVE_JAM;
        }

        CCharacterStatusInfo.Total.m_ReelSpeed = pStatInfo.stat_info.reel_speed.ToString();
        CCharacterStatusInfo.Total.m_DistanceRageRaise = pStatInfo.stat_info.distance_rage_raise.ToString();
        CCharacterStatusInfo.Total.m_HoldTimeEnhance = pStatInfo.stat_info.hold_time_enhance.ToString();
        CCharacterStatusInfo.Total.m_HighTensionResist = pStatInfo.stat_info.high_tension_resist.ToString();
        CCharacterStatusInfo.Total.m_PHTensionPenalty = pStatInfo.stat_info.ph_tension_penalty.ToString();
        CCharacterStatusInfo.Total.m_HoldMoveResist = pStatInfo.stat_info.hold_move_resist.ToString();
        CCharacterStatusInfo.Total.m_FishRecoveryResist = pStatInfo.stat_info.fish_recovery_resist.ToString();
        CCharacterStatusInfo.Total.m_HigtTensionAttackInc = pStatInfo.stat_info.high_tension_attack_inc.ToString();
        CCharacterStatusInfo.Total.m_PHTensionRecovery = pStatInfo.stat_info.ph_tension_recovery.ToString();
        CCharacterStatusInfo.Total.m_PHImpact = pStatInfo.stat_info.ph_impact.ToString();

        // Exp and gold bonus flags are true only for values above zero; 0 or any negative value
        // clears them.
        float expb = Convert.ToSingle(CCharacterStatusInfo.Total.Exp_Per);
        float goldb = Convert.ToSingle(CCharacterStatusInfo.Total.Gold_Per);

        if (expb > 0)
        {
            SharedObject2.GetInstance().g_ExpBonus = true;
        }
        else
        {
            SharedObject2.GetInstance().g_ExpBonus = false;
        }

        if (goldb > 0)
        {
            SharedObject2.GetInstance().g_GoldBonus = true;
        }
        else
        {
            SharedObject2.GetInstance().g_GoldBonus = false;
        }

        // The status panel redraws only while Panel_info is in the scene; otherwise the stored
        // values wait until it is shown.
        if (GameObject.Find("Panel_info"))
        {
            CCharacterStatusInfo.ShowState();
        }
    }

    /// <summary>
    /// Same stat copy, clamp and bonus flags as RecvStatInfoOK, but taking stats that are already
    /// parsed instead of JSON text.
    /// </summary>
    private void RecvStatInfoCommendOK(StatInfo statInfo)
    {
        CCharacterStatusInfo.Total.m_ReleaseRageDescend = statInfo.release_rage_descend.ToString();
        CCharacterStatusInfo.Total.m_TensionEnhance = statInfo.tension_enhance.ToString();
        CCharacterStatusInfo.Total.m_DiveRageDescend = statInfo.dive_rage_descend.ToString();
        CCharacterStatusInfo.Total.m_SkillRageRaise = statInfo.skill_rage_raise.ToString();
        CCharacterStatusInfo.Total.Exp_Per = statInfo.exp_inc.ToString();
        CCharacterStatusInfo.Total.m_AttackRageRaise = statInfo.attack_rage_raise.ToString();
        CCharacterStatusInfo.Total.Gold_Per = statInfo.gold_inc.ToString();
        CCharacterStatusInfo.Total.m_CrazyRageDescend = statInfo.crazy_rage_descend.ToString();
        CCharacterStatusInfo.Total.m_TensionRecovery = statInfo.tension_recovery.ToString();
        CCharacterStatusInfo.Total.m_ReelRageRaise = statInfo.reel_rage_raise.ToString();
        CCharacterStatusInfo.Total.m_HoldRageRaise = statInfo.hold_rage_raise.ToString();
        CCharacterStatusInfo.Total.m_TensionResist = statInfo.tension_resist.ToString();
        CCharacterStatusInfo.Total.Cri_Per = statInfo.critical.ToString();
        CCharacterStatusInfo.Total.m_AngerRageDescend = statInfo.anger_rage_descend.ToString();
        CCharacterStatusInfo.Total.Atk = statInfo.attack.ToString();
        CCharacterStatusInfo.Total.m_FishTime = statInfo.time_enhance.ToString();
        CCharacterStatusInfo.Total.m_FishMoveJam = statInfo.fish_move_jam.ToString();

        // Clamped the same way as in RecvStatInfoOK, so both paths cap fish move jam at
        // MAX_FISH_MOVE_JAM.
        if (float.Parse(CCharacterStatusInfo.Total.m_FishMoveJam) > MAX_FISH_MOVE_JAM)
        {
            CCharacterStatusInfo.Total.m_FishMoveJam = "" + MAX_FISH_MOVE_JAM;
        }

        CCharacterStatusInfo.Total.m_ReelSpeed = statInfo.reel_speed.ToString();
        CCharacterStatusInfo.Total.m_DistanceRageRaise = statInfo.distance_rage_raise.ToString();
        CCharacterStatusInfo.Total.m_HoldTimeEnhance = statInfo.hold_time_enhance.ToString();
        CCharacterStatusInfo.Total.m_HighTensionResist = statInfo.high_tension_resist.ToString();
        CCharacterStatusInfo.Total.m_PHTensionPenalty = statInfo.ph_tension_penalty.ToString();
        CCharacterStatusInfo.Total.m_HoldMoveResist = statInfo.hold_move_resist.ToString();
        CCharacterStatusInfo.Total.m_FishRecoveryResist = statInfo.fish_recovery_resist.ToString();
        CCharacterStatusInfo.Total.m_HigtTensionAttackInc = statInfo.high_tension_attack_inc.ToString();
        CCharacterStatusInfo.Total.m_PHTensionRecovery = statInfo.ph_tension_recovery.ToString();
        CCharacterStatusInfo.Total.m_PHImpact = statInfo.ph_impact.ToString();


        // Both bonus flags are recomputed from the just stored text, so a stat reply with zero exp
        // or gold turns the matching bonus off.
        float expb = Convert.ToSingle(CCharacterStatusInfo.Total.Exp_Per);
        float goldb = Convert.ToSingle(CCharacterStatusInfo.Total.Gold_Per);

        if (expb > 0)
        {
            SharedObject2.GetInstance().g_ExpBonus = true;
        }
        else
        {
            SharedObject2.GetInstance().g_ExpBonus = false;
        }

        if (goldb > 0)
        {
            SharedObject2.GetInstance().g_GoldBonus = true;
        }
        else
        {
            SharedObject2.GetInstance().g_GoldBonus = false;
        }

        if (GameObject.Find("Panel_info"))
        {
            CCharacterStatusInfo.ShowState();
        }
    }
}
