/*
 * Turns JSON server replies into UI and shared game state for item details, tutorials, rankings,
 * collection records, supply refills, invites, friends and raids. Each receive method deserializes
 * its packet with LitJson, then decides where the data goes. It uses SharedObject2 flags and the
 * SendScene value, or whether a named scene object exists. Several flags, such as the
 * package-detail, aqua-ranking and follow-friend flags, are read once and then reset, so the
 * request side must set them before the matching reply arrives. The sort and grade helpers order
 * the raid reward lists and map server grade codes to sprite names and labels.
 */
using UnityEngine;
using System;
using System.Collections;

public partial class PacketAnalyzer_fishing : MonoBehaviour {
/// <summary>
/// Copies the item_info stats into a MyShopDetailInfo as strings, then sends it to exactly one
/// view. The package-detail flag is checked first, then the shop manager, then the level-up shop,
/// and finally the default detail popup.
/// </summary>
private void RecvItemDetailInfo(string newPacket) {

        ItemDetailInfoOK ItemDetailInfoOK = LitJson.JsonMapper.ToObject<ItemDetailInfoOK>(newPacket);

        MyShopDetailInfo DetailInfo = new MyShopDetailInfo ();

        // ToString is called on every field, so each item_info field must be non-null in the
        // packet or the copy throws before any view is updated.
        DetailInfo.Atk = ItemDetailInfoOK.item_info.attack.ToString();
        DetailInfo.CriPer = ItemDetailInfoOK.item_info.critical.ToString();
        DetailInfo.m_ReelSpeed = ItemDetailInfoOK.item_info.reel_speed.ToString();
        DetailInfo.m_TensionRecovery = ItemDetailInfoOK.item_info.tension_recovery.ToString();
        DetailInfo.m_FishTime = ItemDetailInfoOK.item_info.time_enhance.ToString();
        DetailInfo.ExpPer = ItemDetailInfoOK.item_info.exp_inc.ToString();
        DetailInfo.GoldPer = ItemDetailInfoOK.item_info.gold_inc.ToString();
        DetailInfo.BindType = ItemDetailInfoOK.item_info.bind_type.ToString();
        DetailInfo.Desc = ItemDetailInfoOK.item_info.desc.ToString();
        DetailInfo.m_GrowOrEnchant = ItemDetailInfoOK.item_info.grow_or_ench.ToString();
        DetailInfo.m_Ability = ItemDetailInfoOK.item_info.ability.ToString();
        DetailInfo.m_MaxGrowth = ItemDetailInfoOK.item_info.max_growth.ToString();
        DetailInfo.KName = ItemDetailInfoOK.item_info.k_name.ToString();
        DetailInfo.Grade = ItemDetailInfoOK.item_info.item_grade.ToString();
        DetailInfo.m_Parts = ItemDetailInfoOK.item_info.parts.ToString();
        DetailInfo.MaxDur = ItemDetailInfoOK.item_info.max_dur.ToString();
        DetailInfo.NeedLV = ItemDetailInfoOK.item_info.req_lvl.ToString();

        // This flag wins over every other route, even when a MyShopManager is in the scene. It is
        // cleared right after use, so only the one reply that follows the request goes to the
        // package list.
        if (SharedObject2.GetInstance().g_ClickPackageItemDetailList) {
            GlobalFunc.SetItemDetailInfo(DetailInfo, true);
            SharedObject2.GetInstance().g_ClickPackageItemDetailList = false;
            return;
        }

        if (GameObject.Find("MyShopManager")) {
            CMyShopManager MyShopManager = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
            MyShopManager.ShowShopItemDetail(DetailInfo);
        }else if (SharedObject2.GetInstance().m_LevUpShop) {
            CCharacterStatusInfo.Operand.Atk = DetailInfo.Atk;
            CCharacterStatusInfo.Operand.m_ReelSpeed = DetailInfo.m_ReelSpeed;
            CCharacterStatusInfo.Operand.m_TensionRecovery = DetailInfo.m_TensionRecovery;
            CCharacterStatusInfo.Operand.m_FishTime = DetailInfo.m_FishTime;
            CCharacterStatusInfo.Operand.Cri_Per = DetailInfo.CriPer;
            CCharacterStatusInfo.Operand.Gold_Per = DetailInfo.GoldPer;
            CCharacterStatusInfo.Operand.Exp_Per = DetailInfo.ExpPer;
            CCharacterStatusInfo.Operand.m_ItemDesc = DetailInfo.Desc;
            CCharacterStatusInfo.Operand.m_Ability = DetailInfo.m_Ability;

            GameObject StatusPos = GameObject.Find("Item_LevelUp_Shop").transform.FindChild("PanelItemList")
                .FindChild("Panel_Package_popup2").FindChild("Window Root1").FindChild("UIPanel (Clipped View)")
                .FindChild("UIGrid").FindChild("STAT").gameObject;
            GameObject DescPos = GameObject.Find("Item_LevelUp_Shop").transform.FindChild("PanelItemList")
                .FindChild("Panel_Package_popup2").FindChild("Window Root1").FindChild("UIPanel (Clipped View)")
                .FindChild("UIGrid").FindChild("TEXT").gameObject;

            // InitDetailInfo runs before ShowDetailInfo on the same two objects, so the panel is
            // reset before the new values from Operand are drawn.
            CCharacterStatusInfo.InitDetailInfo(ref StatusPos, ref DescPos);
            CCharacterStatusInfo.ShowDetailInfo(ref StatusPos, ref DescPos);

        } else{
            // When no flag or shop object applies, the shared detail popup is used with false,
            // while the package-list path above passes true.
            GlobalFunc.SetItemDetailInfo(DetailInfo, false);
        }


}
/// <summary>
/// Fills the tutorial list panel from the reply. Entry i writes to the child named Panel_(i+1), so
/// the first entry goes to Panel_1 and the reply may hold no more entries than the panel has
/// numbered children.
/// </summary>
private void RecvTutorialListOK(string newPacket) {


        TutorialListOK TutorialListOK = LitJson.JsonMapper.ToObject<TutorialListOK>(newPacket);

        // An empty list leaves the panel untouched. The panel is not even looked up in that case.
        if (TutorialListOK.tutorial_list.Count <= 0) {
            return;
        }

        GameObject ListPanel = GameObject.Find("UI").transform.FindChild("Camera").FindChild("Anchor")
            .FindChild("Panel_TutorialList").gameObject;

        for (int i = 0; i < TutorialListOK.tutorial_list.Count; i++) {

            // Both counts must parse as integers, because Convert.ToInt32 throws on non-numeric
            // text.
            int iRewardCnt = Convert.ToInt32(TutorialListOK.tutorial_list[i].reward_cnt.ToString());
            int iMaxReward = Convert.ToInt32(TutorialListOK.tutorial_list[i].max_reward.ToString());

            // The shown current count is capped at the maximum. For example, reward_cnt 5 with
            // max_reward 3 shows 3 / 3, while reward_cnt 2 shows 2 / 3.
            if (iRewardCnt >= iMaxReward) {
                ListPanel.transform.FindChild("Panel_" + (i + 1)).FindChild("Label_nownum").gameObject.GetComponent<UILabel>().text =
                TutorialListOK.tutorial_list[i].max_reward.ToString();
                ListPanel.transform.FindChild("Panel_" + (i + 1)).FindChild("Label_maxnum").gameObject.GetComponent<UILabel>().text =
                TutorialListOK.tutorial_list[i].max_reward.ToString();
            } else {
                ListPanel.transform.FindChild("Panel_" + (i + 1)).FindChild("Label_nownum").gameObject.GetComponent<UILabel>().text =
                TutorialListOK.tutorial_list[i].reward_cnt.ToString();
                ListPanel.transform.FindChild("Panel_" + (i + 1)).FindChild("Label_maxnum").gameObject.GetComponent<UILabel>().text =
                TutorialListOK.tutorial_list[i].max_reward.ToString();
            }

            // The click handler gets the raw reward_cnt, not the capped value, so it can see a
            // count above the maximum.
            ListPanel.transform.FindChild("Panel_" + (i + 1)).gameObject.GetComponent<ClickTutorialPenal>().m_RewardCnt =
                TutorialListOK.tutorial_list[i].reward_cnt.ToString();

            ListPanel.transform.FindChild("Panel_" + (i + 1)).gameObject.GetComponent<ClickTutorialPenal>().m_MaxCnt =
                TutorialListOK.tutorial_list[i].max_reward.ToString();

        }

}

/// <summary>
/// Fills the current ranking list for whichever screen SendScene names. A reply that arrives while
/// SendScene is any other scene is parsed and then dropped.
/// </summary>
private void RecvRankingCurrOK(string newPacket) {


        RankingCurrOK RankingRewardItemOK = LitJson.JsonMapper.ToObject<RankingCurrOK>(newPacket);

        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_RANKING_INFO) {

            RankingManager RankingInfo = GameObject.Find("RankingManager").GetComponent<RankingManager>();

            // The list is cleared and the manager reset before refilling, so a repeated reply
            // replaces the rows instead of adding to them.
            RankingInfo.m_NewRankingDataList.Clear();
            RankingInfo.Reset();

            for (int i = 0; i < RankingRewardItemOK.ranking.Count; i++) {

                // NewRankingDataInfo is a struct, since it is used after field assignment with no
                // constructor. Each Add stores a copy, so reusing the variable on the next pass
                // does not change earlier rows.
                NewRankingDataInfo tempNewRankingData;
                tempNewRankingData.m_Rank = RankingRewardItemOK.ranking[i].rank.ToString();
                tempNewRankingData.m_CharID = RankingRewardItemOK.ranking[i].char_id.ToString();
                tempNewRankingData.m_CharLev = RankingRewardItemOK.ranking[i].char_lvl.ToString();
                tempNewRankingData.m_RankPoint = RankingRewardItemOK.ranking[i].rank_point.ToString();
                tempNewRankingData.m_FriendFlag = RankingRewardItemOK.ranking[i].friend_flag;

                RankingInfo.m_NewRankingDataList.Add(tempNewRankingData);
            }

            string TempMyRank = RankingRewardItemOK.my_rank.rank.ToString();
            string MyRankPoint = RankingRewardItemOK.my_rank.rank_point.ToString();

            // The ranking panel is built only after the list is complete, and then the player's
            // own rank row is set from my_rank.
            RankingInfo.SetRankingPenal();
            RankingInfo.SetMyRankingPenal(TempMyRank, MyRankPoint);

        } else if (SharedObject2.GetInstance().SendScene == eScene.SCENE_EVENT_AQUA_RANKING) {

            // The aqua event screen keeps its rows inside AquaEventRanking. InitRankingData takes
            // the place of the Clear and Reset used by the branch above.
            AquaEventRanking AquaEventRankingInfo = GameObject.Find("AquaEventRanking").GetComponent<AquaEventRanking>();

            AquaEventRankingInfo.InitRankingData();

            for (int i = 0; i < RankingRewardItemOK.ranking.Count; i++) {

                CurrRankingData tempCurrRankingData;
                tempCurrRankingData.m_Rank = RankingRewardItemOK.ranking[i].rank.ToString();
                tempCurrRankingData.m_CharID = RankingRewardItemOK.ranking[i].char_id.ToString();
                tempCurrRankingData.m_CharLv = RankingRewardItemOK.ranking[i].char_lvl.ToString();
                tempCurrRankingData.m_RankPoint = RankingRewardItemOK.ranking[i].rank_point.ToString();
                tempCurrRankingData.m_FriendFlag = RankingRewardItemOK.ranking[i].friend_flag;

                AquaEventRankingInfo.AddCurrRankingData(tempCurrRankingData);
            }

            string TempMyRank = RankingRewardItemOK.my_rank.rank.ToString();
            string MyRankPoint = RankingRewardItemOK.my_rank.rank_point.ToString();

            AquaEventRankingInfo.SetRankingPenal();
            AquaEventRankingInfo.SetMyRankingPenal(TempMyRank, MyRankPoint);
        }


}

