/*
 * Handles server responses for repair cost, friend feeds, several failure codes and item growth
 * data. Each method takes one raw JSON packet string, maps it with LitJson's JsonMapper onto a
 * typed packet class, and writes the values as strings into UI labels or into lists owned by scene
 * components found by name. Failure handlers switch on the server's code string. Inventory-full
 * codes answer by sending an inventory request through the PacketSender under SceneManager, while
 * money and coupon codes open popups with looked-up or server-supplied text. Flags on
 * SharedObject2's instance steer which popup is used, some handlers reset them once consumed, and
 * the growth handlers clamp fish_move_jam to MAX_FISH_MOVE_JAM before handing stat sets to a
 * button component.
 */
using UnityEngine;
using LitJson;

/// <summary>
/// ï¿½Mï¿½ï¿½ï¿½ï¿½ ï¿½ï¿½ï¿½Ç¼ï¿½
/// </summary>
public partial class PacketAnalyzer_fishing : MonoBehaviour 
{
	/// <summary>
	/// Shows the repair-all confirmation with the server's repair_cost and chooses one of three
	/// paths. The first is the in-game popup when an object named Ingame_Popup is active. The
	/// second is the same in-game popup path when g_IsNibbleFising is set. Otherwise it uses the
	/// PanelAllRepair1 panel inside MyInfoUIPopup. Every path looks up objects by name and
	/// hierarchy path, so a renamed node makes FindChild return null and the handler throws before
	/// the popup opens.
	/// </summary>
	void RecvAllRepairItem( string newPacket )
	{
		// repair_cost is converted with ToString and shown verbatim, with no formatting applied; a
		// cost of 1500 shows as "1500".
		MyitemRepairAllEqupiedCostOK parsedData =  JsonMapper.ToObject<MyitemRepairAllEqupiedCostOK>(newPacket);
		string repairCost = parsedData.repair_cost.ToString();
		
		// Unity's GameObject.Find only matches active objects, and the result is tested through
		// Unity's implicit bool conversion, so an inactive or missing Ingame_Popup sends control
		// to the next branch.
		if( GameObject.Find("Ingame_Popup") )
		{
			GameObject repairUI = GameObject.Find("Ingame_Popup").transform.FindChild("Camera/Anchor/Panel/Ingame_AllRepair").gameObject;
			GameObject needGold = repairUI.transform.FindChild("ButtonBuy/LabelNeedGold").gameObject;
			
			// g_RepairInGame is read and then cleared here, so the question text keyed "105"
			// appears only for the first prompt after the flag is set; later prompts in this
			// branch show the text keyed "106".
			if( SharedObject2.GetInstance().g_RepairInGame )
			{
				repairUI.transform.FindChild("LabelQuestion").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["105"].ToString();
				SharedObject2.GetInstance().g_RepairInGame = false;
			}
			else
			{
				repairUI.transform.FindChild("LabelQuestion").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["106"].ToString();
			}
			
			// The cost goes into the LabelNeedGold label under ButtonBuy, the same label the
			// nibble branch fills.
			needGold.GetComponent<UILabel>().text = repairCost;				//NeedGold
			repairUI.SetActive(true);
		}

		else if( SharedObject2.GetInstance().g_IsNibbleFising )
		{
			GameObject repairUI = GameObject.Find("Ingame_Popup").transform.FindChild("Camera/Anchor/Panel/Ingame_AllRepair").gameObject;
			GameObject needGold = repairUI.transform.FindChild("ButtonBuy/LabelNeedGold").gameObject;
			
			repairUI.transform.FindChild("LabelQuestion").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["105"].ToString();
			needGold.GetComponent<UILabel>().text = repairCost;				//NeedGold
			repairUI.SetActive(true);
		} 
		
		else 
		{
			// Fallback for any other case: the panel path is walked one child at a time under
			// MyInfoUIPopup, and here the cost label sits directly under the panel rather than
			// under a buy button.
			GameObject repairUI = GameObject.Find("MyInfoUIPopup").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").transform.FindChild("MyInfoPopup").transform.FindChild("PanelAllRepair1").gameObject;
			repairUI.transform.FindChild("LabelQuestion").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["106"].ToString();
			repairUI.SetActive(true);
			repairUI.transform.FindChild("LabelNeedGold").gameObject.GetComponent<UILabel>().text = repairCost;
		}
	}

