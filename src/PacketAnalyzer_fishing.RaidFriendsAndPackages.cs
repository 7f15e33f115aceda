/*
 * Receive handlers for server replies, all on one MonoBehaviour whose class spans partial files.
 * Most take the raw JSON text and map it with LitJson's JsonMapper.ToObject into a reply type.
 * They then find scene objects by hierarchy path and push the values into their components, write
 * shared state on the SharedObject2 singleton, or ask the PacketSender under SceneManager for a
 * follow-up request. These path lookups tie each handler to a scene: GameObject.Find returns null
 * for a missing or inactive root, and the chained .transform or GetComponent call then throws
 * NullReferenceException. Several handlers reset a UI list, add one row per reply entry, and only
 * then trigger layout or creation, so the build runs once on the full set.
 */
using UnityEngine;
using LitJson;


public partial class PacketAnalyzer_fishing : MonoBehaviour
{
    /// <summary>
    /// Does not read its packet. It rebuilds the raid list through the ClickRaidFishListBtn on
    /// ButtonSuperRaid, requests fresh main-scene info for SCENE_MAIN_MENU, then shows
    /// popup_RewardComp.
    /// </summary>
    private void RecvSuperRaidRewardOK(string newPacket)
    {
        GameObject g_LoginPopup = GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_mainbutton/ButtonSuperRaid").gameObject;
        ClickRaidFishListBtn clickRaidFishListBtn = g_LoginPopup.GetComponent<ClickRaidFishListBtn>();
        clickRaidFishListBtn.SetRaidListInMenu();
        PacketSender m_PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        m_PacketSender.SendMainSceneInfo(eScene.SCENE_MAIN_MENU);
        GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Request/UIPanel (Window)/popup_RewardComp").gameObject.SetActive(true);
    }
    
    /// <summary>
    /// This overload clears the friend list locally on the FriendScene object. The parameterless
    /// RecvUnFollowFriendOK further down requests a new friend list from the server instead; which
    /// one runs depends only on whether the caller passes the packet string.
    /// </summary>
    private void RecvUnFollowFriendOK(string newPacket)
    {
        CreateScrool createScrool = GameObject.Find("FriendScene").GetComponent<CreateScrool>();
        createScrool.ResetFriendList();
    }
    
