/*
 * Turns server replies about item details, synthesis and transmutation targets, and aquariums into
 * game state and UI changes. Each handler parses its JSON with LitJson, then writes the values
 * into static holders, the SharedObject2 singleton or UI objects found by name or path. The
 * item-detail handler branches on the scene stored in SharedObject2.SendScene. The in-game repair
 * branch returns early. The my-item and shop branches fill CMyItemDetailInfo before calling the
 * panel that shows it, and every path except repair ends by filling the stat-gap values and
 * calling ShowStateGap. Most aquarium handlers answer by sending follow-up requests through
 * PacketSender so lists and main info are refreshed.
 */
using UnityEngine;
using LitJson;

public partial class PacketAnalyzer_fishing : MonoBehaviour {
    // 내상점 상세보기
    private void RecvMyitemDetailInfoOK(string newpacket) {
        // The scene stored in SendScene picks which branch below handles this reply. A scene other
        // than the three checked still reaches the stat-gap block at the end.
        eScene scene = SharedObject2.GetInstance().SendScene;
        // x is only assigned in the my-item info scene, and only that branch reads it later, so it
        // can stay null in the other scenes.
        cMyRoomPanel x = null;

        // The category check happens before parsing: if no category is selected in the room panel,
        // the reply is dropped and nothing is updated.
        if (scene == eScene.SCENE_MYITEM_INFO) {
            x = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
            if (x.mSelectedCategory == string.Empty) {
                Debug.Log("*** RETURN ***");
                return;
            }
        }

        // The packet is parsed once. myitem_info feeds the item fields and stat_diff feeds the
        // comparison values at the end.
        MyitemInfoOK y = JsonMapper.ToObject<MyitemInfoOK>(newpacket);
        // The repair branch ends with its own return, so the stat-gap comparison below never runs
        // for in-game repair.
        if (scene == eScene.SCENE_INGAME_REPAIR)
        {
            // The repair button under PanelpopupEq is turned on even when no InvenList object is
            // found further down.
            CMyItemDetailInfo.mRepairCost = y.myitem_info.repair_cost.ToString();
            GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("ButtonRepair").gameObject.SetActive(true);

            // 인게임 수리
            MySupplyItemDetailInfo.m_Desc = y.myitem_info.desc.ToString();
            // Stats are kept as strings in MySupplyItemDetailInfo. They are set before
            // GlobalFunc.ShowIngameSupplyDetailInfo is called at the end of this branch.
            MySupplyItemDetailInfo.m_CriPer = y.myitem_info.critical.ToString();
            MySupplyItemDetailInfo.m_ReelSpeed = y.myitem_info.reel_speed.ToString();
            MySupplyItemDetailInfo.m_TensionRecovery = y.myitem_info.tension_recovery.ToString();
            MySupplyItemDetailInfo.m_FishTime = y.myitem_info.time_enhance.ToString();
            MySupplyItemDetailInfo.m_Atk = y.myitem_info.attack.ToString();
            MySupplyItemDetailInfo.m_ExpPer = y.myitem_info.exp_inc.ToString();
            MySupplyItemDetailInfo.m_GoldPer = y.myitem_info.gold_inc.ToString();

            CMyItemDetailInfo.mRepairCost = y.myitem_info.repair_cost.ToString();

            // The grow_or_ench value decides below whether the growth button is shown: only "G"
            // shows it.
            CMyItemDetailInfo.m_GrowOrEncht = y.myitem_info.grow_or_ench.ToString();
            CMyItemDetailInfo.m_Growth = y.myitem_info.growth.ToString();
            CMyItemDetailInfo.m_MaxGrowth = y.myitem_info.max_growth.ToString();
            CMyItemDetailInfo.m_Ability = y.myitem_info.ability.ToString();

            CMyItemDetailInfo.m_CurExp = y.myitem_info.curr_exp.ToString();
            CMyItemDetailInfo.m_CurMaxExp = y.myitem_info.curr_max_exp.ToString();

            CMyItemDetailInfo.mGrade = y.myitem_info.item_grade.ToString();
            
            // The popup widgets are updated only when an InvenList object is active. Without it,
            // only the static fields are filled before the detail display call.
            if(GameObject.Find("InvenList"))
            {
                GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.parent.FindChild("ButtonRepair").FindChild("Label_gold").gameObject.GetComponent<UILabel>().text = CMyItemDetailInfo.mRepairCost;

                GameObject rareLabel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelpopupEq").FindChild("Panelrare").FindChild("Label_rare").gameObject;
                GameObject levelLabel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelpopupEq").FindChild("Myinfo_itemblock_equip").FindChild("LabelLV").gameObject;
                GameObject levelFixLabel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelpopupEq").FindChild("Myinfo_itemblock_equip").FindChild("LabelLVFix").gameObject;
                GameObject itemSpaceBg = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelpopupEq").FindChild("Myinfo_itemblock_equip").FindChild("SlicedSprite (bg_itemspace)").gameObject;
                GameObject gradeSprite = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelpopupEq").FindChild("Myinfo_itemblock_equip").FindChild("SpriteGrade").gameObject;
                // The grade string is turned into the background sprite, detail sprite and rarity
                // label text through GlobalFunc lookups.
                itemSpaceBg.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(CMyItemDetailInfo.mGrade);
                gradeSprite.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeDetailIconByGrade(CMyItemDetailInfo.mGrade);
                rareLabel.SetActive(true);
                rareLabel.GetComponent<UILabel>().text = GlobalFunc.GetGradeNameByGrade(CMyItemDetailInfo.mGrade);
                levelFixLabel.SetActive(true);
                itemSpaceBg.SetActive(true);
                
                levelLabel.GetComponent<UILabel>().text = y.myitem_info.req_lvl.ToString();
                CMyItemDetailInfo.m_Synth_lvl = y.myitem_info.synth_lvl.ToString();
                CMyItemDetailInfo.m_Next_synth = y.myitem_info.next_synth.ToString();
                GameObject synthStarIcon = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelpopupEq").FindChild("Myinfo_itemblock_equip").FindChild("Sprite (Icon_Synth_Star)").gameObject;
                // The star is shown only for a synth level that is neither empty nor "0". Its
                // sprite name is built by appending the level, so "3" gives "Icon_GlobalSynth3".
                if (CMyItemDetailInfo.m_Synth_lvl != string.Empty && CMyItemDetailInfo.m_Synth_lvl != "0")
                {
                    synthStarIcon.SetActive(true);
                    synthStarIcon.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + CMyItemDetailInfo.m_Synth_lvl;
                }
                else
                {
                    synthStarIcon.SetActive(false);
                }

                if (CMyItemDetailInfo.m_GrowOrEncht == "G")
                {
                    GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.parent.FindChild("Button_upcloth").gameObject.SetActive(true);

                    GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.parent.FindChild("Button_upcloth").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = CMyItemDetailInfo.m_Growth;

                    // Growth and max growth are compared as strings. When they are equal, the bar
                    // is drawn full and the label reads 100 without using the exp values.
                    if (CMyItemDetailInfo.m_Growth == CMyItemDetailInfo.m_MaxGrowth)
                    {
                        GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.parent.FindChild("Button_upcloth").FindChild("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue = 1.0f;
                        GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.parent.FindChild("Button_upcloth").FindChild("Progress Bar").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = "100";
                    }
                    else
                    {
                        // The bar fraction is current exp over max exp for this level. For
                        // example, 30 and 120 give 0.25 and a label of 25.
                        int iCurExp = System.Convert.ToInt32(CMyItemDetailInfo.m_CurExp);
                        int iCurMaxExp = System.Convert.ToInt32(CMyItemDetailInfo.m_CurMaxExp);
                        float fCurExp = System.Convert.ToSingle(iCurExp);
                        float fCurMaxExp = System.Convert.ToSingle(iCurMaxExp);

                        GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.parent.FindChild("Button_upcloth").FindChild("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue =
                            fCurExp / fCurMaxExp;

                        // The percentage label is computed from the value read back from the
                        // slider. Convert.ToInt32 rounds to the nearest integer, with halves going
                        // to the even number, so 0.125 gives 12.
                        float fTempSliderValue = GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.parent.FindChild("Button_upcloth").FindChild("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue;

                        GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.parent.FindChild("Button_upcloth").FindChild("Progress Bar").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = System.Convert.ToInt32(fTempSliderValue * 100.0f).ToString();
                    }
                }
                else
                {
                    GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.parent.FindChild("Button_upcloth").gameObject.SetActive(false);
                }

                // 인벤 인챈 단계 표시.
                string strEnchantLv = y.myitem_info.enchant_lvl.ToString();
                // The enchant label sits on the popup itself, not on its parent. A level of "3"
                // shows "+3", and "0" hides the label.
                if (strEnchantLv != "0")
                {
                    GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.FindChild("Enchant").gameObject.SetActive(true);
                    GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.FindChild("Enchant").gameObject.GetComponent<UILabel>().text = "+" + strEnchantLv;
                }
                else
                {
                    GameObject.Find("InvenList").GetComponent<InvenList>().Popup.transform.FindChild("Enchant").gameObject.SetActive(false);
                }
            }
            // This is called whether or not the InvenList block ran. The return afterwards skips
            // the stat-gap update.
            GlobalFunc.ShowIngameSupplyDetailInfo();
            return;
        }
        
        // The my-item info branch copies every item field first, because the category panels
        // called below read them from CMyItemDetailInfo.
        if (scene == eScene.SCENE_MYITEM_INFO) {
            CMyItemDetailInfo.mSeq = y.myitem_info.issue_seq.ToString();
            CMyItemDetailInfo.mId = y.myitem_info.item_id.ToString();
            CMyItemDetailInfo.m_Parts = y.myitem_info.parts.ToString();
            CMyItemDetailInfo.mCanEquip = y.myitem_info.can_equip_yn.ToString();
            CMyItemDetailInfo.mDur = y.myitem_info.dur.ToString();
            CMyItemDetailInfo.mMaxDur = y.myitem_info.max_dur.ToString();
            CMyItemDetailInfo.mGender = y.myitem_info.gender.ToString();
            CMyItemDetailInfo.mRequireLV = y.myitem_info.req_lvl.ToString();
            CMyItemDetailInfo.mGrade = y.myitem_info.item_grade.ToString();
            CMyItemDetailInfo.mEnchantLV = y.myitem_info.enchant_lvl.ToString();
            CMyItemDetailInfo.mBind = y.myitem_info.bind.ToString();
            CMyItemDetailInfo.mBindType = y.myitem_info.bind_type.ToString();
            CMyItemDetailInfo.m_ReelingSpeed = y.myitem_info.reel_speed.ToString();
            CMyItemDetailInfo.m_TensionRecovery = y.myitem_info.tension_recovery.ToString();
            CMyItemDetailInfo.mAtk = y.myitem_info.attack.ToString();
            CMyItemDetailInfo.m_FishTime = y.myitem_info.time_enhance.ToString();
            CMyItemDetailInfo.mCriPer = y.myitem_info.critical.ToString();
            CMyItemDetailInfo.mExpPer = y.myitem_info.exp_inc.ToString();
            CMyItemDetailInfo.mGoldPer = y.myitem_info.gold_inc.ToString();
            CMyItemDetailInfo.mSellCost = y.myitem_info.sell_cost;
            CMyItemDetailInfo.mRepairCost = y.myitem_info.repair_cost.ToString();
            CMyItemDetailInfo.mDesc = y.myitem_info.desc.ToString();

            // At enchant level "9", the two enchant cost fields are not assigned, so they keep the
            // values from an earlier reply.
            if (CMyItemDetailInfo.mEnchantLV == "9")
            { //강화 레벨이 10/10 이면 강화비용이 표시 안되도록 하기 위함
            }
            else
            {
                CMyItemDetailInfo.mEnchantCost = y.myitem_info.enchant_cost_gold.ToString();
                CMyItemDetailInfo.mEnchantCostCoupon = y.myitem_info.enchant_cost_ench.ToString();
            }
            CMyItemDetailInfo.m_GrowOrEncht = y.myitem_info.grow_or_ench.ToString();
            CMyItemDetailInfo.m_Growth = y.myitem_info.growth.ToString();
            CMyItemDetailInfo.m_MaxGrowth = y.myitem_info.max_growth.ToString();
            CMyItemDetailInfo.m_Ability = y.myitem_info.ability.ToString();

            CMyItemDetailInfo.m_CurExp = y.myitem_info.curr_exp.ToString();
            CMyItemDetailInfo.m_CurMaxExp = y.myitem_info.curr_max_exp.ToString();

            // mSelectedCategory is non-empty here because of the check at the top. The number
            // selects the panel: 0 and 4, 1 to 3, 6 and 7, or 5 and 8. Any other number shows no
            // panel, but the selection is still recorded below.
            int ctgnum = System.Convert.ToInt32(x.mSelectedCategory);

            // 마지막 선택(장착, 획득)한 아이템 정보 저장,장착한 아이템인지 확인.
            SharedObject2.GetInstance().prevEquipItemName = CMyItemDetailInfo.mId;
            SharedObject2.GetInstance().prevEquipItemGrade = CMyItemDetailInfo.mGrade;
            SharedObject2.GetInstance().prevEquipItemCtg = x.mSelectedCategory;

            SharedObject2.GetInstance().m_SelectMyITemID = CMyItemDetailInfo.mId;
            SharedObject2.GetInstance().SelectItemSeq = CMyItemDetailInfo.mSeq;
            
            // ShowDetail runs before the synth star and synth button are set, so the values it
            // fills are shown first. The star here is found by a different path than in the repair
            // branch.
            if (ctgnum == 0 || ctgnum == 4) { // 낚싯대/수리 스크립트 수행
                CEquipDetailInfo equipDetailInfo = GameObject.Find("MyInfoDetail").GetComponent<CEquipDetailInfo>();
                equipDetailInfo.ShowDetail();

                CMyItemDetailInfo.m_Synth_lvl = y.myitem_info.synth_lvl.ToString();
                CMyItemDetailInfo.m_Next_synth = y.myitem_info.next_synth.ToString();
                GameObject synthStarIcon = GameObject.Find("UI/Camera/PanelpopupEq/Myinfo_itemblock_equip").transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
                if (CMyItemDetailInfo.m_Synth_lvl != string.Empty && CMyItemDetailInfo.m_Synth_lvl != "0")
                {
                    synthStarIcon.SetActive(true);
                    synthStarIcon.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + CMyItemDetailInfo.m_Synth_lvl;
                }
                else
                {
                    synthStarIcon.SetActive(false);
                }

                GameObject synthButton = GameObject.Find("UI/Camera/PanelpopupEq").transform.FindChild("ButtonSynth").gameObject;
                synthButton.SetActive(true);
                // The next_synth code picks the button background: X, S, T or M. Any other code
                // leaves the sprite from before, though the button is still turned on.
                if (CMyItemDetailInfo.m_Next_synth == "X")
                {
                    synthButton.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "Btn_Synth_Exec";
                }
                else if (CMyItemDetailInfo.m_Next_synth == "S")
                {
                    synthButton.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "Btn_Synth_Active";
                }
                else if (CMyItemDetailInfo.m_Next_synth == "T")
                {
                    synthButton.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "Btn_Trans_Active";
                }
                else if (CMyItemDetailInfo.m_Next_synth == "M")
                {
                    synthButton.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "Btn_Synth_Max";
                }
            } else if (ctgnum > 0 && ctgnum < 4) {  // 미끼/루어/떡밥 스크립트 수행
                CUseDetailInfo useDetailInfo = GameObject.Find("MyInfoDetail").GetComponent<CUseDetailInfo>();
                useDetailInfo.ShowDetail();

                GameObject synthButton = GameObject.Find("UI/Camera/PanelpopupEq").transform.FindChild("ButtonSynth").gameObject;
                synthButton.SetActive(false);
                GameObject synthStarIcon = GameObject.Find("UI/Camera/PanelpopupEq/Myinfo_itemblock_equip").transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
                synthStarIcon.SetActive(false);
            } else if (ctgnum == 6 || ctgnum == 7) { // 미용실/예쁜낚시터 스크립트 수행
                CCosDetailInfo costumeDetailInfo = GameObject.Find("MyInfoDetail").GetComponent<CCosDetailInfo>();
                costumeDetailInfo.ShowDetail();

                GameObject synthButton = GameObject.Find("UI/Camera/PanelpopupEq").transform.FindChild("ButtonSynth").gameObject;
                synthButton.SetActive(false);
                GameObject synthStarIcon = GameObject.Find("UI/Camera/PanelpopupEq/Myinfo_itemblock_equip").transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
                synthStarIcon.SetActive(false);
            } else if (ctgnum == 5 || ctgnum == 8) { // 낚시기술/의상기술때 스크립트 수행
                CSkillDetailInfo skillDetailInfo = GameObject.Find("MyInfoDetail").GetComponent<CSkillDetailInfo>();
                skillDetailInfo.ShowDetail();

                GameObject synthButton = GameObject.Find("UI/Camera/PanelpopupEq").transform.FindChild("ButtonSynth").gameObject;
                synthButton.SetActive(false);
                GameObject synthStarIcon = GameObject.Find("UI/Camera/PanelpopupEq/Myinfo_itemblock_equip").transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
                synthStarIcon.SetActive(false);
            }
        }
        else if(scene == eScene.SCENE_SHOP_INFO)
        {
            // The shop branch fills most of the same fields as the my-item branch, then calls the
            // shop manager to show them.
            CMyItemDetailInfo.mSeq = y.myitem_info.issue_seq.ToString();
            CMyItemDetailInfo.mId = y.myitem_info.item_id.ToString();
            CMyItemDetailInfo.m_Parts = y.myitem_info.parts.ToString();
            CMyItemDetailInfo.mCanEquip = y.myitem_info.can_equip_yn.ToString();
            CMyItemDetailInfo.mDur = y.myitem_info.dur.ToString();
            CMyItemDetailInfo.mMaxDur = y.myitem_info.max_dur.ToString();
            CMyItemDetailInfo.mGender = y.myitem_info.gender.ToString();
            CMyItemDetailInfo.mRequireLV = y.myitem_info.req_lvl.ToString();
            CMyItemDetailInfo.mGrade = y.myitem_info.item_grade.ToString();
            CMyItemDetailInfo.mEnchantLV = y.myitem_info.enchant_lvl.ToString();
            CMyItemDetailInfo.mBind = y.myitem_info.bind.ToString();
            CMyItemDetailInfo.mBindType = y.myitem_info.bind_type.ToString();
            CMyItemDetailInfo.mAtk = y.myitem_info.attack.ToString();
            CMyItemDetailInfo.m_ReelingSpeed = y.myitem_info.reel_speed.ToString();
            CMyItemDetailInfo.m_TensionRecovery = y.myitem_info.tension_recovery.ToString();
            CMyItemDetailInfo.m_FishTime = y.myitem_info.time_enhance.ToString();
            CMyItemDetailInfo.mCriPer = y.myitem_info.critical.ToString();
            CMyItemDetailInfo.mExpPer = y.myitem_info.exp_inc.ToString();
            CMyItemDetailInfo.mGoldPer = y.myitem_info.gold_inc.ToString();
            CMyItemDetailInfo.mSellCost = y.myitem_info.sell_cost;
            CMyItemDetailInfo.mRepairCost = y.myitem_info.repair_cost.ToString();
            CMyItemDetailInfo.mDesc = y.myitem_info.desc.ToString();

            CMyItemDetailInfo.m_GrowOrEncht = y.myitem_info.grow_or_ench.ToString();
            CMyItemDetailInfo.m_Growth = y.myitem_info.growth.ToString();
            CMyItemDetailInfo.m_Ability = y.myitem_info.ability.ToString();


            // MyEquipItemDetailInfo runs after the fields above are set. The shop's m_SelectCtg,
            // not the room panel category, is recorded as the previous category.
            CMyShopManager shopManage = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
            shopManage.MyEquipItemDetailInfo();

            SharedObject2.GetInstance().prevEquipItemName = CMyItemDetailInfo.mId;
            SharedObject2.GetInstance().prevEquipItemGrade = CMyItemDetailInfo.mGrade;
            SharedObject2.GetInstance().prevEquipItemCtg = shopManage.m_SelectCtg;

            CMyItemDetailInfo.m_Synth_lvl = y.myitem_info.synth_lvl.ToString();
            CMyItemDetailInfo.m_Next_synth = y.myitem_info.next_synth.ToString();
            // The shop's synth star lives in the supply block of the package popup. It follows the
            // same rule as the other branches: shown unless the level is empty or "0".
            GameObject synthStarIcon = GameObject.Find("UI/PanelItemList/Panel_Package_popup3/Myinfo_itemblock_supply").transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
            if (CMyItemDetailInfo.m_Synth_lvl != string.Empty && CMyItemDetailInfo.m_Synth_lvl != "0")
            {
                synthStarIcon.SetActive(true);
                synthStarIcon.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + CMyItemDetailInfo.m_Synth_lvl;
            }
            else
            {
                synthStarIcon.SetActive(false);
            }
        }

        // 내 상점아이템 장착시 능력 비교
        CCharacterStatusInfo.GapInfo.m_Atk = y.stat_diff.attack.ToString();
        // Every gap value is copied as a string from stat_diff. exp_inc also fills m_ExpInc, and
        // tension_recovery is written at two places into the same field.
        CCharacterStatusInfo.GapInfo.m_ExpPer = y.stat_diff.exp_inc.ToString();
        CCharacterStatusInfo.GapInfo.m_ReelingSpeed = y.stat_diff.reel_speed.ToString();
        CCharacterStatusInfo.GapInfo.m_TensionRecovery = y.stat_diff.tension_recovery.ToString();
        CCharacterStatusInfo.GapInfo.m_CriPer = y.stat_diff.critical.ToString();
        CCharacterStatusInfo.GapInfo.m_GoldPer = y.stat_diff.gold_inc.ToString();
        CCharacterStatusInfo.GapInfo.m_FishTime = y.stat_diff.time_enhance.ToString();
        CCharacterStatusInfo.GapInfo.m_HoldTimeEnhance = y.stat_diff.hold_time_enhance.ToString();
        CCharacterStatusInfo.GapInfo.m_TensionEnhance = y.stat_diff.tension_enhance.ToString();
        CCharacterStatusInfo.GapInfo.m_SkillRageRaise = y.stat_diff.skill_rage_raise.ToString();
        CCharacterStatusInfo.GapInfo.m_AttackRageRaise = y.stat_diff.attack_rage_raise.ToString();
        CCharacterStatusInfo.GapInfo.m_ExpInc = y.stat_diff.exp_inc.ToString();
        CCharacterStatusInfo.GapInfo.m_TensionRecovery = y.stat_diff.tension_recovery.ToString();
        CCharacterStatusInfo.GapInfo.m_CrazyRageDescend = y.stat_diff.crazy_rage_descend.ToString();
        CCharacterStatusInfo.GapInfo.m_ReelRageRaise = y.stat_diff.reel_rage_raise.ToString();
        CCharacterStatusInfo.GapInfo.m_HighTensionResist = y.stat_diff.high_tension_resist.ToString();
        CCharacterStatusInfo.GapInfo.m_PhTensionPenalty = y.stat_diff.ph_tension_penalty.ToString();
        CCharacterStatusInfo.GapInfo.m_AngerRageDescend = y.stat_diff.anger_rage_descend.ToString();
        CCharacterStatusInfo.GapInfo.m_TimeEnhance = y.stat_diff.time_enhance.ToString();
        CCharacterStatusInfo.GapInfo.m_HoldMoveResist = y.stat_diff.hold_move_resist.ToString();
        CCharacterStatusInfo.GapInfo.m_FishRecoveryResist = y.stat_diff.fish_recovery_resist.ToString();
        CCharacterStatusInfo.GapInfo.m_DistanceRageRaise = y.stat_diff.distance_rage_raise.ToString();
        CCharacterStatusInfo.GapInfo.m_HighTensionAttackInc = y.stat_diff.high_tension_attack_inc.ToString();
        CCharacterStatusInfo.GapInfo.m_ReleaseRageDescend = y.stat_diff.release_rage_descend.ToString();
        CCharacterStatusInfo.GapInfo.m_PhTensionRecovery = y.stat_diff.ph_tension_recovery.ToString();
        CCharacterStatusInfo.GapInfo.m_DiveRageDescend = y.stat_diff.dive_rage_descend.ToString();
        CCharacterStatusInfo.GapInfo.m_PhImpact = y.stat_diff.ph_impact.ToString();
        CCharacterStatusInfo.GapInfo.m_TensionResist = y.stat_diff.tension_resist.ToString();
        CCharacterStatusInfo.GapInfo.m_HoldRageRaise = y.stat_diff.hold_rage_raise.ToString();
        CCharacterStatusInfo.GapInfo.m_FishMoveJam = y.stat_diff.fish_move_jam.ToString();
        // The jam value is parsed back to a float to compare it with MAX_FISH_MOVE_JAM. A larger
        // value is replaced by the cap, turned back into a string by concatenation.
        if (System.Single.Parse(CCharacterStatusInfo.GapInfo.m_FishMoveJam) > MAX_FISH_MOVE_JAM)
        { //강화/합성 등으로 방해치가 최대값을 넘어가면 그냥 최대값으로 표시.
            CCharacterStatusInfo.GapInfo.m_FishMoveJam = "" + MAX_FISH_MOVE_JAM;
        }
        CCharacterStatusInfo.GapInfo.m_ReelSpeed = y.stat_diff.reel_speed.ToString();
        // ShowStateGap is called only after every GapInfo field above is assigned.
        CCharacterStatusInfo.ShowStateGap();
    }

    /// <summary>
    /// Passes the parsed item info to the CSynthPenal component on the synthesis panel found at
    /// that path.
    /// </summary>
    private void RecvSynthItemDetailInfoOK(string newpacket)
    {
        MyitemInfoOK recvInfo = JsonMapper.ToObject<MyitemInfoOK>(newpacket);
        GameObject synthMgr = GameObject.Find("UI/Camera/Anchor/Panel_Synth");
        synthMgr.GetComponent<CSynthPenal>().RecvSynthItemDetailInfo(recvInfo.myitem_info);
    }

    /// <summary>
    /// Passes the parsed item info to the CTransPenal component on the transmutation panel found at
    /// that path.
    /// </summary>
    private void RecvTransItemDetailInfoOK(string newpacket)
    {
        MyitemInfoOK recvInfo = JsonMapper.ToObject<MyitemInfoOK>(newpacket);
        GameObject transMgr = GameObject.Find("UI/Camera/Anchor/Panel_Trans");
        transMgr.GetComponent<CTransPenal>().RecvTransItemDetailInfo(recvInfo.myitem_info);
    }

    /// <summary>
    /// After a successful purchase, requests a fresh aquarium list and main info tagged with
    /// SCENE_AQUA_BUY. If a fish is waiting in AddToAquaFailFish, it sends that too, and then shows
    /// the purchase popup.
    /// </summary>
    private void RecvAquariumPurchaseOK(string newPacket)
    {
        PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        GameObject aquaMgr = GameObject.Find("AquaManager");

        // 구매 성공시 어항 리스트 업데이트
        sender.SendAquariumList();
        // 구매 성공시 메인 정보 업데이트
        sender.SendMainInfo(eScene.SCENE_AQUA_BUY);

        // 失败后保存鱼类
        if (SharedObject2.GetInstance().AddToAquaFailFish != string.Empty)
        {
            // This is issued only when AddToAquaFailFish is not empty, and it is sent after the
            // two refresh requests.
            sender.SendFailFishToAquarium();
        }

        // 구매 성공 메시지 보여주기
        GameObject.Find("Popup_BuyOK").transform.Find("Camera").gameObject.SetActive(true);
    }

    /// <summary>
    /// After a harvest, refreshes the aquarium list and main info, restarts the gold effect and
    /// raises the g_AquaHavist flag in the singleton.
    /// </summary>
    private void RecvAquaHavestOK(string newPacket)
    {
        PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

        sender.SendAquariumList();
        sender.SendMainInfo(eScene.SCENE_AQUA_INFO);
        // The effect's Camera child is turned off, its lifetime is reset, and then it is turned
        // back on. Re-activating makes Unity run the child's disable and enable callbacks again,
        // even if it was already showing.
        GameObject.Find("Gold_effect_Aqua").transform.FindChild("Camera").gameObject.SetActive(false);
        GameObject.Find("Gold_effect_Aqua").GetComponent<ControlAquaGoldEffect>().ResetLifeTime();
        GameObject.Find("Gold_effect_Aqua").transform.FindChild("Camera").gameObject.SetActive(true);
        SharedObject2.GetInstance().g_AquaHavist = true;
    }

    private void RecvAquariumStoreListOK(string newPacket)
    {
        // Rebuilds the aquarium shop grid from the list in the reply and then opens the shop
        // popup.
        AquariumStoreListOK recvInfo = JsonMapper.ToObject<AquariumStoreListOK>(newPacket);

		// 어항 상점 초기화
		GameObject aquaShopGrid = GameObject.Find("AquaManager").GetComponent<AquariumManager>().AquaShopGrid;
		// The child count is read once. Destroy takes effect at the end of the frame, so indexing
		// by i still reaches every existing child during the loop.
		int childCountAquaShop = aquaShopGrid.transform.childCount;
		for(int i=0;i<childCountAquaShop;i++)
		{
			Transform child = aquaShopGrid.transform.GetChild(i);
			Destroy(child.gameObject);
		}

		// The grid is turned off and on again before the new entries are added.
		GameObject.Find("AquaManager").GetComponent<AquariumManager>().AquaShopGrid.SetActive(false);
		GameObject.Find("AquaManager").GetComponent<AquariumManager>().AquaShopGrid.SetActive(true);

		int cntShop = recvInfo.aquarium_store_list.Count;
		for(int i=0; i<cntShop;i++)
		{
			// Each store entry's values are copied as strings into a new info object.
			// AquariumManager.AddShopAquarium then adds it to the grid.
			AquariumStoreListInfo info = new AquariumStoreListInfo();
			
			info.m_AquariumID = recvInfo.aquarium_store_list[i].aquarium_id.ToString();
			info.m_AquariumName = recvInfo.aquarium_store_list[i].aquarium_nm.ToString();
			info.m_AquariumMaxFishCnt = recvInfo.aquarium_store_list[i].max_fish_cnt.ToString();
			info.m_AquariumMaxGold = recvInfo.aquarium_store_list[i].max_gold.ToString();
			info.m_AquariumReqLev = recvInfo.aquarium_store_list[i].req_lvl.ToString();
			info.m_AquariumCurrency = recvInfo.aquarium_store_list[i].currency.ToString();
			info.m_Price = recvInfo.aquarium_store_list[i].price.ToString();
			info.m_Desc = recvInfo.aquarium_store_list[i].desc.ToString();
			GameObject.Find("AquaManager").GetComponent<AquariumManager>().AddShopAquarium(info);
		}
		GameObject.Find("AquaManager").GetComponent<AquariumManager>().AquaShopPopup.SetActive(true);
        // Resetting the draggable panel scrolls the list back to its start, and repositionNow asks
        // the NGUI grid to lay out its children again.
        GameObject.Find("AquaManager").GetComponent<AquariumManager>().AquaShopGrid.transform.parent.gameObject.GetComponent<UIDraggablePanel>().ResetPosition();
        GameObject.Find("AquaManager").GetComponent<AquariumManager>().AquaShopGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    private void RecvAddToEventAquaFishOK(string newpacket)
    {
        // The flag is set before parsing. sum_point is stored as g_SumSellCost, alongside the
        // rank.
        SharedObject2.GetInstance().g_AddEventAqua = true;
        AddToEventAquaOK recvInfo = JsonMapper.ToObject<AddToEventAquaOK>(newpacket);
        SharedObject2.GetInstance().g_SumSellCost = recvInfo.event_aqua_info.sum_point.ToString();
        SharedObject2.GetInstance().g_EventAquaRank = recvInfo.event_aqua_info.rank.ToString();
        // After the fish is added, fishing is set back to the ready state. The CheckFishingState
        // component is cached in the singleton before its state is set to FISHING_READY.
        GameObject.Find("Ingame").GetComponent<Ingame>().FishingReady(false);
        SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
        SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_READY);
    }

    private void RecvEventAquaInfoOK(string newpacket)
    {
        // The handler answers the event aquarium info reply by asking the server for the event
        // aquarium fish list.
        EventAquaInfoOK recvInfo = JsonMapper.ToObject<EventAquaInfoOK>(newpacket);
        PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        sender.SendEventAquaFishList();
    }
}