/// <summary>
/// Loads the prize table for the ranking or aqua event screen, chosen by SendScene. The two screens
/// store it in different shapes.
/// </summary>
private void RecvRankingRewardItemOK(string newPacket) {

        RankingRewardItemOK RankingRewardItemOK = LitJson.JsonMapper.ToObject<RankingRewardItemOK>(newPacket);

        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_RANKING_INFO) {

            RankingManager RankingInfo = GameObject.Find("RankingManager").GetComponent<RankingManager>();

            RankingInfo.m_RankingRewardItemList.Clear();

            // Ranking screen shape: one RewardItemInfo per rank, each with its own new list of
            // rewards. For example, a rank with three rewards becomes one entry that holds a
            // three-item list.
            for (int i = 0; i < RankingRewardItemOK.prize_list.Count; i++) {

                RewardItemInfo tempRewardItem;
                tempRewardItem.m_Rank = RankingRewardItemOK.prize_list[i].rank.ToString();
                // A new List is made for each rank. This matters because the struct holds only a
                // reference, so sharing one list would merge the rewards of every rank.
                tempRewardItem.m_RewardItem = new System.Collections.Generic.List<RewardItem>();

                for (int j = 0; j < RankingRewardItemOK.prize_list[i].reward.Count; j++) {

                    RewardItem rewardItem;
                    rewardItem.m_RewardID = RankingRewardItemOK.prize_list[i].reward[j].reward_id.ToString();
                    rewardItem.m_RewardType = RankingRewardItemOK.prize_list[i].reward[j].reward_type.ToString();
                    rewardItem.m_RewardQty = RankingRewardItemOK.prize_list[i].reward[j].reward_qty.ToString();
                    rewardItem.m_RewardGrade = RankingRewardItemOK.prize_list[i].reward[j].reward_grade.ToString();

                    tempRewardItem.m_RewardItem.Add(rewardItem);
                }

                RankingInfo.m_RankingRewardItemList.Add(tempRewardItem);
            }

            RankingInfo.SetRankingRewardItemPenal();

        } else if (SharedObject2.GetInstance().SendScene == eScene.SCENE_EVENT_AQUA_RANKING) {

            AquaEventRanking AquaEventRankingInfo = GameObject.Find("AquaEventRanking").GetComponent<AquaEventRanking>();

            // Aqua shape: the table is flat, with one RewardItemData per reward that repeats its
            // rank. The same rank with three rewards yields three records.
            AquaEventRankingInfo.InitRewardItemData();

            for (int i = 0; i < RankingRewardItemOK.prize_list.Count; i++) {

                RewardItemData tempRewardItemData;
                // The rank is set once per prize entry, and only the reward fields are overwritten
                // inside the inner loop. Each AddRankingRewardData call receives a copy of the
                // struct as it stands at that moment.
                tempRewardItemData.m_Rank = RankingRewardItemOK.prize_list[i].rank;


                for (int j = 0; j < RankingRewardItemOK.prize_list[i].reward.Count; j++) {
                    tempRewardItemData.m_RewardID = RankingRewardItemOK.prize_list[i].reward[j].reward_id.ToString();
                    tempRewardItemData.m_RewardType = RankingRewardItemOK.prize_list[i].reward[j].reward_type.ToString();
                    tempRewardItemData.m_RewardQty = RankingRewardItemOK.prize_list[i].reward[j].reward_qty.ToString();
                    tempRewardItemData.m_RewardGrade = RankingRewardItemOK.prize_list[i].reward[j].reward_grade.ToString();

                    AquaEventRankingInfo.AddRankingRewardData(tempRewardItemData);

                }
            }

            AquaEventRankingInfo.SetRewardItemPenal();
        }


}