    /// <summary>
    /// Stores the server's current tutorial id and decides whether that step should start. Ids 4 to
    /// 8 return early when the completed quest is region 1, stage 1 and quest number equal to the
    /// id minus 3. For example, id "6" with quest "3" returns, while id "6" with quest "2" sets
    /// g_CurTutorialIndex to "6" and forces auto-fishing off. Id 5 instead sets g_CheckTutorial_5
    /// and sends a skill-info request, and any other id changes nothing after the reset.
    /// </summary>
    private void RecvCurTutorialOK(string newPacket)
    {
        CurrentTutotialOK outPacket;
        outPacket = JsonMapper.ToObject<CurrentTutotialOK>(newPacket);
        string l_TutorialNibbleIndex = outPacket.curr_tutorial_id.ToString();
        SharedObject2.GetInstance().g_TutorialNibbleIndex = l_TutorialNibbleIndex;
        PacketSender m_PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        // Cleared before any early return, so every path that does not pick a step leaves
        // g_CurTutorialIndex empty.
        SharedObject2.GetInstance().g_CurTutorialIndex = string.Empty;
        // GameObject.Find sees only active objects, so this is null when the auto-fishing panel is
        // absent or hidden. Each case guards on that before touching its buttons.
        GameObject g_Panel_AutoIngame = GameObject.Find("Panel_Autofishing_Ingame");
        // Nothing past this line runs unless the completed stage is "1". That makes the stage test
        // repeated inside each case always true, so the skip there depends only on region and
        // quest number.
        if (SharedObject2.GetInstance().g_CompQuestStageID != "1") return;
        switch (l_TutorialNibbleIndex)
        {
            case "4":
                if (SharedObject2.GetInstance().g_CompQuestRegionID == "1" && SharedObject2.GetInstance().g_CompQuestStageID == "1" && SharedObject2.GetInstance().g_CompQuestNum == "1")
                {
                    return;
                }
                SharedObject2.GetInstance().g_CurTutorialIndex = l_TutorialNibbleIndex;
                
                // Puts the panel into its off state (Button_on shown, Button_off and Panel_TopText
                // hidden), matching currentAuto being set false just below.
                if (g_Panel_AutoIngame != null)
                {
                    g_Panel_AutoIngame.transform.Find("Button_off").gameObject.SetActive(false);
                    g_Panel_AutoIngame.transform.Find("Button_on").gameObject.SetActive(true);
                    g_Panel_AutoIngame.transform.Find("Panel_TopText").gameObject.SetActive(false);
                }
                
                SharedObject2.GetInstance().currentAuto = false;
                break;
            case "5":
                if (SharedObject2.GetInstance().g_CompQuestRegionID == "1" && SharedObject2.GetInstance().g_CompQuestStageID == "1" && SharedObject2.GetInstance().g_CompQuestNum == "2")
                {
                    return;
                }
                // Step 5 leaves g_CurTutorialIndex empty and relies on this flag and the
                // skill-info request instead.
                SharedObject2.GetInstance().g_CheckTutorial_5 = true;
                m_PacketSender.SendSkillInfo();
                
                if (g_Panel_AutoIngame != null)
                {
                    g_Panel_AutoIngame.transform.Find("Button_off").gameObject.SetActive(false);
                    g_Panel_AutoIngame.transform.Find("Button_on").gameObject.SetActive(true);
                    g_Panel_AutoIngame.transform.Find("Panel_TopText").gameObject.SetActive(false);
                }
                
                SharedObject2.GetInstance().currentAuto = false;
                break;
            case "6":
                if (SharedObject2.GetInstance().g_CompQuestRegionID == "1" && SharedObject2.GetInstance().g_CompQuestStageID == "1" && SharedObject2.GetInstance().g_CompQuestNum == "3")
                {
                    return;
                }
                SharedObject2.GetInstance().g_CurTutorialIndex = l_TutorialNibbleIndex;
                
                if (g_Panel_AutoIngame != null)
                {
                    g_Panel_AutoIngame.transform.Find("Button_off").gameObject.SetActive(false);
                    g_Panel_AutoIngame.transform.Find("Button_on").gameObject.SetActive(true);
                    g_Panel_AutoIngame.transform.Find("Panel_TopText").gameObject.SetActive(false);
                }
                
                SharedObject2.GetInstance().currentAuto = false;
                break;
            case "7":
                if (SharedObject2.GetInstance().g_CompQuestRegionID == "1" && SharedObject2.GetInstance().g_CompQuestStageID == "1" && SharedObject2.GetInstance().g_CompQuestNum == "4")
                {
                    return;
                }
                SharedObject2.GetInstance().g_CurTutorialIndex = l_TutorialNibbleIndex;
                
                if (g_Panel_AutoIngame != null)
                {
                    g_Panel_AutoIngame.transform.Find("Button_off").gameObject.SetActive(false);
                    g_Panel_AutoIngame.transform.Find("Button_on").gameObject.SetActive(true);
                    g_Panel_AutoIngame.transform.Find("Panel_TopText").gameObject.SetActive(false);
                }
                
                SharedObject2.GetInstance().currentAuto = false;
                break;
            case "8":
                if (SharedObject2.GetInstance().g_CompQuestRegionID == "1" && SharedObject2.GetInstance().g_CompQuestStageID == "1" && SharedObject2.GetInstance().g_CompQuestNum == "5")
                {
                    return;
                }
                SharedObject2.GetInstance().g_CurTutorialIndex = l_TutorialNibbleIndex;
                
                if (g_Panel_AutoIngame != null)
                {
                    g_Panel_AutoIngame.transform.Find("Button_off").gameObject.SetActive(false);
                    g_Panel_AutoIngame.transform.Find("Button_on").gameObject.SetActive(true);
                    g_Panel_AutoIngame.transform.Find("Panel_TopText").gameObject.SetActive(false);
                }
                
                SharedObject2.GetInstance().currentAuto = false;
                break;
        }
    }
    
