/*
 * Server replies for a fishing game land here, delivered either as JSON text or, in one case, as
 * an already parsed character record. The basic-info handlers copy character fields into the
 * CharacterInfoEx component on "SceneManager" and into the SharedObject2 singleton. They then pick
 * a follow-up from SharedObject2.SendScene and other shared flags: refreshing panels, reloading
 * quest icons, changing scene, or showing a raid guide once. The sale and add-to-aquarium handlers
 * reset the fishing state to ready. The add-to-aquarium handler also tests the caught fish,
 * SharedObject2.CurLandingFish, against every enabled main quest and sub quest, and sends a
 * completion request for each match.
 */
using UnityEngine;
using System.Net.Sockets;

using System.Security.Cryptography;
using LitJson;
using System;


public partial class PacketAnalyzer_fishing : MonoBehaviour
{
    /// <summary>
    /// Parses the JSON reply with LitJson into BasicInfoOK and stores the character values. The
    /// work after that depends on SendScene, which the requester must set beforehand. Scene objects
    /// are reached with GameObject.Find, which returns only active objects. Any lookup that is
    /// dereferenced without a null check ("SceneManager", "UserData", "LuckData",
    /// "Tutorial_TextBox") throws if that object is missing from the loaded scene.
    /// </summary>
    void RecvBasicInfoOK( string newpacket )
    {
		Debug.Log("recv Basic info Send Scene : " + SharedObject2.GetInstance().SendScene);
        BasicInfoOK retData = JsonMapper.ToObject<BasicInfoOK>( newpacket );

        PacketSender CreatePacketSender                                         = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        // Exp and max exp are kept as strings on CharacterInfoEx. The result-screen calls below
        // run only after these are written, so anything they read from here is already current.
        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().exp     = retData.char_info.exp.ToString();
        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().m_MaxExp = retData.char_info.max_exp.ToString();
        SharedObject2.GetInstance().CharacterGender                             = retData.char_info.sex;
        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl     = retData.char_info.lvl.ToString();
        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().char_id = retData.char_info.char_id;
        // The gold and cash display strings come from GlobalFunc.LetMoneyTYPE. The raw numbers are
        // stored separately on SharedObject2 further down.
        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold    = GlobalFunc.LetMoneyTYPE(retData.char_info.gold);
        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().cash    = GlobalFunc.LetMoneyTYPE(retData.char_info.cash);

        // The result screen's exp info and animation run only when the landing flag is set and an
        // "Ingame" object is active. This keeps the update away from screens that have no result
        // UI.
        if (SharedObject2.GetInstance().g_FishLanding && GameObject.Find("Ingame") != null)
        {
            GameObject.Find("Ingame").GetComponent<Ingame>().ResultUI.GetComponent<IngameResult>().SetExpInfo();
            GameObject.Find("Ingame").GetComponent<Ingame>().ResultUI.GetComponent<IngameResult>().StartExpAni();
        }

        SharedObject2.GetInstance().g_CurrGoldValue = retData.char_info.gold.ToString();
        SharedObject2.GetInstance().g_CurrCashValue = retData.char_info.cash.ToString();

        GameObject FemaleObj = GameObject.Find("Female");
        GameObject MaleObj = GameObject.Find("Male");

        // The gender code "M" selects the male model; any other value, including null, selects the
        // female one. The model objects are toggled only when the guarded object exists in the
        // scene.
        if (SharedObject2.GetInstance().CharacterGender == "M")
        {
            if (FemaleObj != null)
            {
                MaleObj.SetActive(true);
                FemaleObj.SetActive(false);
            }
        }
        else
        {
            if (MaleObj != null)
            {
                FemaleObj.SetActive(true);
                MaleObj.SetActive(false);
            }
        }

        ItemCount itemCount = ItemCount.GetInstance();

        // In the luck scene only the luck data view is refreshed, and the method returns early.
        // The panel refresh, quest checks, scene change and raid guide below are all skipped.
        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_LUCK)
        {
            LuckDataSetting luckdatascript = GameObject.Find("LuckData").GetComponent<LuckDataSetting>();
            luckdatascript.SetUserInfoData();

            return;
        }