/// <summary>
/// Shows or hides the aqua event reward button from curr_yn. This happens only while
/// g_EventAquaRanking is set, and the flag is cleared afterwards so later replies are ignored.
/// </summary>
private void RankingPrevRewardOK(string newPacket) {

        RankingPrevRewardOK PrevRewardOK = LitJson.JsonMapper.ToObject<RankingPrevRewardOK>(newPacket);
        string currYN = PrevRewardOK.curr_yn.ToString();

        if (SharedObject2.GetInstance().g_EventAquaRanking) {
            // Only the exact string "Y" enables the button. Any other value, including empty,
            // shows the Reward_False object instead.
            if (currYN == "Y") {
                GameObject.Find("EventPopuo_Rank").transform.FindChild("Camera/Anchor/Rank/Window Root_Reward/UIPanel (Window)/Button_Reward")
                    .gameObject.SetActive(true);
                GameObject.Find("EventPopuo_Rank").transform.FindChild("Camera/Anchor/Rank/Window Root_Reward/UIPanel (Window)/Reward_False")
                    .gameObject.SetActive(false);
            } else {
                GameObject.Find("EventPopuo_Rank").transform.FindChild("Camera/Anchor/Rank/Window Root_Reward/UIPanel (Window)/Reward_False")
                    .gameObject.SetActive(true);
                GameObject.Find("EventPopuo_Rank").transform.FindChild("Camera/Anchor/Rank/Window Root_Reward/UIPanel (Window)/Button_Reward")
                    .gameObject.SetActive(false);
            }

            SharedObject2.GetInstance().g_EventAquaRanking = false;

        }
}