    /// <summary>
    /// Copies each hottime entry's title, in list order, into an array of the same length and hands
    /// it to MainMenu.SetHottime. An empty list passes a zero-length array.
    /// </summary>
    private void RecvHottimeInfo(string newPacket)
    {
        HottimeInfo outPacket;
        outPacket = JsonMapper.ToObject<HottimeInfo>(newPacket);
        GameObject UI_Root = GameObject.Find("UI");
        int Count = outPacket.hottime_list.Count;
        string[] _strHottextList = new string[Count];
        for(int i = 0; i < _strHottextList.Length; i++)
        {
            _strHottextList[i] = outPacket.hottime_list[i].title;
        }
        UI_Root.GetComponent<MainMenu>().SetHottime(_strHottextList);
    }
    
    /// <summary>
    /// Stores each push option from the reply as text on SharedObject2, then sends the
    /// push-settings request.
    /// </summary>
    private void RecvConfigInfo(string newPacket)
    {
        PushConfigInfoOK outPacket;
        outPacket = JsonMapper.ToObject<PushConfigInfoOK>(newPacket);
        SharedObject2.GetInstance().g_PushNotice = outPacket.notice.ToString();
        SharedObject2.GetInstance().g_PushMail = outPacket.mail.ToString();
        SharedObject2.GetInstance().g_PushFriendReq = outPacket.friend_req.ToString();
        SharedObject2.GetInstance().g_PushSuperRaid = outPacket.super_raid.ToString();
        SharedObject2.GetInstance().g_PushNibble = outPacket.nibble.ToString();
        SharedObject2.GetInstance().g_KakaoMessageBlock = outPacket.kakao_message.ToString();
        // g_Test is a local fixed at false, so only the else branch runs. g_OptionKakaoMyServer
        // becomes true, and g_KakaoMessageBlock keeps the value read from kakao_message above.
        bool g_Test = false;
        if (g_Test == true)
        {
            SharedObject2.GetInstance().g_KakaoMessageBlock = "N";
        }
        else
        {
            SharedObject2.GetInstance().g_OptionKakaoMyServer = true;
            SharedObject2.GetInstance().g_KakaoMessageBlock = SharedObject2.GetInstance().g_KakaoMessageBlock;
        }
        PacketSender m_PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        // Sent only after all six values above are written to SharedObject2.
        m_PacketSender.SendPushSetting();
        CharacterInfoEx characterInfoEx = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
    }
    
    /// <summary>
    /// After account withdrawal: queues the title scene, marks the session logged out and clears
    /// the stored "fenvirio_agree" preference, so that agreement starts out empty again on the next
    /// run.
    /// </summary>
    private void RecvSecedeOK()
    {
        SharedObject2.GetInstance().NextScene = "Scene_Title";
        SceneManager.GetInstance().MoveLoadingScene(false);
        
        SharedObject2.GetInstance().g_LogOut = true;
        
        PlayerPrefs.SetString("fenvirio_agree", string.Empty);
        // PlayerPrefs.Save writes preferences to disk at once, so the cleared value persists even
        // without a normal application quit.
        PlayerPrefs.Save();
    }
    
    private void RecvGiftToFriend(string newPacket)
    {
    }
    