	/// <summary>
	/// Rebuilds the friend feed list on the CreateScrool component of FriendScene from the server
	/// list. It toggles the Label_noissue label depending on whether the list is empty, then calls
	/// CreateFriendInfo.
	/// </summary>
	void RecvAllFriendFeedInfo( string newPacket )
	{
		FeedListForAll parsedData = JsonMapper.ToObject<FeedListForAll>( newPacket );
		CreateScrool pCreateScrool = GameObject.Find( "FriendScene" ).GetComponent<CreateScrool>();
		// The list is cleared first so each response replaces the previous feed instead of
		// appending to it; duplicate entries sent by the server are kept as separate items.
		pCreateScrool.m_FriendFeedList.Clear();

		// One local record is reused across iterations; all five fields are overwritten on every
		// pass before it is added, so no value carries over from one entry into the next.
		MyFriendFeedInfo FriendStruct;

		for( int i = 0; i <  parsedData.feed_list.Count; i++ )
		{
			// Each feed field is stored as text via ToString, so ids and dates reach the list in
			// whatever form the packet carried them.
			FriendStruct.m_TargetID = parsedData.feed_list[i].target_id.ToString();
			FriendStruct.m_FeedDate = parsedData.feed_list[i].feed_date.ToString();
			FriendStruct.m_FeedType = parsedData.feed_list[i].feed_type.ToString();
			FriendStruct.m_FeedCond1 = parsedData.feed_list[i].feed_cond1.ToString();
			FriendStruct.m_FeedCond2 = parsedData.feed_list[i].feed_cond2.ToString();

			pCreateScrool.m_FriendFeedList.Add( FriendStruct );

		}

		// With zero entries the loop adds nothing and Label_noissue is shown; any non-empty list
		// hides it, so the label follows only the latest response.
		if( parsedData.feed_list.Count <= 0 )
		{
			GameObject.Find( "leftList_Friend" ).transform.FindChild( "Camera/Anchor - Center/Window Root/UIPanel (Window)/Label_noissue" ).gameObject.SetActive( true );
		}
		else
		{
			GameObject.Find( "leftList_Friend" ).transform.FindChild( "Camera/Anchor - Center/Window Root/UIPanel (Window)/Label_noissue" ).gameObject.SetActive( false );
		}

		// Called last so that CreateFriendInfo sees the complete, freshly rebuilt
		// m_FriendFeedList.
		pCreateScrool.CreateFriendInfo();
	}

	/// <summary>
	/// Handles a failed cast reported by the server. Only two codes act. The inventory-full code
	/// ends the current attempt, resets the fishing state to FISHING_READY and requests inventory
	/// info for the category in field1. The repair code sends a repair-all request. Any other code
	/// falls through the switch and nothing happens.
	/// </summary>
	void CastingFail( string newPacket )
	{
		CodeFail parsedData = JsonMapper.ToObject<CodeFail>(newPacket);
		string errorCode = parsedData.code.ToString();
		string inventoryType = string.Empty;
		
		// PacketSender is looked up under SceneManager on every call and used by both cases; if
		// SceneManager is absent, Find returns null and the handler throws before the switch.
		PacketSender sender = (PacketSender)GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent("PacketSender");
		
		switch( errorCode )
		{
		case "not_enough_inventory_field1":		//Ã¤³­¹°ÀÎº¥Àû¾î³¿ ¹Ì³á
			
			// Outside nibble fishing, the Ingame component handles the failure through CatchFail.
			// During nibble fishing, the global inventory-full popup is filled instead.
			if( !SharedObject2.GetInstance().g_IsNibbleFising )
			{
				Ingame pIngame = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
				pIngame.CatchFail();
			}
			else
			{
				// The popup's Camera child is switched on first; the text and text_ctg labels
				// under it are then looked up by path and filled.
				GameObject.Find("Popup_Inven_Full_Global").transform.FindChild("Camera").gameObject.SetActive(true);
				GameObject txt = GameObject.Find("Popup_Inven_Full_Global").transform.FindChild("Camera/Anchor/popup_a-2/text").gameObject;
				GameObject txtCtg = GameObject.Find("Popup_Inven_Full_Global").transform.FindChild("Camera/Anchor/popup_a-2/text_ctg").gameObject;
				
				txt.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["153"].ToString();
				
				// field1 carries the full inventory category as a string. The values "0" to "3"
				// each select their own caption, keys "19" to "22". Any other value leaves
				// text_ctg showing whatever it showed before.
				inventoryType = parsedData.field1.ToString();
				switch( inventoryType )
				{
				case "0":
					txtCtg.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["19"].ToString();
					break;
				case "1":
					txtCtg.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["20"].ToString();
					break;
				case "2":
					txtCtg.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["21"].ToString();
					break;
				case "3":
					txtCtg.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["22"].ToString();
					break;
				}

				// The nibble flag is cleared only on this popup path, so the next packet that
				// checks g_IsNibbleFising, such as RecvAllRepairItem, takes its non-nibble path.
				SharedObject2.GetInstance().g_IsNibbleFising = false;
			}

			// Both inventory-full paths end here. The CheckFishingState component is fetched again
			// from SceneManager and stored on the shared instance before the fishing state is set
			// to FISHING_READY.
			SharedObject2.GetInstance().g_CheckFishingState =  (CheckFishingState)GameObject.Find("SceneManager").GetComponent("CheckFishingState");
			SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState( FishingStateValue.FISHING_READY );
			// field1 is read again so the request also carries the category on the CatchFail path,
			// where it was not read earlier; for example, field1 "2" requests inventory info for
			// category "2" in SCENE_IN_GAME.
			inventoryType = parsedData.field1.ToString();
			sender.SendInventoryInfo(eScene.SCENE_IN_GAME,inventoryType );
			break;
			
		case "need_repair_field1":				//°ÝÆÄÇÑ ³»±¸µµ¸¦ 100% áÒº¸ÇÊ¿ä¸Q.
			// No local UI change is made for this code; the handler only sends the repair-all
			// request through PacketSender.
			sender.SendAllRepairItem();
			break;
		}
	}