/// <summary>
/// Writes the player's best record and the top record into the PopupFishInfo panels. Each grade
/// sprite is shown only when its grade string is non-empty.
/// </summary>
private void RecvCoollectionTopRecord(string newPacket) {


        CollectionTopRecordOK CollectionTopRecordOK = LitJson.JsonMapper.ToObject<CollectionTopRecordOK>(newPacket);

        string myHeight = CollectionTopRecordOK.my_record.height.ToString();
        string myGrade = CollectionTopRecordOK.my_record.grade.ToString();
        string topHeight = CollectionTopRecordOK.top_record.height.ToString();
        string topName = CollectionTopRecordOK.top_record.char_id.ToString();
        string topChrLvl = CollectionTopRecordOK.top_record.char_lvl.ToString();
        string topGrade = CollectionTopRecordOK.top_record.grade.ToString();

        // The length label is set even when the grade is empty, so a record with no grade still
        // shows its height.
        GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("PopupFishInfo")
            .FindChild("PanelMyRanking").FindChild("LabelLength").gameObject.GetComponent<UILabel>().text = myHeight;
        if (myGrade != string.Empty) {
            GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("PopupFishInfo")
            .FindChild("PanelMyRanking").FindChild("PanelRankImage").FindChild("Sprite (grade_s)").gameObject.SetActive(true);
            GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("PopupFishInfo")
                .FindChild("PanelMyRanking").FindChild("PanelRankImage").FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName =
                GetRecordGrade(myGrade);
        } else {
            GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("PopupFishInfo")
            .FindChild("PanelMyRanking").FindChild("PanelRankImage").FindChild("Sprite (grade_s)").gameObject.SetActive(false);
        }
        GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("PopupFishInfo")
            .FindChild("PanelNumberOne").FindChild("LabelUserName").gameObject.GetComponent<UILabel>().text = topName;
        GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("PopupFishInfo")
            .FindChild("PanelNumberOne").FindChild("LabelFishlength").gameObject.GetComponent<UILabel>().text = topHeight;


        // The top record uses the same rule as the player's record: an empty grade hides the
        // sprite.
        if (topGrade != string.Empty) {
            GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("PopupFishInfo")
            .FindChild("PanelNumberOne").FindChild("PanelRankImage").FindChild("Sprite (grade_s)").gameObject.SetActive(true);
            GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("PopupFishInfo")
                .FindChild("PanelNumberOne").FindChild("PanelRankImage").FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName =
                GetRecordGrade(topGrade);
        } else {
            GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("PopupFishInfo")
                .FindChild("PanelNumberOne").FindChild("PanelRankImage").FindChild("Sprite (grade_s)").gameObject.SetActive(false);
            // With an empty grade, GetRecordGrade returns an empty string, so this assignment
            // leaves the hidden sprite with an empty sprite name.
            GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("PopupFishInfo")
                .FindChild("PanelNumberOne").FindChild("PanelRankImage").FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName =
                GetRecordGrade(topGrade);
        }

}

/// <summary>
/// Maps grade codes "1" to "5" onto sprite names in rising order, from grade_c up to grade_ss. Any
/// other input, including empty, returns string.Empty.
/// </summary>
private string GetRecordGrade(string grade) {

        string strSpriteName = string.Empty;


        switch (grade) {
            case "1":
                strSpriteName = "grade_c";
                break;
            case "2":
                strSpriteName = "grade_b";
                break;
            case "3":
                strSpriteName = "grade_a";
                break;
            case "4":
                strSpriteName = "grade_s";
                break;
            case "5":
                strSpriteName = "grade_ss";
                break;
        }

        return strSpriteName;
}