    /// <summary>
    /// Rebuilds the invite-reward list from scratch. Clear runs first so rows from an earlier reply
    /// do not remain, then one InviteRewardData is added per invite_rewards entry in order. Last
    /// comes SetRewardItemFlage with true and the invited-friend count as text.
    /// </summary>
    private void RecvInviteKakaoStatusOK(string newPacket)
    {
        InviteKakaoStatusOK outPacket;
        outPacket = JsonMapper.ToObject<InviteKakaoStatusOK>(newPacket);
        
        // Looked up under UI Root (2D), a different root from the UI object most other handlers
        // search.
        GameObject UI_Root = GameObject.Find("UI Root (2D)");
        KakaoFriendNoApp kakaoFriendApp = UI_Root.transform.FindChild("Camera/Anchor/Panel_friendslist/tap1").gameObject.GetComponent<KakaoFriendNoApp>();
        
        kakaoFriendApp.m_KakaoInviteRewardList.Clear();
        
        int countList = outPacket.invite_rewards.Count;
        string invite_current_cnt = outPacket.current_cnt.ToString(); //초대한 친구수
        
        for (int i = 0; i < countList; i++)
        {
            // Declared without new, which compiles only because InviteRewardData is a struct and
            // the six assignments below cover all its fields. A field added to that struct must
            // also be assigned here, and Add stores a copy of the value.
            InviteRewardData inviteRewardData;
            inviteRewardData.m_InviteCnt = outPacket.invite_rewards[i].invite_cnt;
            inviteRewardData.m_RewardDone = outPacket.invite_rewards[i].reward_done;
            inviteRewardData.m_RewardType = outPacket.invite_rewards[i].reward_type;
            inviteRewardData.m_RewardID = outPacket.invite_rewards[i].reward_id;
            inviteRewardData.m_RewardQty = outPacket.invite_rewards[i].reward_qty;
            inviteRewardData.m_RewardGrade = outPacket.invite_rewards[i].reward_grade;
            
            kakaoFriendApp.m_KakaoInviteRewardList.Add(inviteRewardData);
        }

        kakaoFriendApp.SetRewardItemFlage(true, invite_current_cnt);
    }
    
    /// <summary>
    /// Asks the server for the friend list again for SCENE_FRIEND_INFO, passing the current
    /// SharedObject.FriendListFlag, an empty string and "1".
    /// </summary>
    private void RecvUnFollowFriendOK()
    {
        PacketSender m_PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        m_PacketSender.SendFriendList(eScene.SCENE_FRIEND_INFO, SharedObject.GetInstance().FriendListFlag, string.Empty, "1");
    }
    
    /// <summary>
    /// Clears the raid bait list, adds each bait's id and grade as text, and calls RePosition once
    /// after the loop so layout runs on the full list. An empty bait_list leaves the list cleared
    /// and repositioned.
    /// </summary>
    private void RecvSuperRaidBaitListOK(string newPacket)
    {
        SuperRaidBaitListOK inPacket;
        inPacket = JsonMapper.ToObject<SuperRaidBaitListOK>(newPacket);
        
        GameObject g_Button_BiteView = GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Panel_Raid_Info/Button_BiteView").gameObject;
        
        ClickRaidBait clickRaidBait = g_Button_BiteView.GetComponent<ClickRaidBait>();
        clickRaidBait.InitRaidBaitList();
        for (int i = 0; i < inPacket.bait_list.Count; i++)
        {
            string m_ItemID = inPacket.bait_list[i].bait_id.ToString();
            string m_ItemGrade = inPacket.bait_list[i].item_grade.ToString();
            clickRaidBait.SetSuperRaidBaitListOK(m_ItemID, m_ItemGrade);
        }
        clickRaidBait.RePosition();
    }
    
    /// <summary>
    /// Resets the previous-ranking list, adds one BeforRanData per ranking row, and copies the
    /// player's own rank and points into m_BeforMyRank. Only then does it call
    /// CreateBeforRankPenal, so the panel is built from complete data.
    /// </summary>
    private void RecvRankingPrevOK(string newPacket)
    {
        RankingPrevOK inPacket;
        inPacket = JsonMapper.ToObject<RankingPrevOK>(newPacket);
        
        GameObject m_Panel_BeforRankInfo = GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Anchor/Rank/Window Root_Reward/UIPanel (Window)/Panel_btn/Panel_btnbeforrank").gameObject;
        
        ClickBeforRanking clickBeforRanking = m_Panel_BeforRankInfo.GetComponent<ClickBeforRanking>();
        clickBeforRanking.ResetBeforRankList();
        
        for (int i = 0; i < inPacket.ranking.Count; i++)
        {
            // BeforRanData is filled field by field without new, so every field of that struct has
            // to be assigned here before the value is passed on.
            BeforRanData beforRanData;
            beforRanData.m_Rank = inPacket.ranking[i].rank.ToString();
            beforRanData.m_CharID = inPacket.ranking[i].char_id.ToString();
            beforRanData.m_CharLv = inPacket.ranking[i].char_lvl.ToString();
            beforRanData.m_RankPoint = inPacket.ranking[i].rank_point.ToString();
            beforRanData.m_FriendFlag = inPacket.ranking[i].friend_flag.ToString();
            clickBeforRanking.SetBeforRankData(beforRanData);
        }
        
        clickBeforRanking.m_BeforMyRank.m_Rank = inPacket.my_rank.rank.ToString();
        clickBeforRanking.m_BeforMyRank.m_RankPoint = inPacket.my_rank.rank_point.ToString();
        clickBeforRanking.CreateBeforRankPenal();
    }
    
