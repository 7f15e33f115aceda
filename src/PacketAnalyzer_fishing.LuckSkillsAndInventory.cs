/*
 * Handles server replies for the lucky draw machine, coupons, skills, fast supply purchases,
 * inventory capacity, tutorials and stage lists. Each handler deserializes the raw JSON packet
 * with LitJson's JsonMapper and pushes the values into scene objects it finds by name. State
 * passes between handlers through the SharedObject2 singleton: RecvLuckListOK stores the draw
 * price and currency there, and RecvLuckExecOK later reads them to lower the player's balance
 * after a draw. Several handlers end by sending a follow-up request through the PacketSender under
 * SceneManager, so one reply can start the next exchange. Many scene lookups are dereferenced
 * without a null check, so those handlers need the named objects to be loaded.
 */
using UnityEngine;
using System;
using LitJson;

public partial class PacketAnalyzer_fishing : MonoBehaviour {

    /// <summary>
    /// Updates the coupon counters from a coupon list reply in two passes, one for the Panel_Coupon
    /// layout and one for the PanelCoupon layout. Each pass is skipped when its panel is not in the
    /// scene. Quantities stay as the strings received and are also cached in SharedObject2.
    /// </summary>
    private void RecvGachaCouponlistOK(string newPacket)
    {
        GachaCouponListOK coupons = JsonMapper.ToObject<GachaCouponListOK>(newPacket);
        GameObject panel_coupon = GameObject.Find("Panel_Coupon");

        if (panel_coupon != null)
        {
            for (int j = 0; j < coupons.coupon.Count; j++)
            {
                // Entries with premium "0" go to Label_Premium_Num and p_coupon_qty, and entries
                // with premium "1" go to Label_Nomal_Num and n_coupon_qty. Any other premium value
                // is ignored. If two entries share a premium value, the later one in the list
                // wins.
                if (coupons.coupon[j].premium == "0")
                {
                    if (panel_coupon.transform.FindChild("Label_Premium_Num") != null)
                    {
                        SharedObject2 s_coupon = SharedObject2.GetInstance();
                        string coupon_cnt = coupons.coupon[j].qty;
                        panel_coupon.transform.FindChild("Label_Premium_Num").gameObject.GetComponent<UILabel>().text = coupon_cnt;
                        s_coupon.p_coupon_qty = coupon_cnt;
                    }
                }
                else if (coupons.coupon[j].premium == "1")
                {
                    if (panel_coupon.transform.FindChild("Label_Nomal_Num") != null)
                    {
                        SharedObject2 s_coupon = SharedObject2.GetInstance();
                        string coupon_cnt = coupons.coupon[j].qty;
                        panel_coupon.transform.FindChild("Label_Nomal_Num").gameObject.GetComponent<UILabel>().text = coupon_cnt;
                        s_coupon.n_coupon_qty = coupon_cnt;
                    }
                }
            }
        }

        GameObject panel_coupon_new = GameObject.Find("PanelCoupon");

        if (panel_coupon_new != null)
        {
            for (int j = 0; j < coupons.coupon.Count; j++)
            {
                // LuckData is looked up again for every coupon entry. It must exist whenever
                // PanelCoupon does, because GetComponent is called on the result without a null
                // check.
                LuckItemInfoData luckitemdata = GameObject.Find("LuckData").GetComponent<LuckItemInfoData>();

                // The else-if below pairs with this currency test, not with the premium test. With
                // currency "0" only premium "0" entries update LabelQty, and with any other
                // currency only premium "1" entries do. For example, the list [{premium "0", qty
                // "3"}, {premium "1", qty "5"}] shows 3 under currency "0" and 5 otherwise.
                if (luckitemdata.m_LuckPrice.m_Currency == "0")
                {
                    if (coupons.coupon[j].premium == "0")
                    {
                        if (panel_coupon_new.transform.FindChild("LabelQty") != null)
                        {
                            SharedObject2 s_coupon = SharedObject2.GetInstance();
                            string coupon_cnt = coupons.coupon[j].qty;
                            panel_coupon_new.transform.FindChild("LabelQty").gameObject.GetComponent<UILabel>().text = coupon_cnt;
                            s_coupon.p_coupon_qty = coupon_cnt;

                            // When the displayed count is "0" and a single or ten-draw coupon
                            // button is on screen, the client resends the luck type for the
                            // current TapNum with false and this premium value "0".
                            if (coupons.coupon[j].qty == "0")
                            {
                                if (GameObject.Find("Once_Coupon") != null ||
                                    GameObject.Find("Tenth_Coupon") != null)
                                {
                                    PacketSender sender_tab = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                                    sender_tab.SendLuckType(SharedObject2.GetInstance().TapNum, false, "0");
                                }
                            }
                        }
                    }
                }
                else if (coupons.coupon[j].premium == "1")
                {
                    if (panel_coupon_new.transform.FindChild("LabelQty") != null)
                    {
                        SharedObject2 s_coupon = SharedObject2.GetInstance();
                        string coupon_cnt = coupons.coupon[j].qty;
                        panel_coupon_new.transform.FindChild("LabelQty").gameObject.GetComponent<UILabel>().text = coupon_cnt;
                        s_coupon.n_coupon_qty = coupon_cnt;

                        // Same zero-quantity follow-up as the premium "0" branch, but it sends "1"
                        // as the last argument.
                        if (coupons.coupon[j].qty == "0")
                        {
                            if (GameObject.Find("Once_Coupon") != null ||
                                GameObject.Find("Tenth_Coupon") != null)
                            {
                                PacketSender sender_tab = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                                sender_tab.SendLuckType(SharedObject2.GetInstance().TapNum, false, "1");
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles the prize list reply. It resets the LuckData lists and records the draw price, then
    /// either refreshes only the coupon and price display or rebuilds the full prize list and its
    /// UI.
    /// </summary>
    private void RecvLuckListOK(string newPacket)
    {
        GachaPrizeListOK luck_info = JsonMapper.ToObject<GachaPrizeListOK>(newPacket);
        LuckDataSetting luck_data = GameObject.Find("LuckData").GetComponent<LuckDataSetting>();
        LuckItemInfoData luck_info_data = GameObject.Find("LuckData").GetComponent<LuckItemInfoData>();
        
        // Both lists are cleared before the m_reCoupon branch, so that path returns with
        // m_LuckItemList empty. This method does not refill m_LuckCouponList on either path.
        luck_info_data.m_LuckItemList.Clear();
        luck_info_data.m_LuckCouponList.Clear();

        // The price is kept in two places, the LuckData component and the shared object.
        // RecvLuckExecOK reads the shared copy to charge gold or cash.
        luck_info_data.m_LuckPrice.m_Currency = luck_info.cost.currency.ToString();
        luck_info_data.m_LuckPrice.m_Cost = luck_info.cost.cost.ToString();
        SharedObject2.GetInstance().g_GachaCurrency = luck_info.cost.currency.ToString();
        SharedObject2.GetInstance().g_GachaPrice = luck_info.cost.cost.ToString();

        // This method does not reset m_reCoupon, so the short path is taken for as long as the
        // flag stays true.
        if (SharedObject2.GetInstance().m_reCoupon == true)
        {
            luck_data.SetCoupon(luck_info.cost.currency);
            luck_data.SetLuckPrice(luck_info.cost.cost, luck_info.cost.currency);
            return;
        }
        else
        {
            // Each prize is copied field by field into a new LuckItemData, with every value
            // converted to a string. SortLuckItem then reorders the list before SetLuckItemList
            // reads it.
            for (int j = 0; j < luck_info.prize_list.Count; j++)
            {
                var itmeInfo = new LuckItemData();
                itmeInfo.m_MaxDur = luck_info.prize_list[j].max_dur.ToString();
                itmeInfo.m_Parts = luck_info.prize_list[j].parts.ToString();
                itmeInfo.m_ReqLev = luck_info.prize_list[j].req_lvl.ToString();
                itmeInfo.m_ItemGrade = luck_info.prize_list[j].item_grade.ToString();
                itmeInfo.m_BindType = luck_info.prize_list[j].bind_type.ToString();
                itmeInfo.m_ItemID = luck_info.prize_list[j].item_id.ToString();
                itmeInfo.m_Gender = luck_info.prize_list[j].gender.ToString();
                itmeInfo.m_ItemName = luck_info.prize_list[j].k_name.ToString();
                itmeInfo.m_GrowOrEnch = luck_info.prize_list[j].grow_or_ench.ToString();
                itmeInfo.m_MaxGrow = luck_info.prize_list[j].max_growth.ToString();

                luck_info_data.m_LuckItemList.Add(itmeInfo);
            }

            luck_info_data.SortLuckItem();

            luck_data.SetUserInfoData();
            // SetCoupon and SetLuckPrice receive the raw currency and cost values from the packet,
            // while the LuckItemInfoData fields above hold their string forms.
            luck_data.SetCoupon(luck_info.cost.currency);
            luck_data.SetLuckPrice(luck_info.cost.cost, luck_info.cost.currency);
            luck_data.SetLuckItemList();
        }
    }

    /// <summary>
    /// Handles a completed draw. It sorts the prizes into item, supply and money lists, stores the
    /// next cost, requests a coupon refresh, starts the ball machine and, when g_GachaFlage is set,
    /// updates the local cash or gold balance.
    /// </summary>
    private void RecvLuckExecOK(string newPacket)
    {
        GachaExecOK luck_exec_ok = JsonMapper.ToObject<GachaExecOK>(newPacket);
        LuckItemInfoData luck_exec_info = GameObject.Find("LuckData").GetComponent<LuckItemInfoData>();
        LuckDataSetting luck_data = GameObject.Find("LuckData").GetComponent<LuckDataSetting>();

        // The three result lists are cleared so the machine shows only this reply's prizes. Each
        // prize lands in exactly one of them.
        luck_exec_info.m_LuckTakeItemList.Clear();
        luck_exec_info.m_LuckTakeSupplyItem.Clear();
        luck_exec_info.m_LuckTakeMoneyList.Clear();

        for (int j = 0; j < luck_exec_ok.prize_list.Count; j++)
        {
            // The tag "item" fills LuckTakeItemData from item_info, and the tag "supply" fills
            // LuckTakeSupplyItem from supply_info. Any other tag is treated as money, taking
            // lose_gold as the amount and the fixed ID "Gold".
            if (luck_exec_ok.prize_list[j].prize.ToString() == "item")
            {
                var execItmeInfo = new LuckTakeItemData();
                execItmeInfo.m_CanEquip = luck_exec_ok.prize_list[j].item_info.can_equip_yn.ToString();
                execItmeInfo.m_FishTime = luck_exec_ok.prize_list[j].item_info.time_enhance.ToString();
                execItmeInfo.m_TensionRecovery = luck_exec_ok.prize_list[j].item_info.tension_recovery.ToString();
                execItmeInfo.m_ReelSpeed = luck_exec_ok.prize_list[j].item_info.reel_speed.ToString();
                execItmeInfo.m_Desc = luck_exec_ok.prize_list[j].item_info.desc.ToString();
                execItmeInfo.m_MaxDur = luck_exec_ok.prize_list[j].item_info.max_dur.ToString();
                execItmeInfo.m_RepairCost = luck_exec_ok.prize_list[j].item_info.repair_cost.ToString();
                execItmeInfo.m_CurEquiped = luck_exec_ok.prize_list[j].item_info.curr_equiped_yn.ToString();
                execItmeInfo.m_CriPer = luck_exec_ok.prize_list[j].item_info.critical.ToString();
                execItmeInfo.m_Parts = luck_exec_ok.prize_list[j].item_info.parts.ToString();
                execItmeInfo.m_ReqLev = luck_exec_ok.prize_list[j].item_info.req_lvl.ToString();
                execItmeInfo.m_IssueSeq = luck_exec_ok.prize_list[j].item_info.issue_seq.ToString();
                execItmeInfo.m_ItemGrade = luck_exec_ok.prize_list[j].item_info.item_grade.ToString();
                execItmeInfo.m_EnchantLev = luck_exec_ok.prize_list[j].item_info.enchant_lvl.ToString();
                execItmeInfo.m_BindType = luck_exec_ok.prize_list[j].item_info.bind_type.ToString();
                execItmeInfo.m_SellCost = luck_exec_ok.prize_list[j].item_info.sell_cost.ToString();
                execItmeInfo.m_Atk = luck_exec_ok.prize_list[j].item_info.attack.ToString();
                execItmeInfo.m_ItemID = luck_exec_ok.prize_list[j].item_info.item_id.ToString();
                execItmeInfo.m_ExpPer = luck_exec_ok.prize_list[j].item_info.exp_inc.ToString();
                execItmeInfo.m_Gender = luck_exec_ok.prize_list[j].item_info.gender.ToString();
                execItmeInfo.m_Bind = luck_exec_ok.prize_list[j].item_info.bind.ToString();
                execItmeInfo.m_GoldPer = luck_exec_ok.prize_list[j].item_info.gold_inc.ToString();
                // Equipment prizes carry an empty money value, because money prizes keep their
                // amount in LuckTakeMoneyData instead.
                execItmeInfo.m_MoneyValue = string.Empty;

                luck_exec_info.m_LuckTakeItemList.Add(execItmeInfo);
            }
            else if (luck_exec_ok.prize_list[j].prize.ToString() == "supply")
            {
                var execSupplyItem = new LuckTakeSupplyItem();
                execSupplyItem.m_ItemID = luck_exec_ok.prize_list[j].supply_info.item_id.ToString();
                execSupplyItem.m_GainQty = luck_exec_ok.prize_list[j].supply_info.gain_qty.ToString();
                execSupplyItem.m_CanEquipYN = luck_exec_ok.prize_list[j].supply_info.can_equip_yn.ToString();
                execSupplyItem.m_TensionRecovery = luck_exec_ok.prize_list[j].supply_info.tension_recovery.ToString();
                execSupplyItem.m_ReelSpeed = luck_exec_ok.prize_list[j].supply_info.reel_speed.ToString();
                execSupplyItem.m_FishTime = luck_exec_ok.prize_list[j].supply_info.time_enhance.ToString();
                execSupplyItem.m_Dece = luck_exec_ok.prize_list[j].supply_info.desc.ToString();
                execSupplyItem.m_CurEquipedYN = luck_exec_ok.prize_list[j].supply_info.curr_equiped_yn.ToString();
                execSupplyItem.m_CriPer = luck_exec_ok.prize_list[j].supply_info.critical.ToString();
                execSupplyItem.m_Parts = luck_exec_ok.prize_list[j].supply_info.parts.ToString();
                execSupplyItem.m_Qty = luck_exec_ok.prize_list[j].supply_info.qty.ToString();
                execSupplyItem.m_ReqLev = luck_exec_ok.prize_list[j].supply_info.req_lvl.ToString();
                execSupplyItem.m_ItemGrade = luck_exec_ok.prize_list[j].supply_info.item_grade.ToString();
                execSupplyItem.m_Ack = luck_exec_ok.prize_list[j].supply_info.attack.ToString();
                execSupplyItem.m_ExpPer = luck_exec_ok.prize_list[j].supply_info.exp_inc.ToString();
                execSupplyItem.m_GoldPer = luck_exec_ok.prize_list[j].supply_info.gold_inc.ToString();

                luck_exec_info.m_LuckTakeSupplyItem.Add(execSupplyItem);
            }
            else
            {
                var execGoldItem = new LuckTakeMoneyData();
                execGoldItem.m_MoneyValue = luck_exec_ok.prize_list[j].lose_gold.ToString();
                execGoldItem.m_ItemID = "Gold";

                luck_exec_info.m_LuckTakeMoneyList.Add(execGoldItem);
            }
        }

        // The next draw's cost and discount come from this reply and overwrite the values on
        // LuckItemInfoData.
        luck_exec_info.cost = luck_exec_ok.next_cost.cost;
        luck_exec_info.sale_per = luck_exec_ok.next_cost.sale_per;

        // m_TakeItemIndex is reset to 0 before StartMachine runs, because the three prize lists
        // were just rebuilt.
        SharedObject2.GetInstance().m_TakeItemIndex = 0;
        PacketSender sender_tab = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        // A fresh coupon list is requested after every draw, whether or not a coupon was used.
        sender_tab.SendGachaCouponList();

        // Requires luckyball__machine with a BallCtrlBox child carrying StartLuckMachine; a
        // missing object throws before the balance update below.
        StartLuckMachine start_luckball = GameObject.Find("luckyball__machine").transform.FindChild("BallCtrlBox").GetComponent<StartLuckMachine>();
        start_luckball.StartMachine();

        if (SharedObject2.GetInstance().g_GachaFlage == true)
        {
            CharacterInfoEx charaterInfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();

            string currGoldValue = SharedObject2.GetInstance().g_CurrGoldValue;
            string currCashValue = SharedObject2.GetInstance().g_CurrCashValue;
            int goldAmount = 0;
            int cashAmount = 0;
            int gachaPrice = 0;

            // With no coupon used, the price stored by RecvLuckListOK is subtracted from the
            // cached balance. Currency "0" charges cash, and any other value charges gold. For
            // example, cash "500" and price "100" set charaterInfo.cash to "400". Convert.ToInt32
            // throws FormatException on non-numeric text, and a negative result is written as is.
            if (SharedObject2.GetInstance().g_GachaCuponUse == false)
            {
                if (SharedObject2.GetInstance().g_GachaCurrency == "0")
                {
                    cashAmount = System.Convert.ToInt32(currCashValue);
                    gachaPrice = System.Convert.ToInt32(SharedObject2.GetInstance().g_GachaPrice);
                    charaterInfo.cash = (cashAmount - gachaPrice).ToString();
                }
                else
                {
                    goldAmount = System.Convert.ToInt32(currGoldValue);
                    gachaPrice = System.Convert.ToInt32(SharedObject2.GetInstance().g_GachaPrice);
                    charaterInfo.gold = (goldAmount - gachaPrice).ToString();
                }
            }
            else
            {
                // A coupon draw is not charged here. The flag is cleared so the next draw is
                // charged unless the flag is set again.
                SharedObject2.GetInstance().g_GachaCuponUse = false;
            }

            // The user info display is refreshed only inside the g_GachaFlage branch; otherwise
            // this handler changes no balance.
            luck_data.SetUserInfoData();
        }
    }

    /// <summary>
    /// Rebuilds the player's coupon data from a coupon list reply. It clears the list through
    /// InitMyCouponItemList, adds each entry, and recreates the coupon items only when
    /// MyInfoManager is in the scene.
    /// </summary>
    private void RecvCouponListOK(string newPacket)
    {
        CouponListOK coupon_list = JsonMapper.ToObject<CouponListOK>(newPacket);

        GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>().InitMyCouponItemList();

        for (int i = 0; i < coupon_list.coupon_list.Count; i++)
        {
            // MyItemCouponData is declared without new and filled field by field, so it is a value
            // type. Each SetMyItemCouponData call receives its own copy.
            MyItemCouponData coupon_data;
            coupon_data.m_CouponID   = coupon_list.coupon_list[i].coupon_id;
            coupon_data.m_CouponName = coupon_list.coupon_list[i].coupon_nm;
            coupon_data.m_CouponQty  = coupon_list.coupon_list[i].qty;
            coupon_data.m_CouponDesc = coupon_list.coupon_list[i].desc;

            GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>().SetMyItemCouponData(coupon_data);
        }

        if (GameObject.Find("MyInfoManager"))
        {
            GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().CreateCuponItem();
        }
    }

    /// <summary>
    /// Stores the three skill levels as strings in SkillDataInfo. It then uses them either for the
    /// one-time tutorial 5 check or to update Ingame.
    /// </summary>
    private void RecvSkillInfo(String newPacket)
    {
        SkillInfoOK skillInfo = JsonMapper.ToObject<SkillInfoOK>(newPacket);

		SkillDataInfo.m_UpSkillLev = skillInfo.skill_info.up.ToString();
		SkillDataInfo.m_DownSkillLev = skillInfo.skill_info.down.ToString();
		SkillDataInfo.m_LarSkillLev = skillInfo.skill_info.lar.ToString();

        // g_CheckTutorial_5 is cleared at the end of this branch, so the check runs for a single
        // skill info reply and later replies take the Ingame path. Levels 1, 1, 1 set the tutorial
        // index to "5". Any other mix, such as up 2, sends a skip completion for tutorial "5" and
        // turns g_ItemTutorial off. Non-numeric levels make Convert.ToInt32 throw.
        if (SharedObject2.GetInstance().g_CheckTutorial_5 == true)
        {
            int t_up = System.Convert.ToInt32(SkillDataInfo.m_UpSkillLev);
            int t_down = System.Convert.ToInt32(SkillDataInfo.m_DownSkillLev);
            int t_lar = System.Convert.ToInt32(SkillDataInfo.m_LarSkillLev);

            if (t_up == 1 && t_down == 1 && t_lar == 1)
            {
                SharedObject2.GetInstance().g_CurTutorialIndex = "5";
            }
            else
            {
                PacketSender sender_tab = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                sender_tab.SendTutorialComplete("skip", "5");

                SharedObject2.GetInstance().g_ItemTutorial = false;
            }

            SharedObject2.GetInstance().g_CheckTutorial_5 = false;
        }
        else 
        {
            // Outside the game scene there is no Ingame object, so the levels are only stored.
            if (GameObject.Find("Ingame"))
            {
                Ingame ingame = GameObject.Find("Ingame").GetComponent<Ingame>();
                ingame.SetSkillLev(SkillDataInfo.m_UpSkillLev, SkillDataInfo.m_DownSkillLev, SkillDataInfo.m_LarSkillLev);
            }
        }
    }

    /// <summary>
    /// Stores the skill enchant cost fields in SkillEnchantPrice and refreshes the skill info on
    /// MyInfoManager's panel. It then updates the enchant button and the tutorial tip when their
    /// flags allow.
    /// </summary>
    private void RecvSkillEnchantInfo(String newPacket)
    {
        SkillEnchantInfo skillEnchantInfo = JsonMapper.ToObject<SkillEnchantInfo>(newPacket);

        string currEnchantLev = skillEnchantInfo.cost.curr_ench_lvl.ToString();
        SkillEnchantPrice.m_CurEnchantLev = skillEnchantInfo.cost.curr_ench_lvl.ToString();
        SkillEnchantPrice.m_NextEnchantLev = skillEnchantInfo.cost.next_ench_lvl.ToString();
        SkillEnchantPrice.m_CostGold = skillEnchantInfo.cost.cost_gold.ToString();
        SkillEnchantPrice.m_CostEnchantCoupon = skillEnchantInfo.cost.cost_ench.ToString();
        SkillEnchantPrice.m_CurEnchantCouponCnt = skillEnchantInfo.cost.user_ench.ToString();

        // MyInfoManager must be in the scene; the lookup result is used without a null check.
        cMyRoomPanel skillInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();

        skillInfo.SetSkillInfo();

        // The enchant button's coupon count is refreshed only while m_IsSkillEnchant is set. The
        // full path UI/Camera/PanelpopupSkill/SkillPopup/Button_ench must exist when it is.
        if (SharedObject2.GetInstance().m_IsSkillEnchant == true)
        {
            GameObject Skill_EnchantButton = GameObject.Find("UI").transform.FindChild("Camera").transform.FindChild("PanelpopupSkill").FindChild("SkillPopup").
                                                 FindChild("Button_ench").gameObject;

            Skill_EnchantButton.GetComponent<ClickSkillEnchant>().SetEnchantCuponCnt();
        }

		// Tip "62" is shown only during the my-room skill enchant tutorial and only before it is
		// marked done. This method does not set g_MyRoomSkillEnchantDone itself.
		if (SharedObject2.GetInstance().g_MyRoomSkillEnchantTutorial == true && SharedObject2.GetInstance().g_MyRoomSkillEnchantDone == false)
		{
			GameObject TutorialTextBox = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
            TutorialTextBox.SetActive(true);

			// In the game scene, the three alarm children are deactivated before their popup_alarm
			// parent. They keep activeSelf false, so they stay hidden if the parent is activated
			// again later.
			if (GameObject.Find("Ingame"))
			{
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
			}

			// The tip text is routed to the Label_tip object under the text box's
			// Anchor/TutorialTip/Panel_Tip.
			GlobalFunc.ShowTutorial("62", TutorialTextBox.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
		}
    }

    /// <summary>
    /// Does not read the packet. It fills the enchant popup, shows the progress panel under
    /// MyInfoUIPopup, and sets m_EnchantStart.
    /// </summary>
    private void RecvSkillEnchantOK(String newPacket)
    {
            EnchantInfo enchantPopup = GameObject.Find("popup_Enchant").GetComponent<EnchantInfo>();
            enchantPopup.SetSkillEnchantPopup();
            GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera/Anchor/Panel/MyInfoPopup/popup_Enchant_Progress").gameObject.SetActive(true);
            SharedObject2.GetInstance().m_EnchantStart = true;
    }

	/// <summary>
	/// Does not read the packet. The failure popup appears only when Ingame exists, but the fish
	/// sequence is recorded in every scene.
	/// </summary>
	private void RecvAddToAquariumFishFail(String newPacket)
	{
		if( GameObject.Find("Ingame") != null)
		{
			Ingame script_Ingame = GameObject.Find("Ingame").GetComponent<Ingame>();
			script_Ingame.ShowFishPopup( "AddFishAquaFail" );
		}

		// Copies the current fish sequence so the failed fish can be identified after this reply.
		SharedObject2.GetInstance().AddToAquaFailFish = SharedObject2.GetInstance().curFishSeq;
	}

    /// <summary>
    /// Handles the quick-buy offer for an empty supply slot. It stores the product data, looks up
    /// the item name through SharedObject2's lists, and shows either the purchase popup or a popup
    /// reporting that no last item is known.
    /// </summary>
    private void RecvFastSupplyItemInfo(String newPacket)
    {
        FastSupplyItemInfo fastSupplyInfo = JsonMapper.ToObject<FastSupplyItemInfo>(newPacket);

        // These static FishingSupplyInfo fields are read below as both the lookup key and the
        // displayed price.
        FishingSupplyInfo.m_FastSupplyItemProdID = fastSupplyInfo.prod_info.prod_id.ToString();
        FishingSupplyInfo.m_FastSupplyItemPrice = fastSupplyInfo.prod_info.price.ToString();
        FishingSupplyInfo.m_FastSupplyItemID = fastSupplyInfo.prod_info.item_id.ToString();
        FishingSupplyInfo.m_FastSupplyItemCurrency = fastSupplyInfo.prod_info.currency.ToString();

        Ingame script_Ingame = GameObject.Find("Ingame").GetComponent<Ingame>();

        // Each hash table maps an item ID to an index in the matching list, and that index yields
        // the K_Name shown in the popup.
        var lineList = SharedObject2.GetInstance().useList;
        var baitList = SharedObject2.GetInstance().baitList;

        var lineHashTable = SharedObject2.GetInstance().HashTableUse;
        var baitHashTable = SharedObject2.GetInstance().HashTableBait;

        var koreaHashTable = CConvertKorean.KoreaHashTable;

        // 아이템 정보를 못 받아 왔을 경우 예외처리
        if (SharedObject2.GetInstance().m_LastBaitID == string.Empty ||
            SharedObject2.GetInstance().m_LastBaitID == string.Empty)
        {
            // m_EmptySupplyItem chooses the text pair. "Line" uses keys "16" and "18", and any
            // other value uses keys "15" and "17".
            if (SharedObject2.GetInstance().m_EmptySupplyItem == "Line")
            {
                script_Ingame.SetNoLastSupplyItem(
                    koreaHashTable["16"].ToString(),
                    koreaHashTable["18"].ToString()
                    );
            }
            else
            {
                script_Ingame.SetNoLastSupplyItem(
                    koreaHashTable["15"].ToString(),
                    koreaHashTable["17"].ToString()
                    );
            }

            script_Ingame.ShowFishPopup("NoLastSupplyItem");
        }
        else
        {
            if (SharedObject2.GetInstance().m_EmptySupplyItem == "Line")
            {
                // If the ID is missing from the table, the indexer returns null and
                // Convert.ToInt32(null) gives 0, so the first list entry's name is shown. An index
                // beyond the list's length throws.
                int temp_index = System.Convert.ToInt32(lineHashTable[FishingSupplyInfo.m_FastSupplyItemID]);
                string temp_Currency = string.Empty;

                // Currency "1" selects the gold icon, and every other value selects the cash icon.
                if (FishingSupplyInfo.m_FastSupplyItemCurrency == "1")
                {
                    temp_Currency = "icon_gold";
                }
                else
                {
                    temp_Currency = "icon_cash";
                }

                script_Ingame.SetSupplyPupupData(
                    koreaHashTable["16"].ToString(),
                    koreaHashTable["18"].ToString(),
                    lineList[temp_index].K_Name,
                    temp_Currency,
                    FishingSupplyInfo.m_FastSupplyItemPrice
                    );
            }
            else if (SharedObject2.GetInstance().m_EmptySupplyItem == "GBait")
            {
                // The "GBait" case resolves the name through lineHashTable and lineList and uses
                // key "110" for both texts. It also sets g_FastGBait.
                int temp_index = System.Convert.ToInt32(lineHashTable[FishingSupplyInfo.m_FastSupplyItemID]);
                string temp_Currency = string.Empty;

                if (FishingSupplyInfo.m_FastSupplyItemCurrency == "1")
                {
                    temp_Currency = "icon_gold";
                }
                else
                {
                    temp_Currency = "icon_cash";
                }

                script_Ingame.SetSupplyPupupData(
                    koreaHashTable["110"].ToString(),
                    koreaHashTable["110"].ToString(),
                    lineList[temp_index].K_Name,
                    temp_Currency,
                    FishingSupplyInfo.m_FastSupplyItemPrice
                    );

                SharedObject2.GetInstance().g_FastGBait = true;
            }
            else
            {
                // Any other m_EmptySupplyItem value resolves through baitHashTable and baitList.
                int temp_index = System.Convert.ToInt32(baitHashTable[FishingSupplyInfo.m_FastSupplyItemID]);
                string temp_Currency = string.Empty;

                if (FishingSupplyInfo.m_FastSupplyItemCurrency == "1")
                {
                    temp_Currency = "icon_gold";
                }
                else
                {
                    temp_Currency = "icon_cash";
                }

                script_Ingame.SetSupplyPupupData(
                    koreaHashTable["15"].ToString(),
                    koreaHashTable["17"].ToString(),
                    baitList[temp_index].K_Name,
                    temp_Currency,
                    FishingSupplyInfo.m_FastSupplyItemPrice
                    );
            }

            // The SupplyEmpty popup opens after whichever of the three branches filled its data.
            script_Ingame.ShowFishPopup("SupplyEmpty");
        }
    }

    /// <summary>
    /// Checks each inventory category before a scene action. It stops at the first category that
    /// blocks and shows a popup, and if none blocks it runs the action for the scene that sent the
    /// request.
    /// </summary>
    private void RecvInventoryInfoOK(String newPacket)
    {
       Debug.Log("@@@@@@@@@@@@@@@@@@@@");
        Debug.Log("*** RecvInventoryInfoOK( newPacket ).SharedObject2.GetInstance().SendScene:" + SharedObject2.GetInstance().SendScene);
        InventoryInfoOK invenInfo = JsonMapper.ToObject<InventoryInfoOK>(newPacket);
		int invenCount = 0;

		// While g_IsNibbleFising is set, the reply is parsed and then dropped, with no popup and
		// no follow-up.
		if (SharedObject2.GetInstance().g_IsNibbleFising == true)
		{
			return ;
		}

        for (int i = 0; i < invenInfo.inven_list.Count; i++)
        {
            String ctg = invenInfo.inven_list[i].ctg.ToString();
            String occ = invenInfo.inven_list[i].occupied.ToString();
            String cap = invenInfo.inven_list[i].capacity.ToString();
            String next_price = invenInfo.inven_list[i].next_price.ToString();
            String next_currency = invenInfo.inven_list[i].next_currency.ToString();

            // next_price "-1" opens the global full-inventory popup and sets its category text for
            // ctg "0" to "3". Any other ctg leaves the previous category text. The break ends the
            // loop, so invenCount stays below the list count and no follow-up runs.
            if (next_price == "-1")
            {
                GameObject popGlobalInventoryFull = GameObject.Find("Popup_Inven_Full_Global").transform.FindChild("Camera").gameObject;
                popGlobalInventoryFull.SetActive(true);

                GameObject inven_full_text = GameObject.Find("Popup_Inven_Full_Global").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_a-2").FindChild("text").gameObject;
                GameObject inven_full_class_text = GameObject.Find("Popup_Inven_Full_Global").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_a-2").FindChild("text_ctg").gameObject;

                inven_full_text.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["153"].ToString();

                switch (ctg)
                {
                    case "0":
                        inven_full_class_text.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["19"].ToString();
                        break;
                    case "1":
                        inven_full_class_text.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["20"].ToString();
                        break;
                    case "2":
                        inven_full_class_text.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["21"].ToString();
                        break;
                    case "3":
                        inven_full_class_text.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["22"].ToString();
                        break;
                }

                break;
            }
            Debug.Log("SharedObject2.GetInstance().SendScene = " + SharedObject2.GetInstance().SendScene);
            // In the luck scene every category's popup data is set, whatever its occupancy, and
            // invenCount never grows. The follow-up below therefore runs there only for an empty
            // list, where 0 >= 0.
            if(SharedObject2.GetInstance().SendScene == eScene.SCENE_LUCK)
            {
                GlobalFunc.SetInventoryPopupData(ctg, next_price, next_currency);   
            }
            else
            {
                // The comparison is numeric, so "9" is less than "10". For example, occupied "30"
                // with capacity "30" counts as full and shows the scene's popup.
                if (Convert.ToInt32(occ) >= Convert.ToInt32(cap))
                {
                        Debug.Log("SharedObject2.GetInstance().SendScene = " + SharedObject2.GetInstance().SendScene);
                        switch (SharedObject2.GetInstance().SendScene)
                        {
                            case eScene.SCENE_IN_GAME:
                                GlobalFunc.SetInventoryPopupData(ctg, next_price, next_currency);
                                break;
                            case eScene.SCENE_MAIL_BOX:
                                MailBoxObj script_MailBoxObj = GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>();
                                script_MailBoxObj.ShowNoInvenPopup(ctg, next_price, next_currency);
                                break;
                            case eScene.SCENE_LUCK:
                                break;
                            case eScene.SCENE_INDEX_BOOK:
                                GlobalFunc.SetInventoryPopupData(ctg, next_price, next_currency);
                                break;
                        }
                        // This break sits outside the switch, so it leaves the for loop and later
                        // categories are not checked.
                        break;
                }
                else
                {
                    invenCount++;
                }
            }
        }

        PacketSender sender_tab = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        // For example, four categories all below capacity give invenCount 4 >= 4, and the scene
        // action runs. In game this starts casting, in the mailbox it requests the mail item
        // RecvMailSeq, and in the luck scene it sends main info only when m_LuckType is "-1".
        // Other scenes do nothing.
        if (invenCount >= invenInfo.inven_list.Count)
        {
            switch (SharedObject2.GetInstance().SendScene)
            {
                case eScene.SCENE_IN_GAME:
                    Ingame script_Ingame = GameObject.Find("Ingame").GetComponent<Ingame>(); 
                    script_Ingame.StartCasting();
                    break;
                case eScene.SCENE_MAIL_BOX:
                    sender_tab.SendMailItemGet(SharedObject2.GetInstance().RecvMailSeq);
                    break;
                case eScene.SCENE_LUCK:
                    if (SharedObject2.GetInstance().m_LuckType == "-1")
                    {
                        sender_tab.SendMainInfo(eScene.SCENE_LUCK);
                    }
                    else
                    {
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Fills the tutorial reward popup, advances or resets the tutorial step, and always finishes
    /// by requesting main info.
    /// </summary>
    private void RecvTutorialOK(String newPacket)
    {
        TutorialCompleteOk tutorialOK = JsonMapper.ToObject<TutorialCompleteOk>(newPacket);
		GameObject TutorialCompleteGoal = GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_complete").gameObject;

        // reward_type "cash" selects the cash icon, and any other type selects the gold icon. The
        // quantity label is set the same way in both cases.
        if (tutorialOK.reward_type.ToString() == "cash")
        {
            TutorialCompleteGoal.transform.FindChild("Panel").FindChild("Sprite (icon_gold)").gameObject.GetComponent<UISprite>().spriteName = "icon_cash";
            TutorialCompleteGoal.transform.FindChild("Panel").FindChild("Label").gameObject.GetComponent<UILabel>().text = tutorialOK.reward_qty.ToString();
        }
        else
        {
            TutorialCompleteGoal.transform.FindChild("Panel").FindChild("Sprite (icon_gold)").gameObject.GetComponent<UISprite>().spriteName = "icon_gold";
            TutorialCompleteGoal.transform.FindChild("Panel").FindChild("Label").gameObject.GetComponent<UILabel>().text = tutorialOK.reward_qty.ToString();
        }

        // Steps move from 1 to 2, from 2 to 3, and from 3 back to 0 with m_IsTutorial false. In
        // every numbered case the popup is hidden when reward_qty is "0" and shown otherwise.
        switch (SharedObject2.GetInstance().g_TutorialNum)
        {
            case "1":    // first
                SharedObject2.GetInstance().g_TutorialNum = "2";
                SharedObject2.GetInstance().m_IsTutorial = true;

                if (tutorialOK.reward_qty.ToString() == "0")
                {
                    TutorialCompleteGoal.SetActive(false);
                }
                else
                {
                    TutorialCompleteGoal.SetActive(true);
                }

                break;
            case "2":     // second
                SharedObject2.GetInstance().g_TutorialNum = "3";
                SharedObject2.GetInstance().m_IsTutorial = true;

                if (tutorialOK.reward_qty.ToString() == "0")
                {
                    TutorialCompleteGoal.SetActive(false);
                }
                else
                {
                    TutorialCompleteGoal.SetActive(true);
                }
                break;
            case "3":        // third
                SharedObject2.GetInstance().g_TutorialNum = "0";
                SharedObject2.GetInstance().m_IsTutorial = false;

                if (tutorialOK.reward_qty.ToString() == "0")
                {
                    TutorialCompleteGoal.SetActive(false);
                }
                else
                {
                    TutorialCompleteGoal.SetActive(true);
                }
                break;

			case "4":
			case "5":
			case "6":
			case "7":
			case "8":
                // The index is reset only when both the region ID and the stage ID differ from
                // "1". For example, region "2" with stage "1" keeps the current index.
                if (SharedObject2.GetInstance().g_CompQuestRegionID != "1"
                    && SharedObject2.GetInstance().g_CompQuestStageID != "1")
                {
                    SharedObject2.GetInstance().g_CurTutorialIndex = "0";
                }

                if (tutorialOK.reward_qty.ToString() == "0")
                {
                    TutorialCompleteGoal.SetActive(false);
                }
                else
                {
                    TutorialCompleteGoal.SetActive(true);
                }
                break;
        }

        // This runs after the switch, so outside a retry it overrides any step advance above and
        // leaves m_IsTutorial false with the number "0". The advance from 1 to 2 or from 2 to 3
        // survives only when g_TutorialRetry is true.
        if (SharedObject2.GetInstance().g_TutorialRetry == false) // retry 아닌 경우
        {
            SharedObject2.GetInstance().m_IsTutorial = false;
            SharedObject2.GetInstance().g_TutorialNum = "0";
        }

        // send rereshing maininfo
        PacketSender sender_tab = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        sender_tab.SendMainInfo(eScene.SCENE_DEFAULT);
    }

    // RecvStageInfo
    private void RecvStageInfo(String newPacket)
    {
        // Replaces Stage's region list with this reply's stages, then shows the list for the
        // current map.
        StageListOK stageInfo = JsonMapper.ToObject<StageListOK>(newPacket);
        Stage strInfo = GameObject.Find("Stage").GetComponent<Stage>();

        strInfo.m_RegionInfoList.Clear();

        for (int i = 0; i < stageInfo.stage_list.Count; i++)
        {
            RegionInfo region_info;
            region_info = new RegionInfo();

            region_info.m_StageID      = stageInfo.stage_list[i].stage_id.ToString();
            region_info.m_TargetFish   = stageInfo.stage_list[i].target_fish.ToString();
			// raid_fish and raid_clear_yn are assigned directly, without ToString, so their packet
			// types already match the RegionInfo fields.
			region_info.m_RaidFish     = stageInfo.stage_list[i].raid_fish;
            region_info.m_CurrCollect  = stageInfo.stage_list[i].curr_collect.ToString();
            region_info.m_MaxCollect   = stageInfo.stage_list[i].max_collect.ToString();
            region_info.m_ClearYN      = stageInfo.stage_list[i].clear_yn.ToString();
			region_info.m_RaidClearYN  = stageInfo.stage_list[i].raid_clear_yn;

            strInfo.m_RegionInfoList.Add(region_info);
        }

        // The map ID comes from GameDataObject, not from this packet.
        strInfo.ShowStageInfo( GameDataObject.GetInstance().m_iMapID );
    }
}