/// <summary>
/// Runs when a supply item has run out in game. Based on m_EmptySupplyItem, it picks a fixed
/// default item, records it as the current selection, asks the server to equip it, and opens the
/// basic popup with a matching message.
/// </summary>
private void NoRecvSupplyItem() {

        PacketSender PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender")
            .GetComponent<PacketSender>();

        // The popup text comes from this shared table by string key. A key that is missing would
        // make ToString throw.
        Hashtable KoreaHashTable = CConvertKorean.KoreaHashTable;

        // Only "Bait" and "Line" are handled. Any other value, including empty, sends nothing and
        // shows no popup.
        if (SharedObject2.GetInstance().m_EmptySupplyItem == "Bait") {

            // SelectItemCtg and SelectItemID are set before the send, so they already hold this
            // item when the equip reply is handled.
            SharedObject2.GetInstance().SelectItemCtg = "2";
            SharedObject2.GetInstance().SelectItemID = "B3010_2_Bait_1";
            PacketSender.SendSupplyEquipInfo("B3010_2_Bait_1", eScene.SCENE_IN_GAME);
            GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject.SetActive(true);
            GameObject.Find("Popup_Basic").transform.FindChild("Camera").FindChild("Anchor/popup_a-1/text")
                .gameObject.GetComponent<UILabel>().text = KoreaHashTable["87"].ToString();
        } else if (SharedObject2.GetInstance().m_EmptySupplyItem == "Line") {

            SharedObject2.GetInstance().SelectItemCtg = "1";
            SharedObject2.GetInstance().SelectItemID = "B1000_1_Fishinggut_1";
            PacketSender.SendSupplyEquipInfo("B1000_1_Fishinggut_1", eScene.SCENE_IN_GAME);
            GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject.SetActive(true);
            GameObject.Find("Popup_Basic").transform.FindChild("Camera").FindChild("Anchor/popup_a-1/text")
                .gameObject.GetComponent<UILabel>().text = KoreaHashTable["139"].ToString();
        }
}

/// <summary>
/// Turns on the SpriteGrade child and sets its sprite from the item grade. A code outside "0" to
/// "3" leaves the sprite visible but keeps its previous name.
/// </summary>
private void SetItemGrade(GameObject penal, string grade) {

        penal.transform.FindChild("SpriteGrade").gameObject.SetActive(true);

        switch (grade) {
            // These codes follow a different order from the sort table in SortRaidItemList, where
            // "1" ranks highest, then "3", then "2", then "0".
            case "0":               //보통
                penal.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = "grade_normal";
                break;
            case "1":               //매우 귀한..
                penal.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = "grade_legend";
                break;
            case "2":               //조금 귀한..
                penal.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = "grade_rare";
                break;
            case "3":
                penal.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = "grade_unique";
                break;

        }
}

/// <summary>
/// Turns on LabelParts and fills it from the text table by parts number. Codes "0" to "8" use keys
/// "48" to "56", "9" uses "58", and "10" uses "23". Any other code leaves the label visible with
/// its old text.
/// </summary>
private void SetItemPartsName(GameObject obj, string partsNum) {

        obj.transform.FindChild("LabelParts").gameObject.SetActive(true);

        Hashtable KoreaHashTable = CConvertKorean.KoreaHashTable;

        switch (partsNum) {
            case "0":
                obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = KoreaHashTable["48"].ToString();
                break;
            case "1":
                obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = KoreaHashTable["49"].ToString();
                break;
            case "2":
                obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = KoreaHashTable["50"].ToString();
                break;
            case "3":
                obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = KoreaHashTable["51"].ToString();
                break;
            case "4":
                obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = KoreaHashTable["52"].ToString();
                break;
            case "5":
                obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = KoreaHashTable["53"].ToString();
                break;
            case "6":
                obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = KoreaHashTable["54"].ToString();
                break;
            case "7":
                obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = KoreaHashTable["55"].ToString();
                break;
            case "8":
                obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = KoreaHashTable["56"].ToString();
                break;
            case "9":
                obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = KoreaHashTable["58"].ToString();
                break;
            case "10":
                obj.transform.FindChild("LabelParts").GetComponent<UILabel>().text = KoreaHashTable["23"].ToString();
                break;
        }
}