    /// <summary>
    /// Lists the packages and remembers the first package's prod_id. If there is one, it requests
    /// that package's item list, so the first entry is selected by default. An empty package_list
    /// adds nothing and sends no request.
    /// </summary>
    private void RecvPackageListOK(string newPacket)
    {
        ProdPackageListOK inPacket;
        inPacket = JsonMapper.ToObject<ProdPackageListOK>(newPacket);
        PackageShopInfo packageShopInfo = GameObject.Find("UI Root (Package)").GetComponent<PackageShopInfo>();
        // One struct local is reused across passes. The first pass must assign every field before
        // the Add call, and since the value is passed by copy, later passes overwrite the local
        // without changing rows already added.
        PackageItemListInfo packageItemInfo;
        string m_SelectItemID = string.Empty;
        packageShopInfo.InitList();
        for (int i = 0; i < inPacket.package_list.Count; i++)
        {
            if (i == 0) m_SelectItemID = inPacket.package_list[i].prod_id.ToString();
            packageItemInfo.m_ProdID = inPacket.package_list[i].prod_id.ToString();
            packageItemInfo.m_ProdName = inPacket.package_list[i].prod_nm.ToString();
            packageItemInfo.m_Currency = inPacket.package_list[i].currency.ToString();
            packageItemInfo.m_Price = inPacket.package_list[i].price.ToString();
            packageItemInfo.m_SalePrice = inPacket.package_list[i].sale_price.ToString();
            packageItemInfo.m_SalePer = inPacket.package_list[i].sale_per.ToString();
            packageItemInfo.m_ReqLev = inPacket.package_list[i].req_lvl.ToString();
            packageItemInfo.m_ItemGrade = inPacket.package_list[i].item_grade.ToString();
            packageShopInfo.AddPackageItemListInfo(packageItemInfo);
        }
        // Also false when the first prod_id is itself the empty string, in which case no item list
        // is requested.
        if (m_SelectItemID != string.Empty)
        {
            PacketSender m_PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
            m_PacketSender.SendPackageItemList(m_SelectItemID);
        }
    }
    
    private void RecvKakaoBeforSendOK(string newPacket)
    {
        InviteKakaoBeforSendOK outPacket;
        outPacket = JsonMapper.ToObject<InviteKakaoBeforSendOK>(newPacket);
        
        // Only the exact text "Y" lets the invite go ahead through CheckInvaitCount. Any other
        // value, including "y" or "N", shows the localized popup keyed "151".
        if (outPacket.invitable.ToString() == "Y")
        {
            SharedObject2.GetInstance().g_KakaoFriendData.CheckInvaitCount();
        }
        else
        {
            GlobalFunc.LocalLanguagePopup("151");
        }
    }
    
    private void RecvSendGiftToFriendOK(string newPacket)
    {
        SendGiftToFriendOK outPacket;
        outPacket = JsonMapper.ToObject<SendGiftToFriendOK>(newPacket);
    }
    
    /// <summary>
    /// On a sent gift, hides g_GiftOn, shows g_GiftOff and shows the popup keyed "146".
    /// </summary>
    private void SendGiftImageMessageComplete()
    {
        SharedObject2.GetInstance().g_GiftOn.SetActive(false);
        SharedObject2.GetInstance().g_GiftOff.SetActive(true);
        GlobalFunc.LocalLanguagePopup("146");
    }
    