        GameObject go_userdata = GameObject.Find("Panel_userdata");

        if (go_userdata != null)
        {
            // Sets a shared flag instead of redrawing directly; the money display is refreshed
            // wherever that flag is read.
            SharedObject2.GetInstance().g_ReflashMoney = true;
        }

        // Requires a "UserData" object in every scene that reaches this line. The reset runs only
        // when its Panel_userdata reference is set.
        if (GameObject.Find("UserData").GetComponent<UserData>().Panel_userdata != null)
        {
            Debug.Log("UserData Find");
            GameObject.Find("UserData").GetComponent<UserData>().ResetUserData();
        }

        GameObject ingameObj = GameObject.Find("Ingame");
        if (ingameObj != null)
        {
            ingameObj.GetComponent<Ingame>().SetQuestIcon();
            ingameObj.GetComponent<Ingame>().CheckNextQuest();

            // Records that main info has been applied in game, once the quest icon and next-quest
            // check have run.
            SharedObject2.GetInstance().g_MainInfoIngameDone = true;
        }

        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_CHAR_CREATE)
        {
            // NextScene must be set before MoveLoadingScene so the loading step has a target; here
            // that target is the main scene after character creation.
            SharedObject2.GetInstance().NextScene = "Scene_main";

            SceneManager.GetInstance().MoveLoadingScene(true);
        }

        // The raid guide needs both flags. g_SuperRaidGuideAppear is cleared at the end of this
        // block, so the guide is shown once and not again on later basic-info replies.
        if (SharedObject2.GetInstance().g_SuperRaidGuideAppear && SharedObject2.GetInstance().g_RaidAlarmFlage)
        {
            GameObject txtObj = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;

            // Switches the tip's portrait by hiding one character sprite and showing the other
            // before the text box is enabled.
            txtObj.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Chunhyang").gameObject.SetActive(false);
            txtObj.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Laban").gameObject.SetActive(true);
            
            txtObj.SetActive(true);

            if (GameObject.Find("Ingame"))
            {
                // In game, the alarm popup's child markers and the popup itself are hidden so they
                // do not stay up alongside the tip.
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
            }

            // Shows tutorial entry "82" in the tip label found under the text box camera.
            GlobalFunc.ShowTutorial("82", txtObj.transform.FindChild("Anchor/TutorialTip/Panel_Tip/Label_tip").gameObject );

            SharedObject2.GetInstance().g_SuperRaidGuideAppear = false;
        }
    }

    /// <summary>
    /// Hands the raw reply string to the CSynthPenal component on the panel at this full path. The
    /// panel must be active, because GameObject.Find skips inactive objects.
    /// </summary>
    void RecvSynthInfoOK(string newpacket)
    {
        GameObject.Find("UI/Camera/Anchor/Panel_Synth").GetComponent<CSynthPenal>().RecvSynthInfo(newpacket);
    }

    /// <summary>
    /// Result replies for the same panel go to RecvSynthResult, so the info and result handling
    /// stay separate inside CSynthPenal.
    /// </summary>
    void RecvSynthStartOK(string newpacket)
    {
        GameObject.Find("UI/Camera/Anchor/Panel_Synth").GetComponent<CSynthPenal>().RecvSynthResult(newpacket);
    }

    /// <summary>
    /// Works like the Synth handlers, but forwards to the CTransPenal component on the Trans panel
    /// path.
    /// </summary>
    void RecvTransInfoOK(string newpacket)
    {
        GameObject.Find("UI/Camera/Anchor/Panel_Trans").GetComponent<CTransPenal>().RecvTransInfo(newpacket);
    }

    void RecvTransStartOK(string newpacket)
    {
        GameObject.Find("UI/Camera/Anchor/Panel_Trans").GetComponent<CTransPenal>().RecvTransResult(newpacket);
    }

    /// <summary>
    /// Receives an already parsed CharInfo and forces SendScene to the in-game value before
    /// anything else. Compared with RecvBasicInfoOK, it has no result-screen exp update and no
    /// UserData reset. It writes the gold and cash labels directly while in game.
    /// </summary>
    void RecvBasicInfoCommendOK(CharInfo charInfo)
    {
        SharedObject2.GetInstance().SendScene = eScene.SCENE_IN_GAME;

        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().exp     = charInfo.exp.ToString();
        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().m_MaxExp= charInfo.max_exp.ToString();
        SharedObject2.GetInstance().CharacterGender                             = charInfo.sex;
        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl     = charInfo.lvl.ToString();
        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().char_id = charInfo.char_id;
        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold    = GlobalFunc.LetMoneyTYPE(charInfo.gold);
        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().cash    = GlobalFunc.LetMoneyTYPE(charInfo.cash);

        SharedObject2.GetInstance().g_CurrGoldValue = charInfo.gold.ToString();
        SharedObject2.GetInstance().g_CurrCashValue = charInfo.cash.ToString();

        GameObject FemaleObj = GameObject.Find("Female");
        GameObject MaleObj = GameObject.Find("Male");

        // Same model switch as in RecvBasicInfoOK: "M" selects the male model, and any other value
        // selects the female one.
        if (SharedObject2.GetInstance().CharacterGender == "M")
        {
            if (FemaleObj != null)
            {
                MaleObj.SetActive(true);
                FemaleObj.SetActive(false);
            }
        }
        else
        {
            if (MaleObj != null)
            {
                FemaleObj.SetActive(true);
                MaleObj.SetActive(false);
            }
        }

        ItemCount itemCount = ItemCount.GetInstance();

        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_LUCK)
        {
            LuckDataSetting luckdatascript = GameObject.Find("LuckData").GetComponent<LuckDataSetting>();
            luckdatascript.SetUserInfoData();

            return;
        }

        GameObject go_userdata = GameObject.Find("Panel_userdata");

        if (go_userdata != null)
        {
            SharedObject2.GetInstance().g_ReflashMoney = true;
        }

        GameObject ingameObj = GameObject.Find("Ingame");
        if (ingameObj != null)
        {
            ingameObj.GetComponent<Ingame>().SetQuestIcon();
            ingameObj.GetComponent<Ingame>().CheckNextQuest();

            SharedObject2.GetInstance().g_MainInfoIngameDone = true;

            // The gold and cash labels are found by full path under the top UI root and set to the
            // formatted strings just stored. Each label is skipped if its path is not found.
            GameObject GoldMoneyParent = GameObject.Find("top_UI Root (2D)/Camera/Anchor/Panel_userdata/Label_gold");
            if (GoldMoneyParent != null)
            {
                GoldMoneyParent.GetComponent<UILabel>().text = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold;
            }

            GameObject CashMoneyParent = GameObject.Find("top_UI Root (2D)/Camera/Anchor/Panel_userdata/Label_cash");

            if (CashMoneyParent != null)
            {
                CashMoneyParent.GetComponent<UILabel>().text = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().cash;
            }
        }

        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_CHAR_CREATE)
        {
            SharedObject2.GetInstance().NextScene = "Scene_main";

            SceneManager.GetInstance().MoveLoadingScene(true);
        }

        // Same one-time raid guide as in RecvBasicInfoOK, cleared through g_SuperRaidGuideAppear
        // at the end.
        if (SharedObject2.GetInstance().g_SuperRaidGuideAppear && SharedObject2.GetInstance().g_RaidAlarmFlage)
        {
            GameObject txtObj = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;

            txtObj.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Chunhyang").gameObject.SetActive(false);
            txtObj.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Laban").gameObject.SetActive(true);

            txtObj.SetActive(true);

            if (GameObject.Find("Ingame"))
            {
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
            }

            GlobalFunc.ShowTutorial("82", txtObj.transform.FindChild("Anchor/TutorialTip/Panel_Tip/Label_tip").gameObject);

            SharedObject2.GetInstance().g_SuperRaidGuideAppear = false;
        }
    }

    /// <summary>
    /// Runs after a fish sale succeeds. It first resolves any pending failed add-to-aquarium, then
    /// continues according to where the sale happened, and always ends by putting the fishing state
    /// back to ready.
    /// </summary>
    void RecvSellFishOK( string newpacket )
    {
        PacketSender CreatePacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

        // A failed add is pending only when AddToAquaFail is true and a fish is recorded in
        // AddToAquaFailFish. If the sale happened inside the aquarium, the failed fish is resent,
        // the list of the selected aquarium is requested, and the sell-fish popup is shown.
        // Otherwise the failure record is dropped.
        if (SharedObject2.GetInstance().AddToAquaFail == true && SharedObject2.GetInstance().AddToAquaFailFish != string.Empty)
        {
            if ( SharedObject2.GetInstance().AuariumInSell)
            {
            	CreatePacketSender.SendFailFishToAquarium();                
                CreatePacketSender.SendAquariumFishList(SharedObject2.GetInstance().selectAquaSeq);
               	GameObject.Find("Aquarium_Popup").transform.FindChild("Camera/Anchor/Panel/Panel_aquafull_sellfish").gameObject.SetActive( true );                    
            }
            else
            {
                SharedObject2.GetInstance().AddToAquaFail = false;
                SharedObject2.GetInstance().AddToAquaFailFish = string.Empty;
            }
            
        }

        // Outside the tutorial, status_SellFish picks the follow-up. Ingame readies the next cast,
        // Friend loads the friend aquarium scene, and any other value refreshes the aquarium
        // screen.
        if (!SharedObject2.GetInstance().m_IsTutorial)
        {
            SharedObject2.GetInstance().AddToAquaFailFish = string.Empty;

            if (SharedObject2.GetInstance().status_SellFish == eSellFish.Ingame)
            {
                GameObject.Find("Ingame").GetComponent<Ingame>().FishingReady(false);
            }
            else if (SharedObject2.GetInstance().status_SellFish == eSellFish.Friend)
            {
                SharedObject2.GetInstance().NextScene = "Scene_FriendAquarium";
                SceneManager.GetInstance().MoveLoadingScene(false);
            }
            else
            {
                // Hides the fish info view before the aquarium data is requested again.
                GameObject goFishInfo = GameObject.Find("UI Root (2D)").transform.FindChild("Camera").transform.FindChild("fish_info").gameObject;

                if (goFishInfo)
                {
                    goFishInfo.SetActive(false);
                }

                SharedObject2.GetInstance().ResetUIFlag = true;

                // ResetUIFlag is set both before and after the two requests. AquaStart is set to 1
                // before the main-info request, which is sent with SCENE_AQUA_INFO as its scene.
                SharedObject2.GetInstance().AquaStart = 1;

                CreatePacketSender.SendMainInfo( eScene.SCENE_AQUA_INFO );
                CreatePacketSender.SendAquariumList();
                SharedObject2.GetInstance().ResetUIFlag = true;
            }

            // Runs on every non-tutorial path after the branch.
            GlobalFunc.SetSellCost();
        }
        else
        {
            // In the tutorial, a sale hides the landing guide step and readies the next cast. It
            // then clears m_IsTutorial, so the next sale takes the normal path above.
            GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").FindChild("guide_randing3").gameObject.SetActive(false);

            GameObject.Find("Ingame").GetComponent<Ingame>().FishingReady(false);

            SharedObject2.GetInstance().m_IsTutorial = false;
        }

        GameObject aqua = GameObject.Find("AquaManager");

        if (aqua != null)
        {
            AquariumManager aquaManager = GameObject.Find("AquaManager").GetComponent<AquariumManager>();

            // The fish-count label shows the previously selected aquarium's stored count minus
            // one. For example, a stored count of 5 is displayed as 4. Only the label changes;
            // prevSelectAquaInfo keeps its value. Convert.ToInt32 throws if the stored count is
            // not numeric.
            int value = Convert.ToInt32(SharedObject2.GetInstance().prevSelectAquaInfo.curr_fish_cnt);
            Debug.Log("fish cnt : " + value);

            aquaManager.normalAquaFishTop.transform.Find("Label_Now_Fish").gameObject.GetComponent<UILabel>().text = (--value).ToString();
        }

        // Caches the CheckFishingState component on the shared object and sets it to
        // FISHING_READY. This runs on every path through the method.
        SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
        SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_READY);
    }

    /// <summary>
    /// Runs after the caught fish is stored in an aquarium. It clears pending failure state,
    /// readies fishing, and then checks catch-based quests. CurLandingFish must already hold the
    /// landed fish, because the quest checks read its index, category and rarity.
    /// </summary>
    void RecvAddToAquariumFishOK(string newpacket)
    {
        // AddToAquaFail is cleared only when the aquarium manager is present. The pending fish
        // name is cleared a few lines below in every case.
        if (GameObject.Find("AquaManager") != null && SharedObject2.GetInstance().AddToAquaFail == true)
        {
            SharedObject2.GetInstance().AddToAquaFail = false;
            SharedObject2.GetInstance().AddToAquaFailFish = string.Empty;
        }

        cFishInfo fishInfo = SharedObject2.GetInstance().CurLandingFish;
        QuestInfos questinfosScript = GameObject.Find("SceneManager").GetComponent<QuestInfos>();

        SharedObject2.GetInstance().AddToAquaFailFish = string.Empty;
        // g_AddAqua records that the add succeeded, for other code that reads the shared object.
        SharedObject2.GetInstance().g_AddAqua = true;

        SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
        SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_READY);

        // Outside the tutorial, the next step happens only when an "Ingame" object exists. The
        // bFriendAqua flag then decides between readying the next cast and loading the friend
        // aquarium scene. In the tutorial, the landing guide is hidden after the cast is readied.
        if (!SharedObject2.GetInstance().m_IsTutorial)
        {
            if (GameObject.Find("Ingame"))
            {
                if (!SharedObject2.GetInstance().bFriendAqua)
                {
                    GameObject.Find("Ingame").GetComponent<Ingame>().FishingReady(false);
                }
                else
                {
                    SharedObject2.GetInstance().NextScene = "Scene_FriendAquarium";
                    SceneManager.GetInstance().MoveLoadingScene(false);
                }
            }
        }
        else
        {
            GameObject.Find("Ingame").GetComponent<Ingame>().FishingReady(false);

            GameObject.Find("Tutorial").transform.FindChild("Camera")
                .FindChild("Anchor").FindChild("guide_randing").gameObject.SetActive(false);
        }

        // Every enabled main quest is checked, so one catch can complete several quests, each with
        // its own SendQuestExec. The completion condition comes from GetMainQuestInfo, looked up
        // by region, stage and quest number. The region and stage are joined with an underscore:
        // region "2" and stage "5" give "2_5".
        for (int i = 0; i < QuestInfos.EnableQuestlist.Count; i++)
        {
            EnableQuestInfo enableQuest = QuestInfos.EnableQuestlist[i];

            // Type "14" matches when the condition is the literal "NULL" (any fish) or equals the
            // fish index as text.
            if (enableQuest.comp_type == "14")
            {
                QuestInfo questInfo = questinfosScript.GetMainQuestInfo(enableQuest.region_id, enableQuest.stage_id, enableQuest.quest_num);

                if (questInfo.comp_cond == "NULL")
                {
                    PacketSender CreatePacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    string Part_Region_Stage = enableQuest.region_id + "_" + enableQuest.stage_id;

                    CreatePacketSender.SendQuestExec(eScene.SCENE_QUEST_INFO, Convert.ToInt32(enableQuest.quest_id), Part_Region_Stage);
                }
                else
                {
                    if (questInfo.comp_cond == fishInfo.m_iIndex.ToString())
                    {
                        PacketSender CreatePacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        string Part_Region_Stage = enableQuest.region_id + "_" + enableQuest.stage_id;

                        CreatePacketSender.SendQuestExec(eScene.SCENE_QUEST_INFO, Convert.ToInt32(enableQuest.quest_id), Part_Region_Stage);
                    }
                }
            }
            else if (enableQuest.comp_type == "15")
            {
                // Type "15" compares the fish category enum, cast to uint and written as text,
                // with the condition.
                uint _tmpData = (uint)fishInfo.m_eCategoty;

                QuestInfo questInfo = questinfosScript.GetMainQuestInfo(enableQuest.region_id, enableQuest.stage_id, enableQuest.quest_num);

                if (questInfo.comp_cond == _tmpData.ToString())
                {
                    PacketSender CreatePacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    string Part_Region_Stage = enableQuest.region_id + "_" + enableQuest.stage_id;

                    CreatePacketSender.SendQuestExec(eScene.SCENE_QUEST_INFO, Convert.ToInt32(enableQuest.quest_id), Part_Region_Stage);
                }
            }
            else if (enableQuest.comp_type == "16")
            {
                // Type "16" is a minimum-grade test against CurLandingFishGrade. For example, a
                // condition of 3 matches grades 3 and above. Convert.ToInt32 throws if the
                // condition is not numeric.
                int gradeTemp = SharedObject2.GetInstance().CurLandingFishGrade;
                QuestInfo questInfo = questinfosScript.GetMainQuestInfo(enableQuest.region_id, enableQuest.stage_id, enableQuest.quest_num);
                int cond = Convert.ToInt32(questInfo.comp_cond);

                if (cond <= gradeTemp)
                {
                    PacketSender CreatePacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    string Part_Region_Stage = enableQuest.region_id + "_" + enableQuest.stage_id;

                    CreatePacketSender.SendQuestExec(eScene.SCENE_QUEST_INFO, Convert.ToInt32(enableQuest.quest_id), Part_Region_Stage);
                }
            }
            else if (enableQuest.comp_type == "17")
            {
                // Type "17" is the same minimum test, applied to the fish rarity.
                int rarityTemp = fishInfo.m_iRarity;
                QuestInfo questInfo = questinfosScript.GetMainQuestInfo(enableQuest.region_id, enableQuest.stage_id, enableQuest.quest_num);
                int cond = Convert.ToInt32(questInfo.comp_cond);

                if (cond <= rarityTemp)
                {
                    PacketSender CreatePacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    string Part_Region_Stage = enableQuest.region_id + "_" + enableQuest.stage_id;

                    CreatePacketSender.SendQuestExec(eScene.SCENE_QUEST_INFO, Convert.ToInt32(enableQuest.quest_id), Part_Region_Stage);
                }
            }
        }

        // Sub quests hold their own comp_cond and region_stage, so no lookup is needed. Unlike the
        // main-quest loop, entries with success "Y" are skipped so a finished sub quest is not
        // sent again. The matching rules for types 14 to 17 are the same as for main quests.
        for (int i = 0; i < QuestInfos.EnableSubQuestlist.Count; i++)
        {
            SubQuestInfo enableSubQuest = QuestInfos.EnableSubQuestlist[i];

            if (enableSubQuest.success == "Y") continue;

            if (enableSubQuest.comp_type == "14")
            {
                if (enableSubQuest.comp_cond == "NULL")
                {
                    PacketSender CreatePacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    CreatePacketSender.SendSubQuestExec(Convert.ToInt32(enableSubQuest.quest_id), enableSubQuest.region_stage);
                }
                else
                {
                    if (enableSubQuest.comp_cond == fishInfo.m_iIndex.ToString())
                    {
                        PacketSender CreatePacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        CreatePacketSender.SendSubQuestExec(Convert.ToInt32(enableSubQuest.quest_id), enableSubQuest.region_stage);
                    }
                }
            }
            else if (enableSubQuest.comp_type == "15")
            {
                uint _tmpData = (uint)fishInfo.m_eCategoty;

                if (enableSubQuest.comp_cond ==  _tmpData.ToString())
                {
                    PacketSender CreatePacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

                    CreatePacketSender.SendSubQuestExec(Convert.ToInt32(enableSubQuest.quest_id), enableSubQuest.region_stage);
                }
            }
            else if (enableSubQuest.comp_type == "16")
            {
                int gradeTemp = SharedObject2.GetInstance().CurLandingFishGrade;
                int cond = Convert.ToInt32(enableSubQuest.comp_cond);

                if (cond <= gradeTemp)
                {
                    PacketSender CreatePacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    CreatePacketSender.SendSubQuestExec(Convert.ToInt32(enableSubQuest.quest_id), enableSubQuest.region_stage);
                }
            }
            else if (enableSubQuest.comp_type == "17")
            {
                int rarityTemp = fishInfo.m_iRarity;
                int cond = Convert.ToInt32(enableSubQuest.comp_cond);

                if (cond <= rarityTemp)
                {
                    PacketSender CreatePacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    CreatePacketSender.SendSubQuestExec(Convert.ToInt32(enableSubQuest.quest_id), enableSubQuest.region_stage);
                }
            }
        }
    }

    /// <summary>
    /// Refreshes one inventory slot's count and max labels on "PanelItem", chosen by the category
    /// string SelectItemCtg from "0" to "8". Any other value changes nothing.
    /// </summary>
    void ItemCharge()
    {
        if (SharedObject2.GetInstance().SelectItemCtg == "0")
        {
            // For this category, both the count label and the max label are set to
            // selectItemMaxCount.
            GameObject.Find("PanelItem").GetComponent<Inventory>().rodCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
            GameObject.Find("PanelItem").GetComponent<Inventory>().rodMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
        }
        else if (SharedObject2.GetInstance().SelectItemCtg == "1")
        {
            GameObject.Find("PanelItem").GetComponent<Inventory>().gutCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
            GameObject.Find("PanelItem").GetComponent<Inventory>().gutMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
        }
        else if (SharedObject2.GetInstance().SelectItemCtg == "2")
        {
            GameObject.Find("PanelItem").GetComponent<Inventory>().baitCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
            GameObject.Find("PanelItem").GetComponent<Inventory>().baitMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
        }
        else if (SharedObject2.GetInstance().SelectItemCtg == "3")
        {
            GameObject.Find("PanelItem").GetComponent<Inventory>().GbaitCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
            GameObject.Find("PanelItem").GetComponent<Inventory>().GbaitMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
        }
        else if (SharedObject2.GetInstance().SelectItemCtg == "4")
        {
            GameObject.Find("PanelItem").GetComponent<Inventory>().FloatCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
            GameObject.Find("PanelItem").GetComponent<Inventory>().FloatMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
        }
        else if (SharedObject2.GetInstance().SelectItemCtg == "5")
        {
            // Category "5" is the one case where the count label gets selectItemNowCount instead
            // of the max count.
            GameObject.Find("PanelItem").GetComponent<Inventory>().hairCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemNowCount;
            GameObject.Find("PanelItem").GetComponent<Inventory>().hairMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
        }
        else if (SharedObject2.GetInstance().SelectItemCtg == "6")
        {
            GameObject.Find("PanelItem").GetComponent<Inventory>().upperCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
            GameObject.Find("PanelItem").GetComponent<Inventory>().upperMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
        }
        else if (SharedObject2.GetInstance().SelectItemCtg == "7")
        {
            GameObject.Find("PanelItem").GetComponent<Inventory>().pantsCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
            GameObject.Find("PanelItem").GetComponent<Inventory>().pantsMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
        }
        else if (SharedObject2.GetInstance().SelectItemCtg == "8")
        {
            GameObject.Find("PanelItem").GetComponent<Inventory>().accessaryCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
            GameObject.Find("PanelItem").GetComponent<Inventory>().accessaryMaxCount.GetComponent<UILabel>().text = SharedObject2.GetInstance().selectItemMaxCount;
        }
    }
}
