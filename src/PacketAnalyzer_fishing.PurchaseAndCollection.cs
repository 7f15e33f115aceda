/*
 * Handles server reply packets for in-app purchases, collection (index book) screens and message
 * popups; each handler parses its JSON string with LitJson and then writes straight into scene
 * objects found by name or path. Purchases run in two steps: RecvPurchaseReady stores the server
 * purchase_id and starts the store purchase for the product id already held in SharedObject2. On
 * success, RecvPurchaseDone maps the store product back to a global item id through the
 * Store_Mapping CSV, reports the payment and asks PacketSender for fresh main info. RecvInappList
 * uses the same CSV to fill quantities and sale badges in the cash shop popup. The collection
 * handlers rebuild UI grids and record grid references and counts on SharedObject2, while SetIcon
 * fills a mail item's icon and MailItemComp fields from the item tables held there.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

// 1.0 UI 대응
public partial class PacketAnalyzer_fishing : MonoBehaviour
{
    // 구입인코드
    private void RecvPurchaseReady(string newpacket)
    {
        // The purchase_id from the server is stored on the shared singleton before the product
        // check, so it is kept whether or not a store purchase is started.
        PurchaseReady readyPacket = LitJson.JsonMapper.ToObject<PurchaseReady>(newpacket);
        SharedObject2.GetInstance().purchase_id = readyPacket.purchase_id;

        // currentIapId is only read here, so the product must have been chosen and stored before
        // this reply arrives; null and empty are treated alike and only show the error popup.
        string productId = SharedObject2.GetInstance().currentIapId;

        if (productId == null || productId.Equals(string.Empty))
        {
            // 에러!
            GlobalFunc.LocalLanguagePopup("179");
        }
        else
        {
            // 구매 시작!
            GameObject.Find("UnityCom").GetComponent<AndroidComBase>().PurchaseStore(productId, readyPacket.purchase_id);
        }
    }

    // 구입완료(검증)
    private void RecvPurchaseDone(string newpacket)
    {
        PurchaseDone doneP = LitJson.JsonMapper.ToObject<PurchaseDone>(newpacket);

        // Only the exact string "Y" counts as success; any other value, including null or "y",
        // falls through to the failure popup at the end.
        string isOk = doneP.success_yn;


        if (isOk == "Y")
        {
            // 파이백스 결제 up 관련 이벤트 전송.

            string product_id = GameObject.Find("UnityCom").GetComponent<AndroidComBase>().m_productId;
            // item_id starts as the raw store product id and is replaced only if a Store_Mapping
            // row matches; an unmapped product keeps its store id and reaches the switch below
            // with level 0, empty category and price 0.
            string item_id = product_id;
            int item_type_level = 0;
            string item_category = string.Empty;
            double price = 0.0;            
            // i picks the Store_Mapping column that holds this market's product ids: market "G"
            // reads column 1. Any other market logs an error and uses column 0, the global id
            // column itself, so a product then matches only if its id already equals a global id.
            int i = 0;

            // 아이템 목록 인덱스와 아이템 타입
            switch (GLOBAL.strMarketType)
            {
                case "G": 
                {
                    i = 1;
                    break;
                }
                default:
                {
                    i = 0;
                    Debug.LogError("Store ERROR");
                    break;
                }
            }


            // 매핑 테이블에서 전역 id 획득
            CSVReader reader = new CSVReader();
            // Store_Mapping is loaded and parsed again on every call; column 0 of each row holds
            // the global item id that the switch below expects.
            TextAsset storeMapping = GLOBAL.GetBundleDocumentsData("Store_Mapping");
            reader.parse(storeMapping, false);
            
            // Row 0 is skipped as a header, and the first row whose market column equals
            // product_id wins. Example: with market "G" and a row whose column 1 is the bought
            // product and whose column 0 is "cash_3", item_id becomes "cash_3".
            for (int k = 1; k < reader.row; k++)
            {
                if (reader.get_row_array(k)[i] == product_id)
                {
                    item_id = reader.get_row_array(k)[0];
                    break;
                }
            }


            // Each known global id gets a fixed level, category string and price for the payment
            // report; cash products take levels 1 to 6 and the package and monthly products take 7
            // to 9.
            switch (item_id)
            {
                #region "캐시"
                case "cash_1": 
                {
                    item_type_level = 1;
                    item_category = "\\";
                    price = 2200;
                    break;
                }
                case "cash_2":
                {
                    item_type_level = 2;
                    item_category = "\\";
                    price = 5500;
                    break;
                }
                case "cash_3":
                {
                    item_type_level = 3;
                    item_category = "\\";
                    price = 11000;
                    break;
                }
                case "cash_4":
                {
                    item_type_level = 4;
                    item_category = "\\";
                    price = 33000;
                    break;
                }
                case "cash_5":
                {
                    item_type_level = 5;
                    item_category = "\\";
                    price = 55000;
                    break;
                }       
                #endregion
                case "cash_6": 
                {
                    item_type_level = 6;
                    item_category = "\\";
                    price = 110000;
                    break;
                }

                #region "전투 패키지"
                case "fh_monster":
                {
                    item_type_level = 7;
                    item_category = "\\";
                    price = 22000;
                    break;
                }
                case "fh_power":
                {
                    item_type_level = 8;
                    item_category = "\\";
                    price = 22000;
                    break;
                }
                
                case "monthly_fh":
                {
                    item_type_level = 9;
                    item_category = "\\";
                    price = 5500;
                    break;
                }
                #endregion
                
            }
            

            // Levels 7 and up are the package products, and buying one marks the side it was
            // bought from as sold out. Example: "fh_monster" gives level 7, and with
            // nowDirectBuyDir 2 only rightSoldOut is set; any other direction value changes
            // nothing.
            if (item_type_level >= 7)
            {
                CharacterInfoEx cie = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();

                if (cie.nowDirectBuyDir == 1)
                {
                    cie.leftSoldOut = true;   
                }else if( cie.nowDirectBuyDir == 2)
                {
                    cie.rightSoldOut = true;   
                }
            }



            // The store-side product id, not the mapped global id, is reported together with the
            // level, category and price chosen above.
            Partytrack.sendPayment(product_id, item_type_level, item_category, price);
            

            GlobalFunc.LocalLanguagePopup("130");

            // 재화계산 패킷보냄.
            var ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
            ps.SendMainInfo(eScene.SCENE_MAIN_MENU);
        }
        else
        {
            GlobalFunc.LocalLanguagePopup("131");
        }
    }

    // 상품리스트
    private void RecvInappList(string newpacket)
    {
        // Updates the shop popup in place; it expects Popup_BuyCash to have a PanelItem2 child
        // whose item children are named after the global ids in Store_Mapping column 0.
        IapListOK iapP = LitJson.JsonMapper.ToObject<IapListOK>(newpacket);

        // Besides "G" (column 1), this switch also maps market "A" to column 2; unknown markets
        // log an error and use column 0.
        int i = 0;

        // 아이템 목록 인덱스와 아이템 타입
        switch (GLOBAL.strMarketType)
        {
            case "G":
                {
                    i = 1;
                    break;
                }
            case "A":
                {
                    i = 2;
                    break;
                }
            default:
                {
                    i = 0;
                    Debug.LogError("Store ERROR");
                    break;
                }
        }


        // 매핑 테이블에서 전역 id 획득
        CSVReader reader = new CSVReader();
        TextAsset storeMapping = GLOBAL.GetBundleDocumentsData("Store_Mapping");
        reader.parse(storeMapping, false);
        

        // Matching is by position: server entry i_List is compared only with CSV row i_List + 1
        // (row 0 is the header), so the server list must come in CSV row order. An entry whose id
        // differs from its row is skipped and leaves that shop item as it was.
        for (int i_List = 0; i_List < iapP.iap_list.Count; i_List++)
        {
            if (reader.get_row_array(i_List + 1)[i].Equals(iapP.iap_list[i_List].iap_id))
            {
                Debug.LogWarning("ID -" + iapP.iap_list[i_List].iap_id);

                string iap_id = reader.get_row_array(i_List + 1)[0];


                GameObject Panel_Main2 = GameObject.Find("Popup_BuyCash").transform.FindChild("Camera/Anchor/Popup_BuyCash/PanelItem2").gameObject;
                // The item object is looked up by the global id, so each matched id needs a child
                // of exactly that name under PanelItem2.
                GameObject iapItem = Panel_Main2.transform.FindChild(iap_id).gameObject;

                string cash_amount = iapP.iap_list[i_List].cash_amount;
                iapItem.transform.FindChild("QTY").gameObject.GetComponent<UILabel>().text = cash_amount;

                string sale_per = iapP.iap_list[i_List].sale_per;

                // sale_per arrives as text and is parsed as a float; 0 or below hides the sale
                // panel, and anything above shows it formatted with no decimals. Example: "15"
                // gives the label "+15%".
                float fSale = Convert.ToSingle(sale_per);

                if (fSale <= 0)
                {
                    iapItem.transform.FindChild("Panel").gameObject.SetActive(false);
                }
                else
                {
                    iapItem.transform.FindChild("Panel").gameObject.SetActive(true);
                    iapItem.transform.FindChild("Panel/Sale").gameObject.GetComponent<UILabel>().text = "+" + fSale.ToString("f0") + "%";
                }                                

                Debug.LogWarning("RESOURCE - " + iap_id);
            }
        }
    }

    // 팝업으로 띄워야할 메시지
    void ShowPopup(string newpacket)
    {
        // res_id decides which of three popup setups is used; it is also written to popup_a-1's
        // PopupAfter before any branch, so that component gets it in every case.
        ShowPopUpMessage showPopUpMessageOk = LitJson.JsonMapper.ToObject<ShowPopUpMessage>(newpacket);
        string msg = showPopUpMessageOk.message.ToString();

        GameObject pop_up = GameObject.Find("Popup_Basic").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_a-1").gameObject;

        pop_up.GetComponent<PopupAfter>().res_id = showPopUpMessageOk.res_id;

        // These four failure ids reuse the basic popup's camera, title and text without activating
        // popup_a-1, then hide the platform spinner and return, so they skip the penalty reset and
        // the friend refresh below.
        if (showPopUpMessageOk.res_id == "signup_fail" || showPopUpMessageOk.res_id == "aquarium_purchase_fail" ||
            showPopUpMessageOk.res_id == "aquarium_move_fish_fail" || showPopUpMessageOk.res_id == "follow_friend_fail")
        {
           
            GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().CameraObj.SetActive(true);
            GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().title.GetComponent<UILabel>().text = string.Empty;
            GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().txt.GetComponent<UILabel>().text = msg;
            
            GameObject.Find("UnityCom").GetComponent<AndroidComBase>().centerandroidHideSpinner();
            return;
        }
        else if (showPopUpMessageOk.res_id == "event_aqua_info_fail")
        {
            // For this id, the UI Root and loading cameras are turned off and the wait-loading
            // background flag is cleared before popup_a-1's own text label is filled and shown;
            // this path also returns early.
            GameObject.Find("UI Root (2D)").transform.Find("Camera").gameObject.SetActive(false);
            GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(false);
            SharedObject2.GetInstance().showwaitloadingback = false;
            

            GameObject.Find("Popup_Basic").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_a-1").GetComponent<PopupAfter>().res_id = showPopUpMessageOk.res_id;      
            GameObject popbasic = GameObject.Find("Popup_Basic").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_a-1").gameObject;
            popbasic.transform.FindChild("text").gameObject.GetComponent<UILabel>().text = msg;
            
            
            GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject.SetActive(true);
            popbasic.SetActive(true);

            return;
        }


        // 계산창 오픈전 팝업 메세지 등이면 패널티머니 값 초기화 하자.--파이빅스 보상팝업 출력 위에서 멈춰서 reponse가 from으로 옴
        CCharacterStatusInfo.InitRevisionPenal();
        // On the default path popup_a-1 and the basic popup camera are activated, and msg is
        // written into the shared text label under an empty title.
        GameObject.Find("Popup_Basic").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_a-1").GetComponent<PopupAfter>().res_id = showPopUpMessageOk.res_id;
        GameObject popup = GameObject.Find("Popup_Basic").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_a-1").gameObject;

        popup.SetActive(true);
		GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().CameraObj.SetActive(true);
		GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().title.GetComponent<UILabel>().text = string.Empty;
        GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().txt.GetComponent<UILabel>().text = msg;


        GameObject.Find("Popup_Basic").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_a-1").GetComponent<PopupAfter>().res_id = showPopUpMessageOk.res_id;

        //사람 인포일땐 불러옴
        if (GameObject.Find("FriendInfoManager") != null)
        {
            // Only when a FriendInfoManager object exists in the scene is the friend's friendship
            // state forced to "F" and its button refreshed with an empty string.
            FriendEquipData fe = GameObject.Find("FriendInfoManager").GetComponent<FriendEquipData>();
            fe.m_BaseInfo.m_FriendshipInfo = "F";
            fe.SetFriendShipBtn(String.Empty);
        }
    }
    /// <summary>
    /// Shows a caller-supplied message in the basic popup without parsing a packet; unlike
    /// ShowPopup, it leaves PopupAfter.res_id and the active state of popup_a-1 untouched.
    /// </summary>
    void NoMsgShowPopup(string msg)
    {
        GameObject pop_up = GameObject.Find("Popup_Basic").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_a-1").gameObject;

        GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().CameraObj.SetActive(true);
        GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().title.GetComponent<UILabel>().text = string.Empty;
        GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().txt.GetComponent<UILabel>().text = msg;
    }

    // 도감 상황
    private void RecvFishCollectionOk(string newpacket)
    {
        // The same packet is read as one of two shapes depending on which scene sent the request:
        // the index book scene gets CollectionStatuOK and the main index book UI, and any other
        // scene gets CollectionStatusInStageOk and the capture-index overlay.
        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_INDEX_BOOK)
        {
            // The loading camera is hidden and main_list is swapped for the fish list popup, whose
            // title comes from the name stored earlier in m_IndexBookName.
            GameObject.Find("WaitLoading").transform.FindChild("Camera").gameObject.SetActive(false);
            GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.SetActive(false);
            GameObject.Find("IndexAnchor").transform.Find("PopupFishlist").gameObject.SetActive(true);
			GameObject.Find("IndexAnchor").transform.FindChild("Panel_back/Panel_topright_btn/btn3").gameObject.SetActive(false);

            GameObject PopupFishlist = GameObject.Find("IndexAnchor").transform.Find("PopupFishlist").transform.FindChild("PanelPopupName").transform.FindChild("LabelName").gameObject;
            PopupFishlist.GetComponent<UILabel>().text = SharedObject2.GetInstance().m_IndexBookName;

            CollectionStatuOK collectionStatuOK = LitJson.JsonMapper.ToObject<CollectionStatuOK>(newpacket);

            GameObject g_FishGrid = GameObject.Find("UIGrid");

            // Unity's Destroy takes effect at the end of the frame, so childCount stays fixed
            // while this loop walks the old children by index.
            for (int i = 0; i < g_FishGrid.transform.childCount; i++)
            {
                Destroy(g_FishGrid.transform.GetChild(i).gameObject);
            }

            g_FishGrid.SetActive(false);
            g_FishGrid.SetActive(true);

            int FishCnt = 0;

            // The entry count and grid are put on the shared singleton before any entry is handed
            // out, so any code that reads them during SetCollectionFishData sees the new values.
            SharedObject2.GetInstance().m_CollectionFishCnt = collectionStatuOK.collection_status.Count;
            SharedObject2.GetInstance().g_CollectionFishGrid = g_FishGrid;

            for (int i = 0; i < collectionStatuOK.collection_status.Count; i++)
            {
                string fish_id = collectionStatuOK.collection_status[i].fish_id.ToString();
                string collected = collectionStatuOK.collection_status[i].collected.ToString();

                cFishInfo finfo = XmlDatabase.GetInstance().GetFishInfo(Convert.ToInt32(fish_id));

                // Entries are counted and passed to AssetBundleLoad only when m_IsAssetBundle is
                // set; otherwise the loop only looks up fish info and FishCnt stays 0.
                if (SharedObject2.GetInstance().m_IsAssetBundle)
                {
                    if (collected.Equals("Y"))
                    {
                        FishCnt++;   
                    }
                    // 에셋번들 대응
                    GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("PopupFishlist").FindChild("Window Root").FindChild("UIPanel (Window)").FindChild("Front_Fake_Fish").gameObject.SetActive(true);
                    GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCollectionFishData(finfo.m_sFileName, collected, fish_id);
                }
            }

            g_FishGrid.GetComponent<UIGrid>().repositionNow = true;
            g_FishGrid.transform.parent.gameObject.GetComponent<UIDraggablePanel>().ResetPosition();

            // The now label shows how many entries had collected "Y", and the max label shows the
            // total entry count. Example: 12 entries of which 5 are "Y" give 5 and 12.
            GameObject.Find("PanelFishValue").transform.Find("LabelNowFish").gameObject.GetComponent<UILabel>().text = FishCnt.ToString();
            GameObject.Find("PanelFishValue").transform.Find("LabelMaxfish").gameObject.GetComponent<UILabel>().text = collectionStatuOK.collection_status.Count.ToString();
        }
        else
        {
            // In this branch the collected and maximum counts and the name come from the server's
            // collection_info instead of being counted on the client.
            CollectionStatusInStageOk collectionStatuOK = LitJson.JsonMapper.ToObject<CollectionStatusInStageOk>(newpacket);

            GameObject.Find("UI Root (CaptureIndex)").transform.FindChild("Camera").gameObject.SetActive(true);


            // The stage grid is found by its full path under UI Root (CaptureIndex) and kept on
            // the singleton, and the rest of this branch reads it from there.
            SharedObject2.GetInstance().g_StageIndexBookFishGrid = GameObject.Find("UI Root (CaptureIndex)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").FindChild("PopupFishlist").FindChild("Window Root").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").gameObject;

            for (int i = 0; i < SharedObject2.GetInstance().g_StageIndexBookFishGrid.transform.childCount; i++)
            {
                Destroy(SharedObject2.GetInstance().g_StageIndexBookFishGrid.transform.GetChild(i).gameObject);
            }

            SharedObject2.GetInstance().g_StageIndexBookFishGrid.SetActive(false);
            SharedObject2.GetInstance().g_StageIndexBookFishGrid.SetActive(true);

            // The flag and entry count are set before the loop, so they are already in place when
            // SetStageFishIndexData runs; unlike the index book branch, the row index i is passed
            // along with each entry.
            SharedObject2.GetInstance().g_StageIndexBook = true;
            SharedObject2.GetInstance().g_StageIndexBookFishCnt = collectionStatuOK.collection_status.Count;
            for (int i = 0; i < collectionStatuOK.collection_status.Count; i++)
            {
                string fish_id = collectionStatuOK.collection_status[i].fish_id.ToString();
                string collected = collectionStatuOK.collection_status[i].collected.ToString();
                cFishInfo finfo = XmlDatabase.GetInstance().GetFishInfo(Convert.ToInt32(fish_id));

                if (SharedObject2.GetInstance().m_IsAssetBundle)
                {
                    GameObject.Find("UI Root (CaptureIndex)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").FindChild("PopupFishlist").FindChild("Window Root").FindChild("UIPanel (Window)").FindChild("Front_Fake_Fish").gameObject.SetActive(true);
                    // 에셋번들 대응
                    GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetStageFishIndexData(collected, fish_id, i);
                }
            }
            GameObject PanelFishValue = GameObject.Find("UI Root (CaptureIndex)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").FindChild("PopupFishlist").FindChild("PanelFishValue").gameObject;
            GameObject PanelFishName = GameObject.Find("UI Root (CaptureIndex)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").FindChild("PopupFishlist").FindChild("PanelPopupName").gameObject;

            PanelFishValue.transform.FindChild("LabelNowFish").gameObject.GetComponent<UILabel>().text = collectionStatuOK.collection_info.curr_collect.ToString();
            PanelFishValue.transform.FindChild("LabelMaxfish").gameObject.GetComponent<UILabel>().text = collectionStatuOK.collection_info.max_collect.ToString();
            PanelFishName.transform.FindChild("LabelName").gameObject.GetComponent<UILabel>().text = collectionStatuOK.collection_info.collection_nm.ToString();
            // After the grid is marked for repositioning, its draggable parent is reset so the
            // rebuilt list starts from its initial scroll position.
            SharedObject2.GetInstance().g_StageIndexBookFishGrid.GetComponent<UIGrid>().repositionNow = true;
            SharedObject2.GetInstance().g_StageIndexBookFishGrid.transform.parent.gameObject.GetComponent<UIDraggablePanel>().ResetPosition();
        }
    }

    // 컬렉션 리스트
    private void RecvCollectionList(string newpacket)
    {
        // Old rows are destroyed and one indexbook_index prefab is created per collection; the row
        // that matches the stored selection also fills the detail panel under main_list.
        CollectionListOK collectionController = LitJson.JsonMapper.ToObject<CollectionListOK>(newpacket);
        
        // GameObject.Find returns an active object with this name, so the collection grid has to
        // be the active UIGrid when this packet is handled.
        GameObject Grid = GameObject.Find("UIGrid");

        for (int j = 0; j < Grid.transform.childCount; j++)
        {
            Destroy(Grid.transform.GetChild(j).gameObject);
        }

        Grid.SetActive(false);
        Grid.SetActive(true);

        for (int i = 0; i < collectionController.collection_list.Count; i++)
        {
            // Every field is turned into a string, so later checks such as curr_collect ==
            // max_collect compare text: "10" and "10" match.
            string collection_id = collectionController.collection_list[i].collection_id.ToString();
            string collection_nm = collectionController.collection_list[i].collection_nm.ToString();
            string curr_collect = collectionController.collection_list[i].curr_collect.ToString();
            string max_collect = collectionController.collection_list[i].max_collect.ToString();
            string desc = collectionController.collection_list[i].desc.ToString();
            string reward_exp = collectionController.collection_list[i].reward_exp.ToString();
            string reward_gold = collectionController.collection_list[i].reward_gold.ToString();
            string reward_cash = collectionController.collection_list[i].reward_cash.ToString();
            string reward_item_id = collectionController.collection_list[i].reward_item_id.ToString();
            string enable_reward = collectionController.collection_list[i].enable_reward.ToString();
            string reward_grade = collectionController.collection_list[i].reward_grade.ToString();			
			string reward_item_qty = collectionController.collection_list[i].reward_item_qty.ToString();

            GameObject indexObj = (GameObject)(GameObject.Instantiate(Resources.Load("2D/Prefebs/indexbook_index")));

            // Naming the row after its collection id is what lets the selection checks below
            // compare it with IndexBookSelectObj.
            indexObj.name = collection_id;
			
			// && binds tighter than ||, so a row is highlighted when it is the first row and no
			// selection is stored, or when its id equals the stored selection. Example: with
			// IndexBookSelectObj empty the first row is highlighted; with "3" only the row named
			// "3" is. The highlighted row goes into SelectIndex.prev.
			if (i == 0 && SharedObject2.GetInstance().IndexBookSelectObj == string.Empty || indexObj.name == SharedObject2.GetInstance().IndexBookSelectObj)
			{
                indexObj.transform.FindChild("UISlicedSpriteAct").gameObject.SetActive(true);
                SelectIndex.prev = indexObj;
			}

            indexObj.transform.Find("LabelName").gameObject.GetComponent<UILabel>().text = collection_nm;

            // A full collection hides the count labels and shows the reward icon when
            // enable_reward is "Y", or the complete text otherwise; an incomplete one shows its
            // now/max counts instead.
            if (curr_collect == max_collect)
            {
                indexObj.transform.Find("LabelNowFish").gameObject.SetActive(false);
                indexObj.transform.Find("LabelMaxfish").gameObject.SetActive(false);
                indexObj.transform.Find("LabelSlash").gameObject.SetActive(false);

                if( enable_reward == "Y")
                {
                    indexObj.transform.Find("Sprite (icon_reward)").gameObject.SetActive(true);
                    indexObj.transform.Find("Sprite (txt_complete)").gameObject.SetActive(false);
                }
                else
                {
                    indexObj.transform.Find("Sprite (icon_reward)").gameObject.SetActive(false);
                    indexObj.transform.Find("Sprite (txt_complete)").gameObject.SetActive(true);
                }
            }
            else
            {
                indexObj.transform.Find("LabelNowFish").gameObject.SetActive(true);
                indexObj.transform.Find("LabelMaxfish").gameObject.SetActive(true);
                indexObj.transform.Find("LabelSlash").gameObject.SetActive(true);
                indexObj.transform.Find("Sprite (txt_complete)").gameObject.SetActive(false);

                indexObj.transform.Find("LabelNowFish").gameObject.GetComponent<UILabel>().text = curr_collect;
                indexObj.transform.Find("LabelMaxfish").gameObject.GetComponent<UILabel>().text = max_collect;
            }

			// The row is parented to the grid with its local scale and position reset, so the
			// grid's reposition decides where it sits; indexComp is then added and given the row's
			// strings.
			indexObj.transform.parent = Grid.transform;
			indexObj.transform.localScale = new Vector3(1f, 1f, 1f);
			indexObj.transform.localPosition = new Vector3(0, 0, 0);
			indexObj.AddComponent<indexComp>();
			indexObj.GetComponent<indexComp>().IndexName = collection_nm;
			indexObj.GetComponent<indexComp>().Desc = desc;
			indexObj.GetComponent<indexComp>().Now = curr_collect;
			indexObj.GetComponent<indexComp>().Max = max_collect;
			indexObj.GetComponent<indexComp>().Gold = reward_gold;
			indexObj.GetComponent<indexComp>().Exp = reward_exp;
			indexObj.GetComponent<indexComp>().Item = reward_item_id;
            indexObj.GetComponent<indexComp>().m_EnableReward = enable_reward;
            indexObj.GetComponent<indexComp>().m_ItemGrade = reward_grade;
            indexObj.GetComponent<indexComp>().m_Cash = reward_cash;		
            indexObj.GetComponent<indexComp>().m_ItemRewardCnt = reward_item_qty;
			
			// Same condition as the highlight check above, so the detail panel shows exactly the
			// highlighted row; if no row matches a non-empty stored selection, the panel keeps its
			// previous contents.
			if(i == 0 && SharedObject2.GetInstance().IndexBookSelectObj == string.Empty || indexObj.name == SharedObject2.GetInstance().IndexBookSelectObj)
			{
                GameObject Name = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().Name;
                Name.GetComponent<UILabel>().text = collection_nm;

                GameObject Desc = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().Desc;
                Desc.GetComponent<UILabel>().text = desc;

                GameObject now = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().now;
                now.GetComponent<UILabel>().text = curr_collect;

                GameObject max = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().max;
                max.GetComponent<UILabel>().text = max_collect;

                GameObject gold = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().gold;
                gold.GetComponent<UILabel>().text = reward_gold;

                GameObject exp = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().exp;
                exp.GetComponent<UILabel>().text = reward_exp;

                GameObject item = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().item;
                item.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(reward_item_id);
			
                GameObject cash = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().cash;
                cash.GetComponent<UILabel>().text = reward_cash;

                GameObject icon = GameObject.Find("IndexAnchor").transform.Find("main_list").gameObject.GetComponent<SelectIndexInfo>().icon;

                GameObject txtItemQty = GameObject.Find("IndexAnchor").transform.FindChild("main_list/PanelInfo/PanelBot/Label_ItemCnt").gameObject;
                txtItemQty.GetComponent<UILabel>().text = reward_item_qty;

                // Exactly one of the three reward buttons is left active: Button_Reward when a
                // reward is available, Button_RewardComp when the collection is full without one,
                // and Button_RewardDefault otherwise.
                if (enable_reward == "Y")
                {
                    GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_Reward").gameObject.SetActive(true);
                    GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardComp").gameObject.SetActive(false);
                    GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardDefault").gameObject.SetActive(false);
                }
                else if (curr_collect == max_collect)
                {
                    GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_Reward").gameObject.SetActive(false);
                    GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardComp").gameObject.SetActive(true);
                    GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardDefault").gameObject.SetActive(false);
                }
                else
                {
                    GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_Reward").gameObject.SetActive(false);
                    GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardComp").gameObject.SetActive(false);
                    GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("main_list").FindChild("PanelInfo").FindChild("PanelNext").FindChild("Button_RewardDefault").gameObject.SetActive(true);   
                }

                // The item slot's background sprite follows the reward grade, then
                // GlobalFunc.SetIcon fills the item icon, with "0" passed as its last argument.
                icon.transform.FindChild("SlicedSprite (bg_itemspace)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(reward_grade);
                GlobalFunc.SetIcon(icon, reward_item_id, "0");
			}
        }

        // The new rows were all placed at the origin, so repositionNow is set to make UIGrid lay
        // them out.
        Grid.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Looks attach_item_id up in four shared Hashtables (equip, use, bait, costume), each mapping
    /// an id to an index into its list. Each hit turns on the child sprite for that category under
    /// mail, sets the item icon on it and copies category, icon and name into MailItemComp. The
    /// four checks are independent, so an id present in several tables ends with the last matching
    /// table's values.
    /// </summary>
    void SetIcon(GameObject mail, string attach_item_id)
    {
        List<EquipInfo> equipList = SharedObject2.GetInstance().equipList;
        List<UseInfo> useList = SharedObject2.GetInstance().useList;
        List<BaitInfo> baitList = SharedObject2.GetInstance().baitList;
        List<CostumeInfo> costumeList = SharedObject2.GetInstance().costumeList;

        Hashtable hashTableEquip = SharedObject2.GetInstance().HashTableEquip;
        Hashtable hashTableUse = SharedObject2.GetInstance().HashTableUse;
        Hashtable hashTableBait = SharedObject2.GetInstance().HashTableBait;
        Hashtable hasbTableCos = SharedObject2.GetInstance().HashTableCos;

        // 썸네일 이미지 체크

        if (hashTableEquip.Contains(attach_item_id))
        {

            // The table value is an index into equipList; category "0" selects the Item_Rod child
            // and "4" the Item_Float child.
            int list_id = System.Convert.ToInt32(hashTableEquip[attach_item_id]);

            String ctg = equipList[list_id].Item_Category;
            String KorName = string.Empty;

            if (ctg == "0")
            {
                KorName = "Item_Rod";
            }
            else if (ctg == "4")
            {
                KorName = "Item_Float";
            }



            mail.transform.Find(KorName).gameObject.SetActive(true);
            String icon = equipList[list_id].Item_Icon;
            mail.transform.Find(KorName).gameObject.GetComponent<UISprite>().spriteName = icon;


            // itemname(ID), icon(i_~~)
            mail.GetComponent<MailItemComp>().ctg = ctg;
            mail.GetComponent<MailItemComp>().icon = icon;

            string itemname = equipList[list_id].K_Name;
            mail.GetComponent<MailItemComp>().itemname = itemname;
        }

        if (hashTableUse.Contains(attach_item_id))
        {
            // For use items, category "1" selects Item_Fishinggut and "3" selects Item_Gbait.
            int fish_list_id = System.Convert.ToInt32(hashTableUse[attach_item_id]);

            String ctg = useList[fish_list_id].Item_Category;
            String KorName = string.Empty;

            if (ctg == "1")
            {
                KorName = "Item_Fishinggut";
            }
            else if (ctg == "3")
            {
                KorName = "Item_Gbait";
            }

            mail.transform.Find(KorName).gameObject.SetActive(true);
            String icon = useList[fish_list_id].Item_Icon;
            mail.transform.Find(KorName).gameObject.GetComponent<UISprite>().spriteName = icon;


            // itemname(ID), icon(i_~~)
            mail.GetComponent<MailItemComp>().ctg = ctg;
            mail.GetComponent<MailItemComp>().icon = icon;

            string itemname = useList[fish_list_id].K_Name;
            mail.GetComponent<MailItemComp>().itemname = itemname;
        }

        if (hashTableBait.Contains(attach_item_id))
        {
            // Bait items map only category "2", to Item_Bait.
            int list_id = System.Convert.ToInt32(hashTableBait[attach_item_id]);

            String ctg = baitList[list_id].Item_Category;
            String KorName = string.Empty;
            if (ctg == "2")
            {
                KorName = "Item_Bait";
            }

            mail.transform.Find(KorName).gameObject.SetActive(true);
            String icon = baitList[list_id].Item_Icon;
            mail.transform.Find(KorName).gameObject.GetComponent<UISprite>().spriteName = icon;


            // itemname(ID), icon(i_~~)
            mail.GetComponent<MailItemComp>().ctg = ctg;
            mail.GetComponent<MailItemComp>().icon = icon;

            string itemname = baitList[list_id].K_Name;
            mail.GetComponent<MailItemComp>().itemname = itemname;
        }

        if (hasbTableCos.Contains(attach_item_id))
        {
            int list_id = System.Convert.ToInt32(hasbTableCos[attach_item_id]);

            // Costume entries use ItemCategory and ItemIcon instead of the Item_ field names of
            // the other lists; categories "5" to "8" select the hair, upper, pants and accessory
            // children.
            String ctg = costumeList[list_id].ItemCategory;
            String korName = string.Empty;

            if (ctg == "5")
            {
                korName = "Item_Hair";
            }
            else if (ctg == "6")
            {
                korName = "Item_Upper";
            }
            else if (ctg == "7")
            {
                korName = "Item_Pants";
            }
            else if (ctg == "8")
            {
                korName = "Item_Accessory";
            }

            mail.transform.Find(korName).gameObject.SetActive(true);
            String icon = costumeList[list_id].ItemIcon;

            mail.transform.Find(korName).gameObject.GetComponent<UISprite>().spriteName = icon;

            mail.GetComponent<MailItemComp>().ctg = ctg;
            mail.GetComponent<MailItemComp>().icon = icon;

            string itemname = costumeList[list_id].K_Name;
            mail.GetComponent<MailItemComp>().itemname = itemname;
        }
    }

}