    private void SendGiftImageMessageError(string status, string message)
    {
        // Status codes arrive as strings and must match exactly. Only "-17", "-16" and "-32" do
        // anything, and any other status is ignored. "-16" is the only error that also swaps
        // g_GiftOn off and g_GiftOff on, the same switch as on success.
        switch (status)
        {
            case "-17":
                GlobalFunc.LocalLanguagePopup("144");
                break;
            case "-16":
                GlobalFunc.LocalLanguagePopup("154");
                SharedObject2.GetInstance().g_GiftOn.SetActive(false);
                SharedObject2.GetInstance().g_GiftOff.SetActive(true);
                break;
            case "-32":
                GlobalFunc.LocalLanguagePopup("151");
                break;
        }
    }
    
    /// <summary>
    /// Refills the package detail rows, then picks one of two redraw paths based on
    /// g_ClickPackageItemList.
    /// </summary>
    private void RecvPackageDetailListOK(string newPacket)
    {
        ProdPackageItemListOK inPacket;
        inPacket = JsonMapper.ToObject<ProdPackageItemListOK>(newPacket);
        PackageShopInfo packageShopInfo = GameObject.Find("UI Root (Package)").GetComponent<PackageShopInfo>();
        packageShopInfo.InitItemDetailList();
        PackageItemDetailList packageItemInfo;
        // Uses the same reuse of one struct local as RecvPackageListOK, with every field assigned
        // on the first pass before the Add call.
        for(int i = 0; i < inPacket.item_list.Count; i++)
        {
            packageItemInfo.m_ItemID = inPacket.item_list[i].item_id.ToString();
            packageItemInfo.m_KName = inPacket.item_list[i].k_name.ToString();
            packageItemInfo.m_EName = inPacket.item_list[i].e_name.ToString();
            packageItemInfo.m_ReqLev = inPacket.item_list[i].req_lvl.ToString();
            packageItemInfo.m_ItemGrade = inPacket.item_list[i].item_grade.ToString();
            packageItemInfo.m_Qty = inPacket.item_list[i].qty.ToString();
            packageShopInfo.AddPackageITemDetailInfo(packageItemInfo);
        }
        // When the flag is set, only the detail view and grid are redrawn and the flag is cleared,
        // so the next reply takes the full path unless it is set again. Otherwise the shop is
        // built in full: g_PackageItemBuy is set, the item list and detail view are created, the
        // camera is turned on and the grid is reset.
        if (SharedObject2.GetInstance().g_ClickPackageItemList)
        {
            packageShopInfo.CreateItemDetailInfo();
            packageShopInfo.ResetItemListGrid();
            SharedObject2.GetInstance().g_ClickPackageItemList = false;
        }
        else
        {
            SharedObject2.GetInstance().g_PackageItemBuy = true;
            packageShopInfo.CreateItemList();
            packageShopInfo.CreateItemDetailInfo();
            packageShopInfo.OnCamera();
            packageShopInfo.ResetItemListGrid();
        }
    }
    
    /// <summary>
    /// Splits one combined reply into four parts and feeds each inner object to its own handler in
    /// the order stat, supply, equip, basic. A part missing from the reply makes its .stat_info,
    /// .supply_info and so on throw, before any later parts are applied.
    /// </summary>
    private void RecvIngameCommends(string newPacket)
    {
        Debug.Log("RecvIngameCommends");
        IngameCommendsOk outPacket;
        outPacket = JsonMapper.ToObject<IngameCommendsOk>(newPacket);
        RecvStatInfoCommendOK(outPacket.stat_info.stat_info);
        RecvSupplyInfoCommendOK(outPacket.supply_info.supply_info);
        RecvMyEquipCommendOK(outPacket.equip_info.equip_info);
        RecvBasicInfoCommendOK(outPacket.basic_info.char_info);
        // While g_TuturialStopFlage is set, the casting guide is shown only for tutorial number
        // "2" and hidden for every other number. When the flag is clear, the guide is left as it
        // was.
        if (SharedObject2.GetInstance().g_TuturialStopFlage )
        {
            if (SharedObject2.GetInstance().g_TutorialNum == "2")
            {
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_casting1").gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_casting1").gameObject.SetActive(false);
            }
        }
    }
}