/// <summary>
/// Rebuilds the raid reward grid. It removes the old items, sorts the new list, creates one
/// Raid_Item prefab per reward with icon, grade frame, level, name, grade sprite and parts label,
/// then asks the grid to lay them out.
/// </summary>
private void RecvRaidRewardList(string newPacket) {

        RaidRewardList RaidRewardList = LitJson.JsonMapper.ToObject<RaidRewardList>(newPacket);
        GameObject p_grid = GameObject.Find("UI Root (2DStageSelect)").transform.FindChild("Camera/Anchor_Raid/Raid_Item_List/UIPanel (Clipped View)/UIGrid").gameObject;

        // Unity's Destroy takes effect at the end of the frame, so childCount does not shrink
        // during this loop and every old child is destroyed.
        for(int i = 0; i < p_grid.transform.childCount;i++) {
            Destroy(p_grid.transform.GetChild(i).gameObject);
        }

        p_grid.SetActive(false);
        p_grid.SetActive(true);

        // Sorting happens before the items are created, and each item is named by its position.
        // The GameObject names "0", "1" and so on therefore follow the sorted order.
        RaidRewardList.reward_list.Sort(SortRaidItemList);

        for(int i = 0; i < RaidRewardList.reward_list.Count; i++) {
            GameObject g_Item = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Raid_Item"));
            // After the item is parented to the grid, its local position and scale are reset to
            // zero and one, so the prefab's own transform does not carry over into the grid.
            g_Item.transform.parent = p_grid.transform;
            g_Item.name = i.ToString();
            g_Item.transform.localPosition = new Vector3(0, 0, 0);
            g_Item.transform.localScale = new Vector3(1, 1, 1);

            GlobalFunc.SetIcon(g_Item, RaidRewardList.reward_list[i].reward_id, "0");

            string sGrade = GlobalFunc.GetGradeIconByGrade(RaidRewardList.reward_list[i].item_grade);
            g_Item.transform.Find("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = sGrade;


            g_Item.transform.Find("LabelNowLv").gameObject.GetComponent<UILabel>().text = RaidRewardList.reward_list[i].req_lvl;

            g_Item.transform.Find("LabelItemName").gameObject.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(RaidRewardList.reward_list[i].reward_id);

            SetItemGrade(g_Item, RaidRewardList.reward_list[i].item_grade);

            SetItemPartsName(g_Item, RaidRewardList.reward_list[i].parts);
        }

        // repositionNow makes the UIGrid rearrange its children. The shared ResetGrid call then
        // runs on the same grid.
        p_grid.GetComponent<UIGrid>().repositionNow = true;
        Singleton<SharedObject2>.GetInstance().ResetGrid(p_grid);
}

/// <summary>
/// Comparison for List.Sort. Non-supply rewards come before supply. Next, a higher grade rank comes
/// first, using the table sort[grade]. Last, a higher required level comes first.
/// </summary>
private int SortRaidItemList(RewardList i1, RewardList i2) {
        int i1_val = 0;
        int i2_val = 0;

        // Supply items get key 1 and everything else gets 0, so a smaller key sorts earlier. For
        // example, equipment compared with supply returns -1, which puts the equipment first.
        if (i1.reward_type == "supply") i1_val = 1;
        if (i2.reward_type == "supply") i2_val = 1;

        if (i1_val < i2_val)
            return -1;
        if (i1_val > i2_val)
            return 1;

        // The index is the grade code and the value is its rank: "0" is 0, "2" is 1, "3" is 2 and
        // "1" is 3. Grades must parse to 0 through 3 to index this table. For example, grade "1"
        // against "3" compares 3 with 2 and returns -1, so the grade "1" item comes first.
        int[] sort = new int[4] { 0, 3, 1, 2 };

        if (sort[System.Int32.Parse(i1.item_grade)] < sort[System.Int32.Parse(i2.item_grade)])
            return 1;
        if (sort[System.Int32.Parse(i1.item_grade)] > sort[System.Int32.Parse(i2.item_grade)])
            return -1;

        // Levels are compared in descending order. For example, req_lvl "30" against "10" returns
        // -1, so the level 30 item comes first. Both values must be integer strings.
        if (System.Int32.Parse(i1.req_lvl) < System.Int32.Parse(i2.req_lvl))
            return 1;
        if (System.Int32.Parse(i1.req_lvl) > System.Int32.Parse(i2.req_lvl))
            return -1;

        return 0;
}

private void RecvKakaoFriendOK(string newPacket) {

}

/// <summary>
/// Fills the super raid button's list from the reply and opens the request window. If the list is
/// empty, it hides the button and any fake list, and shows a basic popup message instead.
/// </summary>
private void RecvSuperRaidListOK(string newPacket) {



        SuperRaidListOK SuperRaidListOK = LitJson.JsonMapper.ToObject<SuperRaidListOK>(newPacket);

        GameObject StageSelector_NewFish = GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_mainbutton/ButtonSuperRaid").gameObject;

        if (SuperRaidListOK.super_raid_list.Count > 0) {
            ClickRaidFishListBtn temp_raidlist = StageSelector_NewFish.GetComponent<ClickRaidFishListBtn>();
            for (int i = 0; i < SuperRaidListOK.super_raid_list.Count; i++) {

                // default() zeroes the struct first, so any field not copied below keeps its
                // default value.
                SuperRaidData tempSuperRaidData = default(SuperRaidData);

                tempSuperRaidData.super_raid_seq = SuperRaidListOK.super_raid_list[i].super_raid_seq;
                tempSuperRaidData.owner_id = SuperRaidListOK.super_raid_list[i].owner_id;
                tempSuperRaidData.fish_id = SuperRaidListOK.super_raid_list[i].fish_id;
                tempSuperRaidData.max_hp = SuperRaidListOK.super_raid_list[i].max_hp;
                tempSuperRaidData.remain_hp = SuperRaidListOK.super_raid_list[i].remain_hp;
                tempSuperRaidData.height = SuperRaidListOK.super_raid_list[i].height;
                tempSuperRaidData.weight = SuperRaidListOK.super_raid_list[i].weight;
                tempSuperRaidData.grade = SuperRaidListOK.super_raid_list[i].grade;
                tempSuperRaidData.rarity = SuperRaidListOK.super_raid_list[i].rarity;
                tempSuperRaidData.factor = SuperRaidListOK.super_raid_list[i].factor;
                tempSuperRaidData.remain_sec = SuperRaidListOK.super_raid_list[i].remain_sec;
                tempSuperRaidData.enable_reward_yn = SuperRaidListOK.super_raid_list[i].enable_reward_yn;
                tempSuperRaidData.region_id = SuperRaidListOK.super_raid_list[i].region_id;
                tempSuperRaidData.stage_id = SuperRaidListOK.super_raid_list[i].stage_id;
                tempSuperRaidData.time_limit = SuperRaidListOK.super_raid_list[i].time_limit;
                tempSuperRaidData.max_sec = SuperRaidListOK.super_raid_list[i].max_sec;
                // The display name comes from the local fish database, keyed by fish_id parsed as
                // an integer. fish_id must therefore be numeric, or Convert.ToInt32 throws.
                tempSuperRaidData.fish_Name = XmlDatabase.GetInstance().GetFishInfo(Convert.ToInt32(tempSuperRaidData.fish_id)).m_sKName;

                temp_raidlist.SetRaidListData(tempSuperRaidData);
            }
            // StartCreate runs once, after every raid entry has been passed in through
            // SetRaidListData.
            temp_raidlist.StartCreate();

            GameObject temp = GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Request").gameObject;
            temp.SetActive(true);

        } else {
            // This lookup is by full path and checked for null, unlike the other lookups here, so
            // a missing Front_Fake_List is skipped instead of throwing.
            GameObject temp = GameObject.Find("UI/Camera/Anchor/Window Root_Request/UIPanel (Window)/Front_Fake_List");
            if (temp != null)
                temp.SetActive(false);

            StageSelector_NewFish.SetActive(false);

            GameObject ObjectTemp = GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject;

            Hashtable KoreaHashTable = CConvertKorean.KoreaHashTable;

            ObjectTemp.transform.FindChild("Anchor/popup_a-1/text")
                .gameObject.GetComponent<UILabel>().text = KoreaHashTable["171"].ToString();

            ObjectTemp.SetActive(true);
        }
}

/// <summary>
/// For accounts that are not guest logins, sends a milestone event when the invite count is exactly
/// 10, 20 or 30. A count such as 15 sends nothing.
/// </summary>
private void RecvInviteKakaoListOK(string newPacket) {

        if (SharedObject2.GetInstance().g_GuestLogin) return;

        InviteKakaoListOK InviteKakaoListOK = LitJson.JsonMapper.ToObject<InviteKakaoListOK>(newPacket);

        if (InviteKakaoListOK.current_cnt.ToString() != null && InviteKakaoListOK.current_cnt.ToString() != string.Empty) {
            // current_cnt must be an integer string, because Convert.ToInt32 throws on other text.
            int ItemNum = Convert.ToInt32(InviteKakaoListOK.current_cnt.ToString());

            switch (ItemNum) {
                case 10:
                    Partytrack.sendEvent("mgm_10");
                    break;
                case 20:
                    Partytrack.sendEvent("mgm_20");
                    break;
                case 30:
                    Partytrack.sendEvent("mgm_30");
                    break;
            }
        }

}

private void RecvInviteAfterSendOK(string newPacket) {

}

/// <summary>
/// Updates the friend scroll after a follow reply, but only while a FriendScene object exists.
/// </summary>
private void RecvFollowFriendOK(string newPacket) {

        if (GameObject.Find("FriendScene")) {
            CreateScrool FriendScroll = GameObject.Find("FriendScene").GetComponent<CreateScrool>();

            // When the follow flag is set, only the one stored friend ID is removed from the list
            // and the flag is cleared. Otherwise the whole friend list is rebuilt.
            if (SharedObject2.GetInstance().g_FollowFrinedFlage) {
                FriendScroll.DeleteFollowList(SharedObject2.GetInstance().g_FollowFriendID);
                SharedObject2.GetInstance().g_FollowFrinedFlage = false;
            } else {
                FriendScroll.ResetFriendList();
            }
        }

}

/// <summary>
/// Loads one super raid's state into the SuperRaidRecordList component. This covers rank rows,
/// reward rows, timers, reward availability, chum details, owner and fish. It then builds the view.
/// </summary>
private void RecvSuperRaidRecordInfoOK(string newPacket) {

        SuperRaidInfoOK SuperRaidInfoOK = LitJson.JsonMapper.ToObject<SuperRaidInfoOK>(newPacket);

        if (GameObject.Find("UI")) {
            SuperRaidRecordList SuperRaidRecordSetter = GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish")
                .gameObject.GetComponent<SuperRaidRecordList>();

            for (int i = 0; i < SuperRaidInfoOK.rank.Count; i++) {
                SuperRaidInfoData infoData;
                infoData.m_Rank = SuperRaidInfoOK.rank[i].rank;
                infoData.m_Deal = SuperRaidInfoOK.rank[i].deal;
                infoData.m_CharID = SuperRaidInfoOK.rank[i].char_id;
                infoData.m_CharLev = SuperRaidInfoOK.rank[i].char_lvl;
                infoData.m_FriendFlag = SuperRaidInfoOK.rank[i].friend_flag;
                infoData.m_DealCnt = SuperRaidInfoOK.rank[i].deal_cnt;

                // Rank rows and reward rows are passed in one by one through the setter before any
                // view-building call runs.
                SuperRaidRecordSetter.SetSuperRaidInfoData(infoData);
            }

            for (int i = 0; i < SuperRaidInfoOK.reward_list.Count; i++) {
                SuperRaidRewardInfoData rewardData;

                rewardData.m_RewardType = SuperRaidInfoOK.reward_list[i].reward_type;
                rewardData.m_RewardID = SuperRaidInfoOK.reward_list[i].reward_id;
                rewardData.m_RewardQty = SuperRaidInfoOK.reward_list[i].reward_qty;
                rewardData.m_Parts = SuperRaidInfoOK.reward_list[i].parts;
                rewardData.m_ReqLev = SuperRaidInfoOK.reward_list[i].req_lvl;
                rewardData.m_ItemGrade = SuperRaidInfoOK.reward_list[i].item_grade;

                SuperRaidRecordSetter.SetSuperRaidRewardData(rewardData);
            }

            // The reward list is sorted with the same rules as the raid reward grid: non-supply
            // first, then grade rank, then required level in descending order.
            SuperRaidRecordSetter.m_SuperRaidRewardList.Sort(SortSuperRaidRewardList);

            SuperRaidRecordSetter.m_CurSec = SuperRaidInfoOK.info.remain_sec;
            SuperRaidRecordSetter.m_MaxSec = SuperRaidInfoOK.info.max_sec;
            SuperRaidRecordSetter.m_RewardYN = SuperRaidInfoOK.info.enable_reward_yn;
            SuperRaidRecordSetter.m_CastingType = SuperRaidInfoOK.chum.casting_type.ToString();
            SuperRaidRecordSetter.m_ChumID = SuperRaidInfoOK.chum.chum_id.ToString();
            SuperRaidRecordSetter.m_ChumGrade = SuperRaidInfoOK.chum.item_grade.ToString();
            SuperRaidRecordSetter.m_OwnerID = SuperRaidInfoOK.info.owner_id.ToString();
            SuperRaidRecordSetter.m_FishHeight = SuperRaidInfoOK.info.height.ToString();

            SuperRaidRecordSetter.m_FishID = SuperRaidInfoOK.info.fish_id.ToString();            
            // The fish ID and grade are also stored in SharedObject2, so code outside this window
            // can read which raid fish was last opened.
            Singleton<SharedObject2>.GetInstance().g_SuperRaidFishID = SuperRaidRecordSetter.m_FishID;
            SharedObject2.GetInstance().g_CurClickRaidFishGrade = SuperRaidInfoOK.info.grade;

            // SetRaidFishInfo runs after every field above is assigned. InitList and CreateStart
            // run last, so the lists are built from the data as it is now.
            SuperRaidRecordSetter.SetRaidFishInfo();

            SuperRaidRecordSetter.InitList();
            SuperRaidRecordSetter.CreateStart();
        }


}

/// <summary>
/// Same three-step comparison as SortRaidItemList, applied to SuperRaidRewardInfoData fields. Item
/// grades must again parse to 0 through 3, and required levels must be integers.
/// </summary>
private int SortSuperRaidRewardList(SuperRaidRewardInfoData i1, SuperRaidRewardInfoData i2) {
        int i1_val = 0;
        int i2_val = 0;

        if (i1.m_RewardType == "supply") i1_val = 1;
        if (i2.m_RewardType == "supply") i2_val = 1;

        if (i1_val < i2_val)
            return -1;
        if (i1_val > i2_val)
            return 1;

        int[] sort = new int[4] { 0, 3, 1, 2 };

        if (sort[System.Int32.Parse(i1.m_ItemGrade)] < sort[System.Int32.Parse(i2.m_ItemGrade)])
            return 1;
        if (sort[System.Int32.Parse(i1.m_ItemGrade)] > sort[System.Int32.Parse(i2.m_ItemGrade)])
            return -1;

        if (System.Int32.Parse(i1.m_ReqLev) < System.Int32.Parse(i2.m_ReqLev))
            return 1;
        if (System.Int32.Parse(i1.m_ReqLev) > System.Int32.Parse(i2.m_ReqLev))
            return -1;

        return 0;
}

/// <summary>
/// Starts fishing through the ClickGoRaid component on the stored raid list object, then sets the
/// shared fish class.
/// </summary>
private void RecvRaidJoinOK(string newPacket) {


        RaidJoinOK RaidJoinOK = LitJson.JsonMapper.ToObject<RaidJoinOK>(newPacket);

        SharedObject2.GetInstance().g_RaidList.GetComponent<ClickGoRaid>().StartFising();
        SharedObject2.GetInstance().g_FishClass = "4";

        
}
}