	/// <summary>
	/// Handles shop purchase failures. The inventory-full code requests inventory info for the
	/// category in field1 within SCENE_LUCK. Missing gold or cash opens Popup_Ask_Exchange with the
	/// matching question text and records the currency in g_CurPopupType. A refused inventory
	/// extension shows the server's message in Popup_Inven_Full. Unlisted codes do nothing.
	/// </summary>
	void ShopErrorCode( string newPacket )
	{
		CodeFail parsedData = JsonMapper.ToObject<CodeFail>(newPacket);
		string errorCode = parsedData.code.ToString();
		string inventoryType = string.Empty;
		
		PacketSender sender = (PacketSender)GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent("PacketSender");
		
		switch( errorCode )
		{
		case "not_enough_inventory_field1":		//¾ÆÀÌÅÛ±¸ÀÔ½Ã ÀÎº¥ Áß°£¿¡ ¸¸ÅÍ¸ÁÀ½
			inventoryType = parsedData.field1.ToString();
			sender.SendInventoryInfo(eScene.SCENE_LUCK, inventoryType );
			break;
			
		case "not_enough_gold":					//°ñµå ¾ø¾î¼­ ±¸ÀÔ ½ÇÆÐ
			GameObject.Find("Popup_Ask_Exchange").transform.FindChild("Camera").gameObject.SetActive( true );
			GameObject popupNoGold = GameObject.Find("Popup_Ask_Exchange").transform.FindChild("Camera/Anchor/Panel_popupBuy1/LabelQuestion").gameObject;
			popupNoGold.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["90"].ToString();
			// g_CurPopupType holds the plain string "Gold" or "Cash"; each of these two cases
			// overwrites it, and nothing here resets it.
			SharedObject2.GetInstance().g_CurPopupType = "Gold";
			break;
			
		case "not_enough_cash":					//Ä³½Ã ¾ø¾î¼­ ±¸ÀÔ ½ÇÆÐ
			GameObject.Find("Popup_Ask_Exchange").transform.FindChild("Camera").gameObject.SetActive( true );
			GameObject popupNoCash = GameObject.Find("Popup_Ask_Exchange").transform.FindChild("Camera/Anchor/Panel_popupBuy1/LabelQuestion").gameObject;
			popupNoCash.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["91"].ToString();
			SharedObject2.GetInstance().g_CurPopupType = "Cash";
			break;
			
		case "no_more_extend_inventory":		//ÀÎº¥¼ÈÆ®¸¦ ´Ã¸± Æ÷ÀÎÆ®°¡ ¾Æ´Ô
			GameObject.Find("Popup_Inven_Full").transform.FindChild("Camera").gameObject.SetActive( true );
			GameObject txt = GameObject.Find("Popup_Inven_Full").transform.FindChild("Camera/Anchor/popup_a-2/text").gameObject;
			// The server's message is shown verbatim instead of a looked-up text, so the wording
			// comes only from the packet.
			txt.GetComponent<UILabel>().text = parsedData.message;
			break;
			
		}
	}
				
	/// <summary>
	/// Handles a failed mail attachment acceptance. The inventory-full code requests inventory info
	/// for SCENE_MAIL_BOX. Whatever the code, the Panel_Load object under UI Root (2D) is
	/// deactivated after the switch, so the loading overlay closes even for unlisted codes.
	/// </summary>
	void MailAttachAcceptFail( string newPacket )
	{
		CodeFail parsedData = JsonMapper.ToObject<CodeFail>(newPacket);
		string errorCode = parsedData.code.ToString();
		string inventoryType = string.Empty;
		
		PacketSender sender = (PacketSender)GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent("PacketSender");

		switch( errorCode )
		{
		case "not_enough_inventory_field1":		//¿ìÆíÇ°¸ñ ÁÖ°íÀÎº¥ÀÌ ²Ë Â÷¼­
			inventoryType = parsedData.field1.ToString();
			sender.SendInventoryInfo(eScene.SCENE_MAIL_BOX, inventoryType );
			break;
		}

		//·Îµù ¿ÀºêÁ§Æ® Å¬·ÎÁî
		GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Panel_Load").gameObject.SetActive( false );
	}

	/// <summary>
	/// Handles a failed gacha execution. The inventory-full code requests inventory info for
	/// SCENE_LUCK. Missing coupons or missing gold both open Popup_Basic with an empty title and
	/// the server's message as the body. Other codes do nothing.
	/// </summary>
	void GachaExeFail( string newPacket )
	{
		CodeFail parsedData = JsonMapper.ToObject<CodeFail>(newPacket);
		string errorCode = parsedData.code.ToString();
		string inventoryType = string.Empty;
		
		PacketSender sender = (PacketSender)GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent("PacketSender");

		switch( errorCode )
		{
		case "not_enough_inventory_field1":		//¿ìÆíÇ°¸ñ ÁÖ°íÀÎº¥ÀÌ ²Ë Â÷¼­
			inventoryType = parsedData.field1.ToString();
			sender.SendInventoryInfo(eScene.SCENE_LUCK, inventoryType );
			break;
		case "not_enough_gacha_coupon":
			string message = parsedData.message.ToString();
			// PopupBasic is looked up again for each property, always on the same Popup_Basic
			// object; the title is blanked so text left from an earlier use does not remain.
			GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().CameraObj.SetActive(true);
			GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().title.GetComponent<UILabel>().text = string.Empty;
			GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().txt.GetComponent<UILabel>().text = message;
			break;
		case "not_enough_gold":
			GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().CameraObj.SetActive(true);
			GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().title.GetComponent<UILabel>().text = string.Empty;
			GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().txt.GetComponent<UILabel>().text = parsedData.message;
			break;
		}
	}

