/*
 * Drains the network layer's queue of received JSON packet strings each time PacketListCheck is
 * called, routing each packet by the value of its res_id field. For each packet it first pulls
 * that res_id out with a LitJson token reader, preferring a combined_ok or combined_fail value
 * when one is present. It then drops any pending request in SharedObject2's send list whose
 * request id plus _ok or _fail matches, which also resets the shared wait timer. The res_id
 * selects one branch of a long else-if chain, which either hands the raw text to a Recv handler,
 * shows a popup, toggles UI objects found by scene path, or sends follow-up requests through the
 * PacketSender on SceneManager. Much of the behaviour depends on flags kept in the SharedObject2,
 * NetworkManager and GameDataObject singletons, such as the my-room menu index or the synth state,
 * and the queue is cleared only after the loop has finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using LitJson;
using UnityEngine;

public partial class PacketAnalyzer_fishing : MonoBehaviour {
    /// <summary>
    /// Expects NetworkManager's m_PacketList to hold raw JSON strings, which are parsed and
    /// dispatched in arrival order and emptied only at the very end. Most branches reach scene
    /// objects by name through GameObject.Find, which returns null when no such object exists, so
    /// each response assumes the screen it belongs to is loaded. A missing object raises a
    /// NullReferenceException that ends the call before the remaining packets and the final Clear.
    /// </summary>
    public void PacketListCheck() {
        byte[] checkbyte = new byte[] { 13, 10, 13, 10 };
        if (SharedObject2.GetInstance().m_SendPacketList.Count > 0) {
            for (int i = 0; i < SharedObject2.GetInstance().m_SendPacketList.Count; i++) {
            }
        }
        // Count is read again on every pass, so a packet appended to m_PacketList while an earlier
        // one is being handled is also dispatched within this same call.
        for (int i = 0; i < NetworkManager.GetInstance().m_PacketList.Count; i++) {

            byte[] bytes = System.Text.ASCIIEncoding.ASCII.GetBytes(NetworkManager.GetInstance().m_PacketList[i]);

            string strbytes = bytes.ToString();
            int findPos = strbytes.IndexOf(checkbyte.ToString());
            int loopCount = 0;

            if (findPos != -1) {
                int nPos = 0;
                while (true) {
                    int nTempPos = strbytes.IndexOf(checkbyte.ToString(), nPos);
                    if (nTempPos == -1) { break; }
                    else {
                        loopCount++;
                        nPos = nTempPos + checkbyte.ToString().Length;
                    }
                }
            }

            // Stays empty when the packet has no res_id property. An empty value matches no branch
            // of the chain below, so such a packet only passes through the acknowledgement scan
            // and the receive counter.
            string typeString = string.Empty;
            // One reader walks the packet once. The second loop continues from the token where the
            // first one stopped rather than starting again from the beginning of the text.
            JsonReader m_Reader = new JsonReader(NetworkManager.GetInstance().m_PacketList[i]);
            bool isCombined = false;
            // The first pass looks at every res_id in the packet and stops early only on
            // combined_ok or combined_fail. When neither appears it reads to the end, and
            // typeString keeps the value of the last res_id it met. A packet carrying several
            // res_id keys therefore resolves to a combined value if one exists, and otherwise to
            // the last one.
            while (m_Reader.Read()) {
                string type = m_Reader.Token.ToString();

                if (type == "PropertyName") {
                    string res_id = m_Reader.Value.ToString();

                    // A property name is its own token and its value is the following token, which
                    // is why one extra Read is made before Value is taken.
                    if ((m_Reader.Value.ToString() == "res_id")) {
                        m_Reader.Read();
                        typeString = m_Reader.Value.ToString();
                        if ((typeString == "combined_ok") || (typeString == "combined_fail")) {
                            isCombined = true;
                            break;
                        }
                    }
                }
            }
            // Runs only when no combined result was found. It resumes from the reader's current
            // position and takes the next res_id value, if any remains.
            if (!isCombined) {
                while (m_Reader.Read()) {
                    string type = m_Reader.Token.ToString();

                    if (type == "PropertyName") {
                        string res_id = m_Reader.Value.ToString();

                        if ((m_Reader.Value.ToString() == "res_id")) {
                            m_Reader.Read();
                            typeString = m_Reader.Value.ToString();
                            break;
                        }
                    }
                }
            }

            string ackType = typeString;

            // Acknowledges outstanding requests. For example, an entry whose m_ReqID is login is
            // removed when ackType is login_ok or login_fail, and each such match also sets
            // m_PacketWaitTime back to 0. A response with an empty or unmatched res_id removes
            // nothing and leaves the wait time as it was.
            for (int j = 0; j < SharedObject2.GetInstance().m_SendPacketList.Count; j++) {
                if ((SharedObject2.GetInstance().m_SendPacketList[j].m_ReqID + "_ok" == ackType) || (SharedObject2.GetInstance().m_SendPacketList[j].m_ReqID + "_fail" == ackType)) {
                    SharedObject2.GetInstance().m_SendPacketList.Remove(SharedObject2.GetInstance().m_SendPacketList[j]);
                    SharedObject2.GetInstance().m_PacketWaitTime = 0f;
                }
            }

            int curIndex = GameObject.Find("SceneManager").GetComponent<BackBtnPress>().curlevel;
            // Counts every received packet, whatever its type, before any dispatch happens.
            SharedObject2.recvcheck++;

            // Looks for server_close anywhere in the raw text rather than in res_id, and this test
            // comes first. A packet containing that text opens the server-close popup, and none of
            // the res_id branches runs for it.
            if (NetworkManager.GetInstance().m_PacketList[i].Contains("server_close")) {
                GameObject serverObj = GameObject.Find("Popup_Server_Close").transform.FindChild("Camera").gameObject;
                serverObj.SetActive(true);
            }
            else if (typeString.CompareTo("combined_ok") == 0) { //조합 결과 수신
                // Each branch from here on tests typeString with CompareTo, where a result of 0
                // means the strings are equal, and only the first matching branch in the chain
                // runs. Only combined_ok is passed on to a handler.
                RecvIngameCommends(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("combined_fail") == 0) { //조합 결과 실패
                // combined_fail is only written to the Unity log, with no handler or popup.
                Debug.Log("combined_fail");
            }
            else if (typeString.CompareTo("iap_ready_ok") == 0) {
                RecvPurchaseReady(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("iap_ready_fail") == 0) {
                // Clears the current purchase id before the popup is shown, so a failed
                // preparation leaves no purchase marked as current.
                SharedObject2.GetInstance().currentIapId = string.Empty;
                ShowPopup(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("iap_done_ok") == 0) {

                // The handler runs before purchase_id is emptied, so the id is still set while
                // RecvPurchaseDone executes.
                RecvPurchaseDone(NetworkManager.GetInstance().m_PacketList[i]);
                SharedObject2.GetInstance().purchase_id = string.Empty;
            }
            else if (typeString.CompareTo("iap_done_fail") == 0) {
                // On a failed completion the popup is shown first, and then both purchase ids are
                // reset to empty.
                ShowPopup(NetworkManager.GetInstance().m_PacketList[i]);
                SharedObject2.GetInstance().currentIapId = string.Empty;
                SharedObject2.GetInstance().purchase_id = string.Empty;
            }
            else if (typeString.CompareTo("iap_list_ok") == 0) {
                RecvInappList(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("login_ok") == 0) {   //로그인 성공
                RecvLoginOk(NetworkManager.GetInstance().m_PacketList[i]);

                // After the login handler has run, builds whose GLOBAL.strMarketType is "G" also
                // call AleadyPurchaseCheck on the AndroidComBase component of UnityCom. Any other
                // market type skips this step.
                if (GLOBAL.strMarketType.Equals("G"))
                    GameObject.Find("UnityCom").GetComponent<AndroidComBase>().AleadyPurchaseCheck();
            }
            else if (typeString.CompareTo("friend_kakao_ok") == 0) { //카카오 친구정보 동기화 성공
                RecvKakaoFriendOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("friend_kakao_fail") == 0) { //카카오 친구정보 동기화 실패
                // A failed friend sync hides Friends_Loading and shows TitleButton again under the
                // 2D UI root, without calling any Recv handler.
                GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Anchor/Panel/Friends_Loading").gameObject.SetActive(false);
                GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Anchor/Panel/TitleButton").gameObject.SetActive(true);
            }
            else if (typeString.CompareTo("login_fail") == 0) { //로그인 실패
                RecvLoginFail(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("invite_kakao_list_ok") == 0) {
                RecvInviteKakaoListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("tw_friend_invite_reward_list_ok") == 0) {
                // The invite reward list is handed to the User singleton's m_Instance rather than
                // to a handler of this class.
                User.m_Instance.RecvFriendInviteRewardList(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("follow_friend_ok") == 0) {  //즐겨찾기 추가 성공
                RecvFollowFriendOK(NetworkManager.GetInstance().m_PacketList[i]);

                GameObject PopupBasic = GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject;
                string checkText = NetworkManager.GetInstance().m_PacketList[i].ToString();
                // Picks the popup text by searching the raw packet for KoreaHashTable entry 161,
                // then entry 162, and shows entry 158 or 160 respectively. If neither entry occurs
                // in the packet, the label keeps whatever text it last had, and the popup is
                // activated either way.
                if (checkText.IndexOf(CConvertKorean.KoreaHashTable["161"].ToString()) > -1) {
                    PopupBasic.transform.FindChild("Anchor/popup_a-1/text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["158"].ToString();
                }
                else if (checkText.IndexOf(CConvertKorean.KoreaHashTable["162"].ToString()) > -1) {
                    PopupBasic.transform.FindChild("Anchor/popup_a-1/text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["160"].ToString();
                }

                PopupBasic.SetActive(true);
            }
            else if (typeString.CompareTo("unfollow_friend") == 0) {
                // unfollow_friend, without the _ok suffix, goes to the overload that takes the
                // packet. unfollow_friend_ok further down calls the parameterless overload
                // instead.
                RecvUnFollowFriendOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("gacha_coupon_list_ok") == 0) {
                RecvGachaCouponlistOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("guest_check_fail") == 0) {
                RecvGuestCheckFail(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("guest_check_ok") == 0) {
                RecvGuestCheckOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("super_raid_info_ok") == 0) {
                RecvSuperRaidRecordInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("signup_ok") == 0) {
                RecvSignupOk(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("create_character_ok") == 0) {
                RecvCreateCharacter(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("secede_ok") == 0) {
                RecvSecedeOK();
                // The guest-login flag is cleared only after RecvSecedeOK has returned.
                SharedObject2.GetInstance().g_GuestLogin = false;
            }
            else if (typeString.CompareTo("giveup_nibble_ok") == 0) {
                // Giving up nibble fishing hides Button_Bite, shows Button_OFF and clears
                // g_IsNibbleFising. That flag is read later by the repair and casting-failure
                // branches to choose which UI they use.
                GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_AutoBite/Button_Bite").gameObject.SetActive(false);
                GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_AutoBite/Button_OFF").gameObject.SetActive(true);
                SharedObject2.GetInstance().g_IsNibbleFising = false;
            }
            else if (typeString.CompareTo("enter_stage_ok") == 0) {
                RecvEnterStageOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("super_raid_join_ok") == 0) {
                RecvRaidJoinOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("super_raid_join_fail") == 0) {
                // Parses the packet as CodeFail. The codes need_repair_field1 and
                // need_equipment_field1 show Popup_Raid_Error with the server's message text. Any
                // other code shows the basic popup with KoreaHashTable entry 99, after first
                // writing this res_id into the popup's PopupAfter component.
                CodeFail m_Object = JsonMapper.ToObject<CodeFail>(NetworkManager.GetInstance().m_PacketList[i]);

                if (m_Object.code.ToString() == "need_repair_field1" || m_Object.code.ToString() == "need_equipment_field1") {
                    GameObject ErrorPopUp = GameObject.Find("UI").transform.FindChild("Camera/Anchor/Popup_Raid_Error").gameObject;
                    ErrorPopUp.transform.FindChild("text").gameObject.GetComponent<UILabel>().text = m_Object.message.ToString();
                    ErrorPopUp.SetActive(true);
                }
                else {
                    GameObject.Find("Popup_Basic").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_a-1").GetComponent<PopupAfter>().res_id = typeString;
                    GameObject popUp = GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject;
                    popUp.transform.FindChild("Anchor/popup_a-1/text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["99"].ToString();
                    popUp.SetActive(true);
                }
            }
            else if (typeString.CompareTo("casting_ok") == 0 || typeString.CompareTo("super_raid_casting_ok") == 0) {
                // Normal and super-raid casting results share one handler, which receives
                // typeString to tell them apart. friend_aquarium_casting_ok further down is routed
                // to the same call.
                RecvEnterCastingOK(NetworkManager.GetInstance().m_PacketList[i], typeString);
            }
            else if (typeString.CompareTo("retry_ok") == 0) {
                RecvRetryOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("fishing_done_ok") == 0) {
                RecvLandingOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("add_to_aquarium_ok") == 0) {
                RecvAddToAquariumFishOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("sell_fish_ok") == 0) {
                RecvSellFishOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("equip_info_ok") == 0) {
                RecvMyEquipOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("basic_info_ok") == 0) {
                RecvBasicInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("synth_info_ok") == 0) {
                RecvSynthInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("synth_info_fail") == 0) {
                // Synth info and synth exec failures both pass the raw packet to GetSynthError on
                // the CSynthPenal component of UI/Camera/Anchor/Panel_Synth, so that panel must be
                // present in the scene.
                GameObject.Find("UI/Camera/Anchor/Panel_Synth").GetComponent<CSynthPenal>().GetSynthError(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("synth_exec_ok") == 0) {
                RecvSynthStartOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("synth_exec_fail") == 0) {
                GameObject.Find("UI/Camera/Anchor/Panel_Synth").GetComponent<CSynthPenal>().GetSynthError(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("trans_info_ok") == 0) {
                RecvTransInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("trans_info_fail") == 0) {
                // Trans failures mirror the synth ones, going to GetTransError on the CTransPenal
                // of Panel_Trans, which must exist.
                GameObject.Find("UI/Camera/Anchor/Panel_Trans").GetComponent<CTransPenal>().GetTransError(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("trans_exec_ok") == 0) {
                RecvTransStartOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("trans_exec_fail") == 0) {
                GameObject.Find("UI/Camera/Anchor/Panel_Trans").GetComponent<CTransPenal>().GetTransError(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("basic_info_fail") == 0) {
                // basic_info_fail is handled by the same routine as login_fail.
                RecvLoginFail(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("target_info_ok") == 0) {
                RecvTargetInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("prod_list_ok") == 0) {
                RecvShopItemListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("prod_item_info_ok") == 0) {
                RecvShopItemDetailOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("prod_pruchase_ok") == 0) {
                RecvShopItemBuyOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("friend_list_ok") == 0) {
                RecvFriendListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("add_to_event_aqua_ok") == 0) {
                RecvAddToEventAquaFishOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("event_aqua_info_ok") == 0) {
                RecvEventAquaInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("invite_kakao_after_send_ok") == 0) {
                RecvInviteAfterSendOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("event_aqua_fish_list_ok") == 0) {
                RecvEventAquaFishListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("event_aqua_collect_goal_ok") == 0) {
                RecvEventAquaCollectGoalOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("event_aqua_point_reward_list_ok") == 0) {
                RecvEventAquaShowRewardOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("event_aqua_point_reward_exec_ok") == 0) {
                RecvEventAquaPointRewardOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("super_raid_deal_ok") == 0) { //슈퍼레이드 피니쉬조건 패킷
                // Finishing a super raid resets the friend raid accumulated damage to 0, sets
                // g_SuperRaidClickOrCasting and moves the stage state straight to
                // eIngameState_Landing. It also clears the retry-click flag, and no handler
                // receives the packet body.
                SharedObject2.GetInstance().g_FriendRaidAccumulateDamage = 0;
                SharedObject2.GetInstance().g_SuperRaidClickOrCasting = true;
                cStage.GetInstance().m_eGameState = eIngameState.eIngameState_Landing;
                SharedObject2.GetInstance().g_RetryBtnClick = false;
            }
            else if (typeString.CompareTo("send_gift_to_friend_ok") == 0) {
                RecvSendGiftToFriendOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("aquarium_list_ok") == 0) {
                RecvAquariumListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("aquarium_fish_list_ok") == 0) {
                RecvAquariumFishListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("aquarium_set_base_ok") == 0) {
                RecvAquariumSetBaseOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("aquarium_sell_ok") == 0) {
                RecvAquariumSellOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("friend_aquarium_list_ok") == 0) {
                RecvFriendAquariumListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("friend_aquarium_info_ok") == 0) {
                RecvFriendAquariumFishListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("friend_aquarium_casting_ok") == 0) {
                RecvEnterCastingOK(NetworkManager.GetInstance().m_PacketList[i], typeString);
            }
            else if (typeString.CompareTo("quest_in_progress_ok") == 0) {
                RecvQuestProgressOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("quest_stage_ok") == 0) {
                RecvQuestStageOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("quest_list_ok") == 0) {
                RecvStageQuestListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("quest_exec_ok") == 0) {
                RecvQuestExecOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("super_raid_list_ok") == 0) {
                RecvSuperRaidListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("quest_complete_ok") == 0) {
                RecvQuestCompleteOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("myitem_list_ok") == 0) {
                RecvMyitemlistOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("myitem_equip_ok") == 0) {
                RecvItemEquipOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("feed_list_for_all_ok") == 0) {
                RecvAllFriendFeedInfo(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("ranking_prev_ok") == 0) {
                RecvRankingPrevOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("super_raid_reward_ok") == 0) {
                RecvSuperRaidRewardOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("current_tutorial_ok") == 0) {
                RecvCurTutorialOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("super_raid_bait_list_ok") == 0) {
                RecvSuperRaidBaitListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("push_config_info_ok") == 0) {
                RecvConfigInfo(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("curr_hottime_ok") == 0) {
                RecvHottimeInfo(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("invite_kakao_status_ok") == 0) {
                RecvInviteKakaoStatusOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("server_property_ok") == 0) {
                // Only apple_req_yn is read from the server properties. It is stored as a string
                // in g_AppleReqYN and logged.
                ServerPropertyOK m_Object = JsonMapper.ToObject<ServerPropertyOK>(NetworkManager.GetInstance().m_PacketList[i]);
                SharedObject2.GetInstance().g_AppleReqYN = m_Object.apple_req_yn.ToString();
                Debug.Log("*** Apple YN : " + SharedObject2.GetInstance().g_AppleReqYN);
            }
            else if (typeString.CompareTo("myitem_unequip_ok") == 0) {
                PacketSender ps;
                ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                // When MyInfoManager exists, the unequip result is not parsed. Instead, fresh
                // equip info is requested for the my-room scene, plus the category "3" item list
                // when menu index 2 is selected. Outside that screen the packet goes to
                // RecvItemSupplyEquipOK with false.
                if (GameObject.Find("MyInfoManager")) {
                    ps.SendMyEquipInfo(eScene.SCENE_MY_ROOM_INFO);
                    if (SharedObject2.GetInstance().m_MyRoomClickMenuIndex == 2)
                        ps.SendMyItemInfo("3", "Y", string.Empty);
                }
                else
                    RecvItemSupplyEquipOK(NetworkManager.GetInstance().m_PacketList[i], false);
            }
            else if (typeString.CompareTo("myitem_info_ok") == 0) {
                // synthState selects which screen receives the item detail. A value of 5 goes to
                // the synth view, 105 goes to the trans view, and any other value goes to the
                // ordinary my-item detail.
                if (SharedObject2.GetInstance().synthState == 5)
                    RecvSynthItemDetailInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
                else if (SharedObject2.GetInstance().synthState == 105)
                    RecvTransItemDetailInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
                else
                    RecvMyitemDetailInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("myitem_sell_ok") == 0 || typeString.CompareTo("myitem_sell_supply_ok") == 0) {
                // "-1" is the no-selection value. The repair branch checks for it before it
                // requests item detail again.
                SharedObject2.GetInstance().SelectItemSeq = "-1";
                cMyRoomPanel m_MyRoomPanel = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
                m_MyRoomPanel.SellMyItem();
                PacketSender ps;

                ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                // Re-requests the list for the open tab. Menu index 0 asks for item category "0",
                // 1 for "2", 2 for "3", 3 for supply items and 4 for all coupons, while any other
                // index sends no list request. The slot-purchase and repair branches below use the
                // same mapping, so a change to the tabs has to be made in all three places.
                int clickIndex = SharedObject2.GetInstance().m_MyRoomClickMenuIndex;
                switch (clickIndex) {
                    case 0:
                        ps.SendMyItemInfo("0", "Y", string.Empty);
                        break;
                    case 1:
                        ps.SendMyItemInfo("2", "Y", string.Empty);
                        break;
                    case 2:
                        ps.SendMyItemInfo("3", "Y", string.Empty);
                        break;
                    case 3:
                        ps.SendMyItemSupplyInfo("Y");
                        break;
                    case 4:
                        ps.SendCouponList("all");
                        break;
                }
                // Equip info and main info are refreshed for every tab, after the list request.
                ps.SendMyEquipInfo(eScene.SCENE_MY_ROOM_INFO);
                ps.SendMainInfo(eScene.SCENE_MY_ROOM_INFO);

                // Closes the first sell popup and opens the second. MyInfoManager and
                // MyInfoUIPopup are looked up without a null test in this branch, so a sell result
                // is expected only while the my-room screen is loaded.
                GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").FindChild("MyInfoPopup").FindChild("Panel_popupSell1").gameObject.SetActive(false);
                GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").FindChild("MyInfoPopup").FindChild("Panel_popupSell2").gameObject.SetActive(true);
            }
            else if (typeString.CompareTo("myitem_slot_purchase_ok") == 0) {
                // Unlike the sell branch, this one tests MyInfoManager and MyInfoUIPopup for null,
                // so it can run outside the my-room screen. Popup_NoInven is looked up without a
                // test, however, and must exist.
                if (GameObject.Find("MyInfoManager") != null) {
                    cMyRoomPanel m_MyRoomPanel = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
                    m_MyRoomPanel.BuyInventory();
                }
                GameObject.Find("Popup_NoInven").transform.FindChild("Camera").FindChild("Anchor").transform.FindChild("Panel_popup_noinven2").gameObject.SetActive(true);
                if (GameObject.Find("MyInfoUIPopup") != null) {
                    GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera").FindChild("Anchor").transform.FindChild("Panel").FindChild("MyInfoPopup").FindChild("Panel_popupBuy1").gameObject.SetActive(false);
                }
                PacketSender ps;
                ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                // Main info is requested with SCENE_DEFAULT, and then the open tab's list is
                // requested using the same index mapping as the sell branch.
                ps.SendMainInfo(eScene.SCENE_DEFAULT);
                int clickIndex = SharedObject2.GetInstance().m_MyRoomClickMenuIndex;
                switch (clickIndex) {
                    case 0:
                        ps.SendMyItemInfo("0", "Y", string.Empty);
                        break;
                    case 1:
                        ps.SendMyItemInfo("2", "Y", string.Empty);
                        break;
                    case 2:
                        ps.SendMyItemInfo("3", "Y", string.Empty);
                        break;
                    case 3:
                        ps.SendMyItemSupplyInfo("Y");
                        break;
                    case 4:
                        ps.SendCouponList("all");
                        break;
                }
            }
            else if (typeString.CompareTo("myitem_repair_ok") == 0) {
                // A repair ends the automatic-fishing state. currentAuto and waitAutoFishingPopup
                // are cleared, the auto popup counter returns to 0, and the auto-fishing top text
                // is hidden when that panel is present.
                if (SharedObject2.GetInstance().currentAuto) {
                    SharedObject2.GetInstance().currentAuto = false;
                }
                if (SharedObject2.GetInstance().waitAutoFishingPopup) {
                    SharedObject2.GetInstance().waitAutoFishingPopup = false;
                }
                SharedObject2.GetInstance().AutoPopupCount = 0;
                if (GameObject.Find("Panel_Autofishing_Ingame")) {
                    GameObject.Find("Panel_Autofishing_Ingame").transform.FindChild("Panel_TopText").gameObject.SetActive(false);
                }
                // On the my-room screen this branch hides PanelAllRepair1, requests main info and
                // the open tab's list, and refreshes equipment. It then shows PanelAllrepaor2 and
                // asks again for the selected item's detail unless SelectItemSeq is "-1". RepairOk
                // on the room panel is called last.
                if (GameObject.Find("MyInfoManager") != null) {
                    GameObject PopupQuest = GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").transform.FindChild("MyInfoPopup").transform.FindChild("PanelAllRepair1").gameObject;
                    PopupQuest.SetActive(false);

                    PacketSender mReceiver;
                    mReceiver = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    mReceiver.SendMainInfo(eScene.SCENE_MY_ROOM_INFO);
                    int clickIndex = SharedObject2.GetInstance().m_MyRoomClickMenuIndex;
                    switch (clickIndex) {
                        case 0:
                            mReceiver.SendMyItemInfo("0", "Y", string.Empty);
                            break;
                        case 1:
                            mReceiver.SendMyItemInfo("2", "Y", string.Empty);
                            break;
                        case 2:
                            mReceiver.SendMyItemInfo("3", "Y", string.Empty);
                            break;
                        case 3:
                            mReceiver.SendMyItemSupplyInfo("Y");
                            break;
                        case 4:
                            mReceiver.SendCouponList("all");
                            break;
                    }
                    mReceiver.SendMyEquipInfo(eScene.SCENE_MY_ROOM_INFO);

                    cMyRoomPanel m_MyRoomPanel = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
                    GameObject PopupQuest1 = GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").FindChild("MyInfoPopup").FindChild("PanelAllrepaor2").gameObject;
                    PopupQuest1.SetActive(true);
                    if (SharedObject2.GetInstance().SelectItemSeq != "-1")
                        mReceiver.SendMyItemDetailInfo(SharedObject2.GetInstance().SelectItemSeq, eScene.SCENE_MYITEM_INFO, string.Empty);
                    m_MyRoomPanel.RepairOk();
                }
                // Taken when the last send scene was SCENE_IN_GAME or an Ingame_Popup object
                // exists, and it can run in the same call as the my-room block above. Both
                // sub-branches request main info with SCENE_REPAIR_OK, equipment with
                // SCENE_INGAME_REPAIR, and stats.
                if (SharedObject2.GetInstance().SendScene == eScene.SCENE_IN_GAME || GameObject.Find("Ingame_Popup")) {
                    // During nibble fishing the repair notice is Panelrepaor2 under Ingame_Popup.
                    // Otherwise it is the RepairPopup held by the Ingame component, and
                    // PanelpopupEq under the 2D UI root is also closed.
                    if(SharedObject2.GetInstance().g_IsNibbleFising)
                    {
                        GameObject.Find("Ingame_Popup").transform.FindChild("Camera/Anchor/Panel/Panelrepaor2").gameObject.SetActive(true);
                        PacketSender mReceiver;
                        mReceiver = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        mReceiver.SendMainInfo(eScene.SCENE_REPAIR_OK);
                        mReceiver.SendMyEquipInfo(eScene.SCENE_INGAME_REPAIR);
                        mReceiver.SendStatInfo();
                    }
                    else 
                    {
                        GameObject.Find("Ingame").GetComponent<Ingame>().RepairPopup.SetActive(true);
                        PacketSender mReceiver;
                        mReceiver = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        mReceiver.SendMainInfo(eScene.SCENE_REPAIR_OK);
                        mReceiver.SendMyEquipInfo(eScene.SCENE_INGAME_REPAIR);
                        mReceiver.SendStatInfo();
                        GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").transform.FindChild("PanelpopupEq").gameObject.SetActive(false);
                    }
                }
            }
            else if (typeString.CompareTo("main_scene_info_ok") == 0) {
                RecvMainSceneInfoOk(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("mail_note_list_ok") == 0) {
                RecvMailNoteListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("mail_gift_list_ok") == 0) {
                RecvMailGiftListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("invite_kakao_before_send_ok") == 0) {
                RecvKakaoBeforSendOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("ranking_ok") == 0) {
                RecvRankingOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("stage_boss_fish_ok") == 0) {
                RecvStageBossFishOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("mail_note_read_ok") == 0) {
                // Reading a note only triggers a fresh note list request, and the packet body is
                // not parsed.
                PacketSender ps;
                ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                ps.SendMailNoteList();
            }
            else if (typeString.CompareTo("mail_note_delete_ok") == 0) {
                // Deleting a note triggers the same note list refresh as reading one.
                PacketSender ps;
                ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                ps.SendMailNoteList();
            }
            else if (typeString.CompareTo("myitem_enchant_cost_ok") == 0) {//강화
                RecvEnchantCostOk(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("myitem_enchant_ok") == 0) {
                RecvEnchantOk(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("myitem_enchant_fail") == 0) {
                // The handler runs first and sound 6 on LoopSoundManager is stopped afterwards.
                // skill_enchant_fail below performs the same two steps in the reverse order.
                RecvEnchantFail(NetworkManager.GetInstance().m_PacketList[i]);
                GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(6);
            }
            else if (typeString.CompareTo("collection_list_ok") == 0) {
                RecvCollectionList(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("collection_status_ok") == 0) {
                RecvFishCollectionOk(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("aquarium_store_list_ok") == 0) {
                RecvAquariumStoreListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("aquarium_purchase_ok") == 0) {
                RecvAquariumPurchaseOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("aquarium_gather_gold_ok") == 0) {
                RecvAquaHavestOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("aquarium_move_fish_ok") == 0) {
                RecvAquaMoveFishOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("curr_attend_ok") == 0) {
                RecvAttendanceInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("iap_pkg_list_ok") == 0) {
                RecvDirectBuyInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("gacha_prize_list_ok") == 0) {
                RecvLuckListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("gacha_exec_ok") == 0) {
                RecvLuckExecOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("open_treasure_ok") == 0) {
                RecvTreasureOpenOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("supply_info_ok") == 0) {
                RecvSupplyInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("stat_info_ok") == 0) {

                RecvStatInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("myitem_supply_list_ok") == 0) {
                RecvMyItemSupplyInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("myitem_supply_info_ok") == 0) {
                RecvMySupplyItemDetailInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("myitem_equip_supply_ok") == 0 || typeString.CompareTo("myitem_unequip_supply_ok") == 0 || typeString.CompareTo("myitem_unequip_ok") == 0 || typeString.CompareTo("myitem_unequip_ok") == 0) {
                if (typeString.CompareTo("myitem_unequip_supply_ok") == 0) {
                    RecvItemSupplyEquipOK(NetworkManager.GetInstance().m_PacketList[i], true);
                }
                else {
                    RecvItemSupplyEquipOK(NetworkManager.GetInstance().m_PacketList[i], false);
                }
            }

            else if (typeString.CompareTo("myitem_coupon_list_ok") == 0) {
                RecvCouponListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("skill_info_ok") == 0) { //스킬리스트
                RecvSkillInfo(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("skill_enchant_cost_ok") == 0) { //스킬 강화비용 리스트
                RecvSkillEnchantInfo(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("skill_enchant_ok") == 0) {
                RecvSkillEnchantOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("add_to_aquarium_fail") == 0) { //어항에 물고기를 넣지 못함.
                RecvAddToAquariumFishFail(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("prod_info_via_item_ok") == 0) {
                RecvFastSupplyItemInfo(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("tutorial_complete_ok") == 0) {
                RecvTutorialOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("region_info_ok") == 0) {
                RecvStageInfo(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("inventory_info_ok") == 0) {
                RecvInventoryInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("myitem_repair_all_equpied_cost_ok") == 0) {
                RecvAllRepairItem(NetworkManager.GetInstance().m_PacketList[i]);
            }
            //자동낚시
            else if (typeString.CompareTo("casting_fail") == 0 || typeString.CompareTo("super_raid_casting_fail") == 0) {
                // CastingFail always receives the packet. Outside nibble fishing, the Ingame
                // component then registers a failed catch and resets the in-game state, in that
                // order.
                if (SharedObject2.GetInstance().g_IsNibbleFising) {
                    CastingFail(NetworkManager.GetInstance().m_PacketList[i]);
                }
                else {
                    CastingFail(NetworkManager.GetInstance().m_PacketList[i]);
                    GameObject.Find("Ingame").GetComponent<Ingame>().CatchFail();
                    GameObject.Find("Ingame").GetComponent<Ingame>().ResetIngame();
                }
                // With auto-casting on, the failure code decides the follow-up. For every code,
                // the auto-fishing panel, when found, hides Button_off and shows Button_on. Codes
                // other than not_enough_inventory_field1 and need_repair_field1 also open
                // Panel_popup_Auto with KoreaHashTable entry 98. When Panel_Autofishing_Ingame is
                // absent, nothing further happens.
                if (SharedObject2.GetInstance().IsAutoCasting) { // 자동낚시 TRUE
                    CodeFail m_Object = JsonMapper.ToObject<CodeFail>(NetworkManager.GetInstance().m_PacketList[i]);

                    GameObject PanelAutoFishing;
                    PanelAutoFishing = null;
                    PanelAutoFishing = GameObject.Find("Panel_Autofishing_Ingame");

                    if (PanelAutoFishing != null) {
                        if (m_Object.code == "not_enough_inventory_field1") {
                            if (PanelAutoFishing != null) {
                                PanelAutoFishing.transform.Find("Button_off").gameObject.SetActive(false);
                                PanelAutoFishing.transform.Find("Button_on").gameObject.SetActive(true);
                            }
                        }
                        else if (m_Object.code == "need_repair_field1") {
                            if (PanelAutoFishing != null) {
                                PanelAutoFishing.transform.Find("Button_off").gameObject.SetActive(false);
                                PanelAutoFishing.transform.Find("Button_on").gameObject.SetActive(true);
                            }
                        }
                        else {
                            if (PanelAutoFishing != null) {
                                PanelAutoFishing.transform.Find("Button_off").gameObject.SetActive(false);
                                PanelAutoFishing.transform.Find("Button_on").gameObject.SetActive(true);
                            }
                            GameObject.Find("Ingame_Popup").transform.FindChild("Camera/Anchor/Panel/Panel_popup_Auto").gameObject.SetActive(true);
                            GameObject.Find("Ingame_Popup").transform.FindChild("Camera/Anchor/Panel/Panel_popup_Auto/LabelAutoBait").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["98"].ToString();
                        }
                    }
                }
            }
            else if (typeString.CompareTo("mail_attach_accept_fail") == 0) {
                //받기에 실패 했습니다.
                MailAttachAcceptFail(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("collection_reward_fail") == 0) {
                CollectionRewardFail(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("myitem_growth_info_ok") == 0) {
                ShowMyitemGrowthItemInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("exec_grow_costume_ok") == 0) {
                RecvExecGroCostumeOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("prod_item_growth_info_ok") == 0) {
                ShopItemGrowInfoOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("item_detail_before_issued_ok") == 0) {
                RecvItemDetailInfo(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("tutorial_list_ok") == 0) {
                RecvTutorialListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("prod_info_via_item_fail") == 0) {
                // A failed product lookup by item calls NoRecvSupplyItem without passing the
                // packet.
                NoRecvSupplyItem();
            }
            else if (typeString.CompareTo("raid_reward_list_ok") == 0) {
                RecvRaidRewardList(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("collection_top_record_ok") == 0) {
                RecvCoollectionTopRecord(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("myitem_repair_all_equpied_cost_fail") == 0) {
                // A failed repair-all cost request shows local-language entry "83" instead of
                // parsing the packet.
                GlobalFunc.LocalLanguagePopup("83");
            }
            else if (typeString.CompareTo("ranking_curr_ok") == 0) {
                RecvRankingCurrOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("ranking_curr_prize_ok") == 0) {
                RecvRankingRewardItemOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("ranking_prev_reward_ok") == 0) {
                RankingPrevRewardOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("collection_reward_ok") == 0) {
                // A collection reward may raise both the player level and the shop level. When
                // lvl_up is Y, the new level is the CharacterInfoEx lvl plus one, so lvl "12"
                // gives 13, and the level popup is shown; Convert.ToInt32 throws if lvl is not a
                // whole number. When prod_lvl_up is Y, the level shop is requested.
                CollectionRewardOK m_Object = JsonMapper.ToObject<CollectionRewardOK>(NetworkManager.GetInstance().m_PacketList[i]);
                PacketSender nPacketSender;
                nPacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                if (m_Object.lvl_up.ToString() == "Y") {
                    CharacterInfoEx jebal = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
                    GLOBAL.iLevelUpValue = Convert.ToInt32(jebal.lvl) + 1;
                    GlobalFunc.ShowLevelPopUp(false);
                }
                if (m_Object.prod_lvl_up.ToString() == "Y") {
                    nPacketSender.SendLevShop();
                }

                // The index-book reward button is restyled with sprite btn_sub7 and a message with
                // entry 59 is shown. The button is then hidden in favour of Button_RewardComp, and
                // Button_RewardDefault is hidden as well.
                GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_Reward").FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_sub7";
                Hashtable KRTable = CConvertKorean.KoreaHashTable;

                NoMsgShowPopup(KRTable["59"].ToString());
                GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_Reward").gameObject.SetActive(false);
                GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardComp").gameObject.SetActive(true);
                GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardDefault").gameObject.SetActive(false);

                // Main info and the index book are requested again once the buttons have changed.
                nPacketSender.SendMainInfo(eScene.SCENE_INDEX_BOOK);
                nPacketSender.SendIndexBook();
            }
            else if (typeString.CompareTo("mail_gift_earn_ok") == 0) { //메일 받았을때
                PacketSender ps;
                ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                // When a single gift is accepted, message 60 is shown, the received item list is
                // cleared, and main info, main scene info, the note list and the gift list are all
                // requested. While g_MailAllGet is set, none of that happens and only
                // g_MainAllGet_NextGet is raised.
                if (!SharedObject2.GetInstance().g_MailAllGet) {
                    Hashtable KRTable = CConvertKorean.KoreaHashTable;
                    NoMsgShowPopup(KRTable["60"].ToString());
                    MyInfoRecvItemList.LMyInfoRecvItemList.Clear();
                    ps.SendMainInfo(eScene.SCENE_MAIL_BOX);
                    ps.SendMainSceneInfo(eScene.SCENE_MAIL_BOX);
                    ps.SendMailNoteList();
                    ps.SendMailGiftList();
                }
                else {
                    SharedObject2.GetInstance().g_MainAllGet_NextGet = true;
                }
            }
            else if (typeString.CompareTo("mail_note_send_ok") == 0) { //쪽지보내기 성공.
                // A sent note shows message 61 and closes Panel_write.
                Hashtable KRTable = CConvertKorean.KoreaHashTable;
                NoMsgShowPopup(KRTable["61"].ToString());
                GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Anchor/Panel_popup/Panel_write").gameObject.SetActive(false);


            }
            else if (typeString.CompareTo("skill_enchant_fail") == 0) {
                GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(6);
                RecvEnchantFail(NetworkManager.GetInstance().m_PacketList[i]);
            }

            else if (typeString.CompareTo("prod_pruchase_fail") == 0) { //상점에서 구매 실패
                // Shop purchase, retry, quest completion and slot purchase failures all go to
                // ShopErrorCode with the raw packet.
                ShopErrorCode(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("retry_fail") == 0) { //리트라이 구매 실패
                ShopErrorCode(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("quest_complete_fail") == 0) {
                ShopErrorCode(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("myitem_slot_purchase_fail") == 0) { //캐릭터칸 늘리기 구매 실패
                ShopErrorCode(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("gacha_exec_fail") == 0) { //럭키 스핀 실패
                // A failed lucky spin first hides Sprite_turchx under the 2D UI root, then reports
                // the error the same way the shop failures do.
                GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Anchor/Anchor/PanelBg/Sprite_turchx").gameObject.SetActive(false);
                ShopErrorCode(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("mail_gift_earn_fail") == 0) { //택배 받기
                // A failed gift accept hides Panel_Load, reports the failure, and then requests
                // both mail lists again.
                GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Panel_Load").gameObject.SetActive(false);
                MailAttachAcceptFail(NetworkManager.GetInstance().m_PacketList[i]);
                PacketSender mailPent;
                mailPent = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                mailPent.SendMailNoteList();
                mailPent.SendMailGiftList();
            }
            else if (typeString.CompareTo("unfollow_friend_ok") == 0) {
                RecvUnFollowFriendOK();
            }
            else if (typeString.CompareTo("prod_package_list_ok") == 0) {
                RecvPackageListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("prod_package_item_list_ok") == 0) {
                RecvPackageDetailListOK(NetworkManager.GetInstance().m_PacketList[i]);
            }
            else if (typeString.CompareTo("tutorial_item_create_ok") == 0) {

                // Starts the current tutorial step only when an Ingame object is present.
                // Otherwise the result is dropped.
                if (GameObject.Find("Ingame")) {
                    GameObject.Find("Ingame").GetComponent<Ingame>().StartTutorial(SharedObject2.GetInstance().g_CurTutorialIndex);
                }
            }
            else if (typeString.CompareTo("enter_stage_fail") == 0) {
                // With g_RaidStart set, a failed stage entry still moves on. The weather is set to
                // index 0 and name sunny, then either the scene change or the lighting update runs
                // depending on SendScene, and the fishing state becomes FISHING_READY. Without
                // g_RaidStart the failure is shown in a popup.
                if (SharedObject2.GetInstance().g_RaidStart) {
                    int g_MapID = GameDataObject.GetInstance().m_iMapID;
                    cMapInfo minfo = XmlDatabase.GetInstance().GetMapInfo(g_MapID);

                    int StageLevel = GameDataObject.GetInstance().m_iSelectedStage;

                    string m_strWeather = "sunny";
                    if (m_strWeather.CompareTo("sunny") == 0) {
                        GameDataObject.GetInstance().m_iStageWeather = 0;
                        GameDataObject.GetInstance().m_strStageWeather = "sunny";
                    }
                    else if (m_strWeather.CompareTo("rain") == 0) {
                        GameDataObject.GetInstance().m_iStageWeather = 1;
                        GameDataObject.GetInstance().m_strStageWeather = "rain";
                    }
                    else if (m_strWeather.CompareTo("snow") == 0) {
                        GameDataObject.GetInstance().m_iStageWeather = 2;
                        GameDataObject.GetInstance().m_strStageWeather = "snow";
                    }

                    // From the stage-info screen, the next scene is set to Scene_Ingame and the
                    // loading scene is started.
                    if (SharedObject2.GetInstance().SendScene == eScene.SCENE_STAGE_INFO) {
                        //정상적으로 포인트를 가져가서 인게임씬으로 이동하게
                        SharedObject2.GetInstance().NextScene = "Scene_Ingame";
                        SceneManager.GetInstance().MoveLoadingScene(true);
                    }
                    else if (SharedObject2.GetInstance().SendScene == eScene.SCENE_IN_GAME) {
                        // StageLevel is used 1-based, so stage 1 reads m_TimeStageInfo[0].
                        stStageLightInfo stSun = minfo.m_TimeStageInfo[StageLevel - 1].m_stSun;
                        stStageLightInfo stRain = minfo.m_TimeStageInfo[StageLevel - 1].m_stRain;
                        stStageLightInfo stSnow = minfo.m_TimeStageInfo[StageLevel - 1].m_stSnow;

                        Light LobbyLight = GameObject.Find("Point light").GetComponent<Light>();

                        // Starting from the light's current color keeps its alpha, because only r,
                        // g and b are overwritten below.
                        Color StageLightColor = LobbyLight.color;

                        int m_iStageWeather;
                        m_iStageWeather = GameDataObject.GetInstance().m_iStageWeather;

                        // Stored light colors use a 0 to 255 scale and are divided by 255 to fit
                        // Unity's 0 to 1 Color, so a stored red of 51 becomes 0.2.
                        if (m_iStageWeather == 0) {
                            StageLightColor.r = stSun.m_LightColor.r / 255.0f;
                            StageLightColor.g = stSun.m_LightColor.g / 255.0f;
                            StageLightColor.b = stSun.m_LightColor.b / 255.0f;
                        }
                        else if (m_iStageWeather == 1) {
                            StageLightColor.r = stRain.m_LightColor.r / 255.0f;
                            StageLightColor.g = stRain.m_LightColor.g / 255.0f;
                            StageLightColor.b = stRain.m_LightColor.b / 255.0f;
                        }
                        else if (m_iStageWeather == 2) {
                            StageLightColor.r = stSnow.m_LightColor.r / 255.0f;
                            StageLightColor.g = stSnow.m_LightColor.g / 255.0f;
                            StageLightColor.b = stSnow.m_LightColor.b / 255.0f;
                        }

                        LobbyLight.color = StageLightColor;
                        // Range and intensity always come from the sunny entry, whichever weather
                        // supplied the color.
                        LobbyLight.range = stSun.m_iRange;
                        LobbyLight.intensity = stSun.m_iIntensity;
                        GameObject.Find("Weather").GetComponent<Weather>().Reset();
                    }

                    // The CheckFishingState component on SceneManager is cached in SharedObject2
                    // before its state is set. This step runs for every SendScene value, not only
                    // the two handled above.
                    SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
                    SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_READY);
                }
                else {
                    ShowPopup(NetworkManager.GetInstance().m_PacketList[i]);
                }
            }
            else if (typeString.CompareTo("tutorial_item_create_fail") == 0) {
                // Parses the failure code. When the tutorial item is not required or already
                // exists, the current tutorial step starts anyway. A full inventory shows
                // Popup_Inven_Full with entry 178, and for tutorial steps 6, 7 and 8 it sets the
                // new-quest popup flag and clears the stored previous quest region, stage and
                // number. Any other code only logs an error.
                CodeFail m_Object = JsonMapper.ToObject<CodeFail>(NetworkManager.GetInstance().m_PacketList[i]);
                //not_require_tutorial_item_create, already_exists_tutorial_item,not_enough_inventory_field1
                if (m_Object.code.ToString() == "not_require_tutorial_item_create") {
                    GameObject.Find("Ingame").GetComponent<Ingame>().StartTutorial(SharedObject2.GetInstance().g_CurTutorialIndex);
                }
                else if (m_Object.code.ToString() == "already_exists_tutorial_item") {
                    GameObject.Find("Ingame").GetComponent<Ingame>().StartTutorial(SharedObject2.GetInstance().g_CurTutorialIndex);
                }
                else if (m_Object.code.ToString() == "not_enough_inventory_field1") {
                    GameObject.Find("Popup_Inven_Full").transform.FindChild("Camera").gameObject.SetActive(true);
                    GameObject.Find("Popup_Inven_Full").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_a-2").FindChild("text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["178"].ToString();

                    if (SharedObject2.GetInstance().g_CurTutorialIndex == "6" || SharedObject2.GetInstance().g_CurTutorialIndex == "7") {
                        SharedObject2.GetInstance().g_NewQuestPopUp = true;
                        SharedObject2.GetInstance().g_BeforQuestRegionID = string.Empty;
                        SharedObject2.GetInstance().g_BeforQuestStageID = string.Empty;
                        SharedObject2.GetInstance().g_BeforQuestNum = string.Empty;
                    }
                    else if (SharedObject2.GetInstance().g_CurTutorialIndex == "8") {
                        SharedObject2.GetInstance().g_NewQuestPopUp = true;
                        SharedObject2.GetInstance().g_BeforQuestRegionID = string.Empty;
                        SharedObject2.GetInstance().g_BeforQuestStageID = string.Empty;
                        SharedObject2.GetInstance().g_BeforQuestNum = string.Empty;

                    }
                }
                else {
                    Debug.LogError("Tutorial Error");
                }

            }
            else if ((typeString.CompareTo("friend_aquarium_casting_fail") == 0)
                || (typeString.CompareTo("signup_fail") == 0)
                || (typeString.CompareTo("create_character_fail") == 0)
                || (typeString.CompareTo("myitem_repair_fail") == 0)
                || (typeString.CompareTo("follow_friend_fail") == 0)
                || (typeString.CompareTo("mail_return_fail") == 0) //배달취소 실패
                || (typeString.CompareTo("mail_cancel_fail") == 0)
                || (typeString.CompareTo("mail_send_fail") == 0)
                || (typeString.CompareTo("myitem_equip_fail") == 0)
                || (typeString.CompareTo("prod_item_info_fail") == 0)
                || (typeString.CompareTo("aquarium_purchase_fail") == 0)
                || (typeString.CompareTo("myitem_sell_supply_fail") == 0)
                || (typeString.CompareTo("myitem_info_fail") == 0)
                || (typeString.CompareTo("myitem_supply_info_fail") == 0)
                || (typeString.CompareTo("myitem_equip_supply_fail") == 0)
                || (typeString.CompareTo("item_sell_fail") == 0)
                || (typeString.CompareTo("mail_note_send_fail") == 0)
                || (typeString.CompareTo("event_aqua_info_fail") == 0)
                || (typeString.CompareTo("collection_reward_fail") == 0)
                || (typeString.CompareTo("aquarium_move_fish_fail") == 0)
                || (typeString.CompareTo("follow_friend_fail") == 0)
                || (typeString.CompareTo("tutorial_item_create_fail") == 0)
                || (typeString.CompareTo("curr_attend_fail") == 0)
                || (typeString.CompareTo("iap_pkg_list_fail") == 0)
               ) {
                // Each failure in this list only gets the generic popup that ShowPopup builds from
                // the packet.
                ShowPopup(NetworkManager.GetInstance().m_PacketList[i]);
            }

            // The Android indicator is hidden once, after the last packet of the batch. An empty
            // list skips the loop entirely, so the indicator is not hidden in that case.
            if (i == NetworkManager.GetInstance().m_PacketList.Count - 1)
                GameObject.Find("UnityCom").GetComponent<AndroidComBase>().HideAndroidIndicator();

        } // NetworkManager.GetInstance().m_PacketList.Count for

        // Drops every packet, including any whose res_id matched no branch, so a response that was
        // not handled is not seen again on the next call.
        NetworkManager.GetInstance().m_PacketList.Clear();
    }

}