	/// <summary>
	/// Handles a failed collection reward. Only the inventory-full code is acted on, by requesting
	/// inventory info for the category in field1 within SCENE_LUCK.
	/// </summary>
	void CollectionRewardFail( string newPacket )
	{
		CodeFail parsedData = JsonMapper.ToObject<CodeFail>(newPacket);
		string errorCode = parsedData.code.ToString();
		string inventoryType = string.Empty;
		
		PacketSender sender = (PacketSender)GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent("PacketSender");
		
		switch( errorCode )
		{
		case "not_enough_inventory_field1":		//¿ìÆíÇ°¸ñ ÁÖ°íÀÎº¥ÀÌ ²Ë Â÷¼­
			inventoryType = parsedData.field1.ToString();
			sender.SendInventoryInfo(eScene.SCENE_LUCK, inventoryType );
			break;
		}
	}
	
	/// <summary>
	/// Copies the owned item's growth data into three snapshots: current, next step and maximum.
	/// All three are passed together to the ClickGrowInfoBtn on the Button_upcloth object. Only the
	/// current snapshot is given item id and experience; the next and max snapshots do not receive
	/// those two fields here.
	/// </summary>
	void ShowMyitemGrowthItemInfoOK( string newPacket )
	{
		MyitemGrowthInfoOk parsedData = JsonMapper.ToObject<MyitemGrowthInfoOk>(newPacket);
		
		// Every stat is stored as a string via ToString, so the receiving button gets text rather
		// than numbers.
		CurGrowItemData pCurItem = new CurGrowItemData();
		pCurItem.m_PhTensionRecovery 	= parsedData.curr_growth.ph_tension_recovery.ToString();
		pCurItem.m_TensionRecoveryInc 	= parsedData.curr_growth.tension_recovery_inc.ToString();
		pCurItem.m_HighTensionAttackInc = parsedData.curr_growth.high_tension_attack_inc.ToString();
		pCurItem.m_DistanceRageRaise	= parsedData.curr_growth.distance_rage_raise.ToString();
		pCurItem.m_FishRecoveryResist 	= parsedData.curr_growth.fish_recovery_resist.ToString();
		pCurItem.m_HoldMoveResist 		= parsedData.curr_growth.hold_move_resist.ToString();
		pCurItem.m_Ability				= parsedData.curr_growth.ability.ToString();
		pCurItem.m_TimeEnhance 			= parsedData.curr_growth.time_enhance.ToString();
		pCurItem.m_AngerRageDescend 	= parsedData.curr_growth.anger_rage_descend.ToString();
		pCurItem.m_ItemId 				= parsedData.curr_growth.item_id.ToString();
		pCurItem.m_Exp 					= parsedData.curr_growth.exp.ToString();
		pCurItem.m_HoldTimeEnhance 		= parsedData.curr_growth.hold_time_enhance.ToString();
		pCurItem.m_NextExp 				= parsedData.curr_growth.next_exp.ToString();
		pCurItem.m_TensionEnhance 		= parsedData.curr_growth.tension_enhance.ToString();
		pCurItem.m_SkillRageRaise 		= parsedData.curr_growth.skill_rage_raise.ToString();
		pCurItem.m_AttackRageRaise 		= parsedData.curr_growth.attack_rage_raise.ToString();
		pCurItem.m_ExpInc 				= parsedData.curr_growth.exp_inc.ToString();
		pCurItem.m_MaxGrowth 			= parsedData.curr_growth.max_growth.ToString();
		pCurItem.m_TensionRecovery 		= parsedData.curr_growth.tension_recovery.ToString();
		pCurItem.m_CrazyRageDescend 	= parsedData.curr_growth.crazy_rage_descend.ToString();
		pCurItem.m_ReelRageRaise 		= parsedData.curr_growth.reel_rage_raise.ToString();
		pCurItem.m_HighTensionResist 	= parsedData.curr_growth.high_tension_resist.ToString();
		pCurItem.m_Critical 			= parsedData.curr_growth.critical.ToString();
		pCurItem.m_PhTensionPenalty 	= parsedData.curr_growth.ph_tension_penalty.ToString();
		pCurItem.m_ReleaseRageDescend 	= parsedData.curr_growth.release_rage_descend.ToString();
		pCurItem.m_PhImpact 			= parsedData.curr_growth.ph_impact.ToString();
		pCurItem.m_DiveRageDescend 		= parsedData.curr_growth.dive_rage_descend.ToString();
		pCurItem.m_GoldInc 				= parsedData.curr_growth.gold_inc.ToString();
		pCurItem.m_HoldRageRaise 		= parsedData.curr_growth.hold_rage_raise.ToString();
		pCurItem.m_TensionResist 		= parsedData.curr_growth.tension_resist.ToString();
		pCurItem.m_AttackInc 			= parsedData.curr_growth.attack_inc.ToString();
		pCurItem.m_Attack 				= parsedData.curr_growth.attack.ToString();
		pCurItem.m_FishMoveJam			= parsedData.curr_growth.fish_move_jam.ToString();
		// fish_move_jam is the one stat clamped on the way in. It is parsed as a float and, if
		// above MAX_FISH_MOVE_JAM, replaced by that limit as text. If the limit were 50, a sent
		// "72" would become "50" while "12.5" would stay "12.5". A non-numeric value makes
		// float.Parse throw, and the handler stops before SetGrowInfo.
		if( float.Parse(pCurItem.m_FishMoveJam) > MAX_FISH_MOVE_JAM )		pCurItem.m_FishMoveJam = "" + MAX_FISH_MOVE_JAM;
		pCurItem.m_ReelSpeedInc 		= parsedData.curr_growth.reel_speed_inc.ToString();
		pCurItem.m_NextGrowth 			= parsedData.curr_growth.next_growth.ToString();
		pCurItem.m_Growth 				= parsedData.curr_growth.growth.ToString();
		pCurItem.m_ReelSpeed 			= parsedData.curr_growth.reel_speed.ToString();
		
		NextMaxGrowItemData pNextItem = new NextMaxGrowItemData();
		pNextItem.m_PhTensionRecovery 	= parsedData.next_growth.ph_tension_recovery.ToString();
		pNextItem.m_TensionRecoveryInc 	= parsedData.next_growth.tension_recovery_inc.ToString();
		pNextItem.m_HighTensionAttackInc = parsedData.next_growth.high_tension_attack_inc.ToString();
		pNextItem.m_DistanceRageRaise	= parsedData.next_growth.distance_rage_raise.ToString();
		pNextItem.m_FishRecoveryResist 	= parsedData.next_growth.fish_recovery_resist.ToString();
		pNextItem.m_HoldMoveResist 		= parsedData.next_growth.hold_move_resist.ToString();
		pNextItem.m_Ability				= parsedData.next_growth.ability.ToString();
		pNextItem.m_TimeEnhance 		= parsedData.next_growth.time_enhance.ToString();
		pNextItem.m_AngerRageDescend 	= parsedData.next_growth.anger_rage_descend.ToString();
		pNextItem.m_HoldTimeEnhance 	= parsedData.next_growth.hold_time_enhance.ToString();
		pNextItem.m_NextExp 			= parsedData.next_growth.next_exp.ToString();
		pNextItem.m_TensionEnhance 		= parsedData.next_growth.tension_enhance.ToString();
		pNextItem.m_SkillRageRaise 		= parsedData.next_growth.skill_rage_raise.ToString();
		pNextItem.m_AttackRageRaise 	= parsedData.next_growth.attack_rage_raise.ToString();
		pNextItem.m_ExpInc 				= parsedData.next_growth.exp_inc.ToString();
		pNextItem.m_MaxGrowth 			= parsedData.next_growth.max_growth.ToString();
		pNextItem.m_TensionRecovery 	= parsedData.next_growth.tension_recovery.ToString();
		pNextItem.m_CrazyRageDescend 	= parsedData.next_growth.crazy_rage_descend.ToString();
		pNextItem.m_ReelRageRaise 		= parsedData.next_growth.reel_rage_raise.ToString();
		pNextItem.m_HighTensionResist 	= parsedData.next_growth.high_tension_resist.ToString();
		pNextItem.m_Critical 			= parsedData.next_growth.critical.ToString();
		pNextItem.m_PhTensionPenalty 	= parsedData.next_growth.ph_tension_penalty.ToString();
		pNextItem.m_ReleaseRageDescend 	= parsedData.next_growth.release_rage_descend.ToString();
		pNextItem.m_PhImpact 			= parsedData.next_growth.ph_impact.ToString();
		pNextItem.m_DiveRageDescend 	= parsedData.next_growth.dive_rage_descend.ToString();
		pNextItem.m_GoldInc 			= parsedData.next_growth.gold_inc.ToString();
		pNextItem.m_HoldRageRaise 		= parsedData.next_growth.hold_rage_raise.ToString();
		pNextItem.m_TensionResist 		= parsedData.next_growth.tension_resist.ToString();
		pNextItem.m_AttackInc 			= parsedData.next_growth.attack_inc.ToString();
		pNextItem.m_Attack 				= parsedData.next_growth.attack.ToString();
		pNextItem.m_FishMoveJam			= parsedData.next_growth.fish_move_jam.ToString();
		// Same clamp as for the current snapshot, applied to the next-step values.
		if( float.Parse(pNextItem.m_FishMoveJam) > MAX_FISH_MOVE_JAM )		pNextItem.m_FishMoveJam = "" + MAX_FISH_MOVE_JAM;
		pNextItem.m_ReelSpeedInc 		= parsedData.next_growth.reel_speed_inc.ToString();
		pNextItem.m_NextGrowth 			= parsedData.next_growth.next_growth.ToString();
		pNextItem.m_Growth 				= parsedData.next_growth.growth.ToString();
		pNextItem.m_ReelSpeed 			= parsedData.next_growth.reel_speed.ToString();
		
		NextMaxGrowItemData pMaxItem = new NextMaxGrowItemData();
		pMaxItem.m_PhTensionRecovery 	= parsedData.max_growth.ph_tension_recovery.ToString();
		pMaxItem.m_TensionRecoveryInc 	= parsedData.max_growth.tension_recovery_inc.ToString();
		pMaxItem.m_HighTensionAttackInc = parsedData.max_growth.high_tension_attack_inc.ToString();
		pMaxItem.m_DistanceRageRaise	= parsedData.max_growth.distance_rage_raise.ToString();
		pMaxItem.m_FishRecoveryResist 	= parsedData.max_growth.fish_recovery_resist.ToString();
		pMaxItem.m_HoldMoveResist 		= parsedData.max_growth.hold_move_resist.ToString();
		pMaxItem.m_Ability				= parsedData.max_growth.ability.ToString();
		pMaxItem.m_TimeEnhance 			= parsedData.max_growth.time_enhance.ToString();
		pMaxItem.m_AngerRageDescend 	= parsedData.max_growth.anger_rage_descend.ToString();
		pMaxItem.m_HoldTimeEnhance 		= parsedData.max_growth.hold_time_enhance.ToString();
		pMaxItem.m_NextExp 				= parsedData.max_growth.next_exp.ToString();
		pMaxItem.m_TensionEnhance 		= parsedData.max_growth.tension_enhance.ToString();
		pMaxItem.m_SkillRageRaise 		= parsedData.max_growth.skill_rage_raise.ToString();
		pMaxItem.m_AttackRageRaise 		= parsedData.max_growth.attack_rage_raise.ToString();
		pMaxItem.m_ExpInc 				= parsedData.max_growth.exp_inc.ToString();
		pMaxItem.m_MaxGrowth 			= parsedData.max_growth.max_growth.ToString();
		pMaxItem.m_TensionRecovery 		= parsedData.max_growth.tension_recovery.ToString();
		pMaxItem.m_CrazyRageDescend 	= parsedData.max_growth.crazy_rage_descend.ToString();
		pMaxItem.m_ReelRageRaise 		= parsedData.max_growth.reel_rage_raise.ToString();
		pMaxItem.m_HighTensionResist 	= parsedData.max_growth.high_tension_resist.ToString();
		pMaxItem.m_Critical 			= parsedData.max_growth.critical.ToString();
		pMaxItem.m_PhTensionPenalty 	= parsedData.max_growth.ph_tension_penalty.ToString();
		pMaxItem.m_ReleaseRageDescend 	= parsedData.max_growth.release_rage_descend.ToString();
		pMaxItem.m_PhImpact 			= parsedData.max_growth.ph_impact.ToString();
		pMaxItem.m_DiveRageDescend 		= parsedData.max_growth.dive_rage_descend.ToString();
		pMaxItem.m_GoldInc 				= parsedData.max_growth.gold_inc.ToString();
		pMaxItem.m_HoldRageRaise 		= parsedData.max_growth.hold_rage_raise.ToString();
		pMaxItem.m_TensionResist 		= parsedData.max_growth.tension_resist.ToString();
		pMaxItem.m_AttackInc 			= parsedData.max_growth.attack_inc.ToString();
		pMaxItem.m_Attack 				= parsedData.max_growth.attack.ToString();
		pMaxItem.m_FishMoveJam			= parsedData.max_growth.fish_move_jam.ToString();
		// Same clamp again for the maximum values, so all three snapshots obey the same limit.
		if( float.Parse(pMaxItem.m_FishMoveJam) > MAX_FISH_MOVE_JAM )		pMaxItem.m_FishMoveJam = "" + MAX_FISH_MOVE_JAM;
		pMaxItem.m_ReelSpeedInc 		= parsedData.max_growth.reel_speed_inc.ToString();
		pMaxItem.m_NextGrowth 			= parsedData.max_growth.next_growth.ToString();
		pMaxItem.m_Growth 				= parsedData.max_growth.growth.ToString();
		pMaxItem.m_ReelSpeed 			= parsedData.max_growth.reel_speed.ToString();
		
		// An active object named Ingame decides where the button is found. In game it sits under
		// UI Root (2D) at Camera_ui/Anchor/PanelpopupEq; elsewhere it sits under UI at
		// Camera/PanelpopupEq.
		if( GameObject.Find("Ingame") )
		{
			GameObject GrowthBtn = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/PanelpopupEq/Button_upcloth").gameObject;
			ClickGrowInfoBtn pClickBtn = GrowthBtn.GetComponent<ClickGrowInfoBtn>();
			pClickBtn.SetGrowInfo( pCurItem, pNextItem, pMaxItem );	
		}
		else
		{
			ClickGrowInfoBtn pClickBtn = GameObject.Find("UI").transform.FindChild("Camera/PanelpopupEq/Button_upcloth").gameObject.GetComponent<ClickGrowInfoBtn>();
			pClickBtn.SetGrowInfo( pCurItem, pNextItem, pMaxItem );	
		}
	}
	
	
	/// <summary>
	/// Copies a shop item's base and maximum growth data into two GrowItemData records. Both are
	/// passed to the ClickItemGrowInfoBtn on a Button_maxupgrade child of a CMyShopManager detail
	/// view, and g_IsPackage chooses which view.
	/// </summary>
	void ShopItemGrowInfoOK( string newPacket )
	{		
		ProdItemGrowthInfoOk parsedData = JsonMapper.ToObject<ProdItemGrowthInfoOk>(newPacket);
		// MyShopManager must be present and active, because both candidate buttons are reached
		// through its detail view objects.
		CMyShopManager pShopManger	= GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		
		GrowItemData pBaseGrow = new GrowItemData();
		pBaseGrow.m_HoldTimeEnhance = parsedData.base_growth.hold_time_enhance.ToString();
		pBaseGrow.m_TensionEnhance 	= parsedData.base_growth.tension_enhance.ToString();
		pBaseGrow.m_NextExp 		= parsedData.base_growth.next_exp.ToString();
		pBaseGrow.m_SkillRageRaise 	= parsedData.base_growth.skill_rage_raise.ToString();
		pBaseGrow.m_MaxGrowth 		= parsedData.base_growth.max_growth.ToString();
		pBaseGrow.m_ExpInc 			= parsedData.base_growth.exp_inc.ToString();
		pBaseGrow.m_AttackRageRaise = parsedData.base_growth.attack_rage_raise.ToString();
		pBaseGrow.m_TensionRecovery = parsedData.base_growth.tension_recovery.ToString();
		pBaseGrow.m_CrazyRageDescend = parsedData.base_growth.crazy_rage_descend.ToString();
		pBaseGrow.m_HighTensionResist = parsedData.base_growth.high_tension_resist.ToString();
		pBaseGrow.m_ReelRageRaise 	= parsedData.base_growth.reel_rage_raise.ToString();
		pBaseGrow.m_Critical 		= parsedData.base_growth.critical.ToString();
		pBaseGrow.m_PhTensionPenalty = parsedData.base_growth.ph_tension_penalty.ToString();
		pBaseGrow.m_AngerRageDescend = parsedData.base_growth.anger_rage_descend.ToString();
		pBaseGrow.m_TimeEnhance 	= parsedData.base_growth.time_enhance.ToString();
		pBaseGrow.m_Ability 		= parsedData.base_growth.ability.ToString();
		pBaseGrow.m_HoldMoveResist 	= parsedData.base_growth.hold_move_resist.ToString();
		pBaseGrow.m_FishRecoveryResist = parsedData.base_growth.fish_recovery_resist.ToString();
		pBaseGrow.m_DistanceRageRaise = parsedData.base_growth.distance_rage_raise.ToString();
		pBaseGrow.m_HighTensionAttackInc = parsedData.base_growth.high_tension_attack_inc.ToString();
		pBaseGrow.m_TensionRecoveryInc = parsedData.base_growth.tension_recovery_inc.ToString();
		pBaseGrow.m_PhTensionRecovery = parsedData.base_growth.ph_tension_recovery.ToString();
		pBaseGrow.m_ReleaseRageDescend = parsedData.base_growth.release_rage_descend.ToString();
		pBaseGrow.m_PhImpact 		= parsedData.base_growth.ph_impact.ToString();
		pBaseGrow.m_DiveRageDescend = parsedData.base_growth.dive_rage_descend.ToString();
		pBaseGrow.m_GoldInc 		= parsedData.base_growth.gold_inc.ToString();
		pBaseGrow.m_TensionResist 	= parsedData.base_growth.tension_resist.ToString();
		pBaseGrow.m_HoldRageRaise 	= parsedData.base_growth.hold_rage_raise.ToString();
		pBaseGrow.m_AttackInc 		= parsedData.base_growth.attack_inc.ToString();
		pBaseGrow.m_Attack 			= parsedData.base_growth.attack.ToString();
		pBaseGrow.m_FishMoveJam		= parsedData.base_growth.fish_move_jam.ToString();
		// Same fish_move_jam clamp as in the owned-item handler: a parsed value above
		// MAX_FISH_MOVE_JAM is replaced by the limit as text, and a non-numeric value throws.
		if( float.Parse(pBaseGrow.m_FishMoveJam) > MAX_FISH_MOVE_JAM )		pBaseGrow.m_FishMoveJam = "" + MAX_FISH_MOVE_JAM;
		pBaseGrow.m_NextGrowth 		= parsedData.base_growth.next_growth.ToString();
		pBaseGrow.m_ReelSpeedInc 	= parsedData.base_growth.reel_speed_inc.ToString();
		pBaseGrow.m_ReelSpeed 		= parsedData.base_growth.reel_speed.ToString();
		pBaseGrow.m_Growth 			= parsedData.base_growth.growth.ToString();
		
		GrowItemData pMaxGrow = new GrowItemData();
		pMaxGrow.m_HoldTimeEnhance 	= parsedData.max_growth.hold_time_enhance.ToString();
		pMaxGrow.m_TensionEnhance 	= parsedData.max_growth.tension_enhance.ToString();
		pMaxGrow.m_NextExp 			= parsedData.max_growth.next_exp.ToString();
		pMaxGrow.m_SkillRageRaise 	= parsedData.max_growth.skill_rage_raise.ToString();
		pMaxGrow.m_MaxGrowth 		= parsedData.max_growth.max_growth.ToString();
		pMaxGrow.m_ExpInc 			= parsedData.max_growth.exp_inc.ToString();
		pMaxGrow.m_AttackRageRaise	= parsedData.max_growth.attack_rage_raise.ToString();
		pMaxGrow.m_TensionRecovery	= parsedData.max_growth.tension_recovery.ToString();
		pMaxGrow.m_CrazyRageDescend	= parsedData.max_growth.crazy_rage_descend.ToString();
		pMaxGrow.m_HighTensionResist 	= parsedData.max_growth.high_tension_resist.ToString();
		pMaxGrow.m_ReelRageRaise 	= parsedData.max_growth.reel_rage_raise.ToString();
		pMaxGrow.m_Critical 		= parsedData.max_growth.critical.ToString();
		pMaxGrow.m_PhTensionPenalty	= parsedData.max_growth.ph_tension_penalty.ToString();
		pMaxGrow.m_AngerRageDescend	= parsedData.max_growth.anger_rage_descend.ToString();
		pMaxGrow.m_TimeEnhance 		= parsedData.max_growth.time_enhance.ToString();
		pMaxGrow.m_Ability 			= parsedData.max_growth.ability.ToString();
		pMaxGrow.m_HoldMoveResist 	= parsedData.max_growth.hold_move_resist.ToString();
		pMaxGrow.m_FishRecoveryResist = parsedData.max_growth.fish_recovery_resist.ToString();
		pMaxGrow.m_DistanceRageRaise = parsedData.max_growth.distance_rage_raise.ToString();
		pMaxGrow.m_HighTensionAttackInc = parsedData.max_growth.high_tension_attack_inc.ToString();
		pMaxGrow.m_TensionRecoveryInc = parsedData.max_growth.tension_recovery_inc.ToString();
		pMaxGrow.m_PhTensionRecovery = parsedData.max_growth.ph_tension_recovery.ToString();
		pMaxGrow.m_ReleaseRageDescend = parsedData.max_growth.release_rage_descend.ToString();
		pMaxGrow.m_PhImpact 		= parsedData.max_growth.ph_impact.ToString();
		pMaxGrow.m_DiveRageDescend 	= parsedData.max_growth.dive_rage_descend.ToString();
		pMaxGrow.m_GoldInc 			= parsedData.max_growth.gold_inc.ToString();
		pMaxGrow.m_TensionResist 	= parsedData.max_growth.tension_resist.ToString();
		pMaxGrow.m_HoldRageRaise 	= parsedData.max_growth.hold_rage_raise.ToString();
		pMaxGrow.m_AttackInc 		= parsedData.max_growth.attack_inc.ToString();
		pMaxGrow.m_Attack 			= parsedData.max_growth.attack.ToString();
		pMaxGrow.m_FishMoveJam		= parsedData.max_growth.fish_move_jam.ToString();
		// The max record is clamped the same way, so base and max share the same ceiling.
		if( float.Parse(pMaxGrow.m_FishMoveJam) > MAX_FISH_MOVE_JAM )		pMaxGrow.m_FishMoveJam = "" + MAX_FISH_MOVE_JAM;
		pMaxGrow.m_NextGrowth 		= parsedData.max_growth.next_growth.ToString();
		pMaxGrow.m_ReelSpeedInc 	= parsedData.max_growth.reel_speed_inc.ToString();
		pMaxGrow.m_ReelSpeed 		= parsedData.max_growth.reel_speed.ToString();
		pMaxGrow.m_Growth 			= parsedData.max_growth.growth.ToString();
		
		ClickItemGrowInfoBtn pClickBtn;
		
		//ÆÐÅ°Áö ¾ÆÀÌÅÛÀÏ ¶§
		if( SharedObject2.GetInstance().g_IsPackage )
		{
			// When g_IsPackage is true, the button is taken from m_ItemDetailSingleItem; otherwise
			// it comes from PackageDetail. pClickBtn is assigned on both paths before use.
			pClickBtn = pShopManger.m_ItemDetailSingleItem.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>();
			
		}
		//ÀÏ¹Ý ¾ÆÀÌÅÛÀÏ ¶§
		else
		{
			pClickBtn = pShopManger.PackageDetail.transform.FindChild("Button_maxupgrade").gameObject.GetComponent<ClickItemGrowInfoBtn>();
		}
		
		// Only one button receives the data per response; the other detail view keeps whatever it
		// was given before.
		pClickBtn.SetMaxGrowInfo( pBaseGrow, pMaxGrow );
		
	}
	

	
	/// <summary>
	/// Collects per-part costume growth results into the list on the ClickFishReleaseBtn under
	/// Ingame/Release. It then calls SetReleaseFishScene and moves the fishing state to
	/// FISHING_LANDING_RELEASE.
	/// </summary>
	void RecvExecGroCostumeOK( string newPacket )
	{
		GrowthInfoOK parsedData = JsonMapper.ToObject<GrowthInfoOK>(newPacket);
		
		ClickFishReleaseBtn clickbtn = GameObject.Find("Ingame").transform.FindChild("Release").gameObject.GetComponent<ClickFishReleaseBtn>();
		// Clearing first means the list holds only this response's parts; an empty growth_info
		// leaves it empty when SetReleaseFishScene runs.
		clickbtn.m_GrowCostumeDataList.Clear();
		
		GrowCostumeData pGrow;
		
		// Each entry overwrites all twelve fields of the reused record, covering previous,
		// current, next and max growth and experience, before the record is added.
		for( int i = 0; i < parsedData.growth_info.Count; i++ )
		{
			pGrow.m_Parts = parsedData.growth_info[i].parts.ToString();
			pGrow.m_IssueSeq = parsedData.growth_info[i].issue_seq.ToString();
			pGrow.m_ItemID = parsedData.growth_info[i].item_id.ToString();
			pGrow.m_ItemName = parsedData.growth_info[i].item_nm.ToString();
			pGrow.m_PrevGrowth = parsedData.growth_info[i].prev_growth.ToString();
			pGrow.m_CurrGrowth = parsedData.growth_info[i].curr_growth.ToString();
			pGrow.m_NextGrowth = parsedData.growth_info[i].next_growth.ToString();
			pGrow.m_MaxGrowth = parsedData.growth_info[i].max_growth.ToString();
			pGrow.m_PrevExp = parsedData.growth_info[i].prev_exp.ToString();
			pGrow.m_CurrExp = parsedData.growth_info[i].curr_exp.ToString();
			pGrow.m_CurrMaxExp = parsedData.growth_info[i].curr_max_exp.ToString();
			pGrow.m_PrevMaxExp = parsedData.growth_info[i].prev_max_exp.ToString();
			
			clickbtn.m_GrowCostumeDataList.Add( pGrow );
		}
		
		// The list is complete before SetReleaseFishScene is called, and the state change comes
		// after it. The CheckFishingState component is re-fetched from SceneManager and cached on
		// the shared instance before the state is set.
		clickbtn.SetReleaseFishScene();
		SharedObject2.GetInstance().g_CheckFishingState =  (CheckFishingState)GameObject.Find("SceneManager").GetComponent("CheckFishingState");
		SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState( FishingStateValue.FISHING_LANDING_RELEASE );
	}
}
