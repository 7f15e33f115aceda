/*
 * Handles server replies for login, signup, character creation, the main lobby, rankings and
 * treasure openings. Each Recv method parses its JSON packet with LitJson into a reply type, then
 * copies fields into the GameDataObject and SharedObject2 singletons or straight into UI objects
 * found by name or path in the scene. Several replies trigger further requests through the
 * PacketSender found under the SceneManager object: signup requests main info, and the main-scene
 * reply may request attendance and direct-buy info, whose replies open popups here. Badges and
 * buttons are driven by "Y"/"N" flags and count values from the packet, so the scene objects
 * looked up by path must exist when a reply arrives. The isDirectBuyShown flag on CharacterInfoEx
 * is shared between the main-scene and direct-buy handlers, so once the package popup has opened,
 * neither the request nor the popup repeats while the flag stays set.
 */
using System;
using UnityEngine;
using LitJson;

public partial class PacketAnalyzer_fishing : MonoBehaviour 
{
	/// <summary>
	/// Fills character slot i from each char_list entry, so m_stCreateCharacterInfo must have at
	/// least as many slots as the list has entries. It then picks a default last-played character
	/// and starts the loading scene toward "Scene_main".
	/// </summary>
	private void RecvGuestLoginOk(string newpacket)
	{
		GuestLoginOk j = JsonMapper.ToObject<GuestLoginOk>(newpacket);
				
		string charinfo = j.char_list.ToString();
		// The account id is kept as a string, whatever JSON type it arrived as.
		GameDataObject.GetInstance().m_sID = j.account_id.ToString();
		
		for(int i = 0; i < j.char_list.Count; i++)
		{
			GameDataObject.GetInstance().m_stCreateCharacterInfo[i].m_sCharacterID = j.char_list[i].char_id.ToString();
			
			// CharacterGender is overwritten on every pass, so after the loop it holds the sex of
			// the last character in the list.
			string char_sex = j.char_list[i].sex.ToString();
			SharedObject2.GetInstance().CharacterGender=char_sex;
			// Only the exact string "M" maps to m_bGender true; any other value, such as "F" or a
			// lowercase "m", maps to false.
			if(char_sex == "M")
			{
				GameDataObject.GetInstance().m_stCreateCharacterInfo[i].m_bGender = true;	
			}
			else
			{			
				GameDataObject.GetInstance().m_stCreateCharacterInfo[i].m_bGender = false;
			}
			
			// Level and exp go through ToString before Convert.ToInt32, so a JSON number or a
			// numeric string both parse; non-numeric text throws FormatException. For example, a
			// lvl of 12 becomes "12" and then 12.
			GameDataObject.GetInstance().m_stCreateCharacterInfo[i].m_iLevel = Convert.ToInt32(j.char_list[i].lvl.ToString());
			GameDataObject.GetInstance().m_stCreateCharacterInfo[i].m_iExp =	Convert.ToInt32(j.char_list[i].exp.ToString());
		}
		
		// An existing last-played id is kept. Only when none is set does slot 0's id become the
		// default, and slot 0 is read even when char_list was empty.
		if(GameDataObject.GetInstance().m_sLastPlayID == null)
		{
			GameDataObject.GetInstance().m_sLastPlayID = GameDataObject.GetInstance().m_stCreateCharacterInfo[0].m_sCharacterID;
		}
		
		SharedObject2.GetInstance().NextScene = "Scene_main";
		SceneManager.GetInstance().MoveLoadingScene(true);
	}
	
	
	/// <summary>
	/// A new signup starts the tutorial at step "1" and sets the in-game stop flag. It records the
	/// new char_id as the last-played character, sends the friend string for non-guest accounts
	/// only, and then requests main info for the character-create scene.
	/// </summary>
	void RecvSignupOk(string newpacket)
	{
		Debug.Log ("DEV *** RecvSignupOk(" + newpacket + ")");
		
		// The non-generic ToObject with a cast gives the same SignupOk as the generic form used
		// elsewhere.
		SignupOk temp = (SignupOk) LitJson.JsonMapper.ToObject(newpacket, typeof(SignupOk));
		
		////////// Tutorial ////////////////////////////////////////////////////////////////////////////////////

		SharedObject2.GetInstance().m_IsTutorial	= true;			
		SharedObject2.GetInstance().m_StopIngame	= true;
		SharedObject2.GetInstance().g_TutorialNum	= "1";
		
		////////////////////////////////////////////////////////////////////////////////////////////////////////
		GameDataObject.GetInstance().m_sLastPlayID = temp.char_id;

		// PacketSender is located by name under SceneManager. If either object is missing, Find
		// returns null and the following calls throw NullReferenceException.
		PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		if(!SharedObject2.GetInstance().g_GuestLogin)
		{
			sender.SendKakaoFriend(SharedObject2.GetInstance().g_KakaoFriendString);
		}
		else
		{
			Debug.Log("DEV edit!! guest login -> don't send kakao friend string");
		}		
		// Main info is requested for guest and non-guest logins alike. For non-guests it is sent
		// after the friend string.
		sender.SendMainInfo(eScene.SCENE_CHAR_CREATE);
		Debug.Log ("DEV RecvSignupOk END");
	}
	
	
	/// <summary>
	/// The packet contents are not read. The new character's id comes from m_sChreateTempID, which
	/// must be stored before the create request, and it is written to both slots 0 and 1.
	/// </summary>
	void RecvCreateCharacter(string newpacket)
	{
		GameDataObject.GetInstance().m_sLastPlayID = GameDataObject.GetInstance().m_sChreateTempID;
		GameDataObject.GetInstance().m_stCreateCharacterInfo[0].m_sCharacterID = GameDataObject.GetInstance().m_sLastPlayID;
		GameDataObject.GetInstance().m_stCreateCharacterInfo[1].m_sCharacterID = GameDataObject.GetInstance().m_sLastPlayID;		
		
		SharedObject2.GetInstance().NextScene = "Scene_Main";
		SceneManager.GetInstance().MoveLoadingScene(true);
	}
	
	/// <summary>
	/// Reads the attendance level and step strings, builds the Panel_Attendance popup from
	/// Resources and hands both strings to the panel's Set.
	/// </summary>
	void RecvAttendanceInfoOK(string newPacket){
		
		Debug.Log("DEV ***RecvAttendanceInfoOK( string newPacket ).newPacket:" + newPacket );
		
		AttendanceInfoOK j = JsonMapper.ToObject<AttendanceInfoOK>(newPacket);
		
		string lvlString = j.attend_info.attend_lvl;
		string stepString = j.attend_info.attend_step;
		
		GameObject attendancePopup = (GameObject)UnityEngine.Object.Instantiate( Resources.Load ( "2D/Prefebs/Panel_Attendance" ) );
		// Assigning transform.parent keeps the world transform, so scale and local position are
		// reset afterward to place the popup at the anchor's origin with unit scale.
		attendancePopup.transform.parent = GameObject.Find ( "UI/Camera/Anchor" ).transform;
		attendancePopup.transform.localScale = new Vector3 ( 1.0f, 1.0f, 1.0f );
		attendancePopup.transform.localPosition = new Vector3 ( 0.0f, 0.0f, -500.0f ) ;
		csPanel_Attendance attendancePanel = attendancePopup.GetComponent<csPanel_Attendance>();
		attendancePanel.Set ( lvlString, stepString );
	}
	
	/// <summary>
	/// Opens the package popup at most once while isDirectBuyShown is false, and only when at least
	/// one of the first two packages has enable_yn "Y". Packages beyond the second are ignored.
	/// </summary>
	void RecvDirectBuyInfoOK(string newPacket){
		Debug.Log("DEV ***RecvDirectBuyInfoOK( string newPacket ).newPacket:" + newPacket );
		
		DirectBuyInfoOK j = JsonMapper.ToObject<DirectBuyInfoOK>(newPacket);
		
		int pkgListCnt = j.pkg_list.Count;
		Debug.Log("Direct Buy Count(pkgListCnt):" + pkgListCnt );
		
		if(pkgListCnt > 0) {
			Debug.Log("@@@ isDirectBuyShown:" 
			    + GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().isDirectBuyShown );
			Debug.Log("@@@ j.pkg_list[0].enable_yn:" + j.pkg_list[0].enable_yn
				+ " j.pkg_list[1].enable_yn:" + (pkgListCnt > 1 ? j.pkg_list[1].enable_yn : ""));
			if(!GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().isDirectBuyShown){
				if( j.pkg_list[0].enable_yn == "Y" || (pkgListCnt > 1 && j.pkg_list[1].enable_yn == "Y") ) {
					// The flag is set before the popup is built, so any later reply or lobby
					// refresh skips both the request and the popup.
					GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().isDirectBuyShown = true;
					GameObject direckBuyPop = (GameObject)UnityEngine.Object.Instantiate( Resources.Load ( "2D/prefebs/Panel_Store_Prod_Package" ) );
					direckBuyPop.transform.parent = GameObject.Find ( "UI/Camera/Anchor" ).transform;
					direckBuyPop.transform.localScale = new Vector3 ( 1.0f, 1.0f, 1.0f );
					direckBuyPop.transform.localPosition = new Vector3 ( 0.0f, 0.0f, -330.0f ) ;
					
					// These fixed two-slot arrays are passed to Set as two id/flag pairs. With
					// pkgListCnt 1, the loop runs only for i = 0, and iaps[1] and enables[1] stay
					// null when passed.
					string[] iaps = new string[2];
					string[] enables = new string[2];
					for(int i=0;i<pkgListCnt && i<iaps.Length;i++) {
						iaps[i] = j.pkg_list[i].iap_id;
						enables[i] = j.pkg_list[i].enable_yn;
					}
					
					// The prefab may lack csPanel_DirectBuy, so it is added on demand before Set
					// is called.
					if(direckBuyPop.GetComponent<csPanel_DirectBuy>() == null){
						direckBuyPop.AddComponent<csPanel_DirectBuy>();
					}
					direckBuyPop.GetComponent<csPanel_DirectBuy>().Set(iaps[0], enables[0], iaps[1], enables[1]);
				}
			}
		}else{
			Debug.Log("Direct Buy ===> Nothing !!!");
		}
	}
	
	
	/// <summary>
	/// Updates the lobby from the main-info reply. It handles tutorial guides, stores counts, and
	/// may request attendance and direct-buy info. It toggles the super raid button, then updates
	/// one of three badge sets: the mailbox, the lobby, or the in-game alarm panel.
	/// </summary>
	void RecvMainSceneInfoOk(string newPacket)
	{
		Debug.Log("*** RecvMainSceneInfoOk(" + newPacket + ")");
		
		// The guide is handled only in the main scene. Tutorial index "2" or "3" shows
		// guide_gamestart unless g_TutorialReRe is set, and it always raises the tutorial stop
		// flag; any other index hides the guide.
		if(GameObject.Find("MainScene")) {
			if(SharedObject2.GetInstance().g_CurTutorialIndex == "2" || SharedObject2.GetInstance().g_CurTutorialIndex == "3") 
			{
				if(!SharedObject2.GetInstance().g_TutorialReRe) GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_gamestart").gameObject.SetActive(true);
				
				SharedObject2.GetInstance().g_TuturialStopFlage = true;
			}
			else {
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_gamestart").gameObject.SetActive(false);
			}
			
		}
		
		MainSceneInfoOK j = JsonMapper.ToObject<MainSceneInfoOK>(newPacket);
		
		// Mail, friend-request and quest counts are stored as strings on CharacterInfoEx for other
		// scripts to read.
		GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().m_UnreadMail = j.unread_mail.ToString();
		GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().m_ResFriend = j.res_friend.ToString();
		GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().m_CurrQuest = j.curr_quest.ToString();
		
		string SuperRaidString = j.super_raid_yn.ToString();
		
		// Attendance is requested only when daily_attend is "Y", curlevel is 13, no tutorial is
		// running and g_TutorialNum is not "1", "2" or "3".
		if(j.daily_attend == "Y") 
		{
			int curLvl = GameObject.Find("SceneManager").GetComponent<BackBtnPress>().curlevel;
			if(curLvl == 13 && !SharedObject2.GetInstance().m_IsTutorial
				&& SharedObject2.GetInstance().g_TutorialNum != "1"
				&& SharedObject2.GetInstance().g_TutorialNum != "2"
				&& SharedObject2.GetInstance().g_TutorialNum != "3") 
			{
				PacketSender PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
				PacketSender.SendAttendanceInfo();
			}
		}
		
		
		//////////////////////////////////////////
		
		
		if(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().isDirectBuyShown == false) {

			// This uses the same level and tutorial gate as attendance, plus the condition that
			// the popup has not been shown and today has not been suppressed.
			int curLvl = GameObject.Find("SceneManager").GetComponent<BackBtnPress>().curlevel;
			if(curLvl == 13 && !SharedObject2.GetInstance().m_IsTutorial
				&& SharedObject2.GetInstance().g_TutorialNum != "1"
				&& SharedObject2.GetInstance().g_TutorialNum != "2"
				&& SharedObject2.GetInstance().g_TutorialNum != "3") 
			{
				
				int savedDay = 0;
				
				bool enable = true;
				
				try {
					// PlayerPrefs.GetInt returns 0 for a missing key, so enable stays true. A
					// saved value of 45 suppresses the request on the day whose DayOfYear is 45.
					savedDay = PlayerPrefs.GetInt("dontDisplayDay");
					DateTime today = DateTime.Today;
					if(savedDay == today.DayOfYear){
						enable = false;
					}
					
				} catch (Exception e) {
					Debug.Log("ERROR!!! PlayerPrefs.GetFloat(dontDisplayTodayTime).e:" + e);
				}
				
				if(enable == true)
				{
					Debug.Log("+++++++++++++ DIRECT BUY ++++++++++++++ BEGIN");
					PacketSender PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
					PacketSender.SendDirectBuyInfo(GLOBAL.strMarketType);
				}else{
					Debug.Log("+++++++++++++ DIRECT BUY ++++++++++++++ NONE = savedDay:" + savedDay);
				}
			}

		}
		
        // The super raid button is toggled only while a MainScene object exists; otherwise the
        // flag is ignored.
        if(SuperRaidString=="Y")
        {
			if(GameObject.Find("MainScene")!=null)
			{
				GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_mainbutton/ButtonSuperRaid").gameObject.SetActive(true);
			}
        }
        else
        {
			if(GameObject.Find("MainScene")!=null)
			{
				GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_mainbutton/ButtonSuperRaid").gameObject.SetActive(false);
			}
		}
		
		// When the request came from the mailbox scene, only the mailbox unread badge is updated,
		// and the lobby and in-game branches are skipped.
		if(SharedObject2.GetInstance().SendScene == eScene.SCENE_MAIL_BOX)		//mailbox thing 
		{
			// A count of 0 hides the badge. A positive count shows it with the number as its label
			// text.
			int mailcnt = Convert.ToInt32(j.unread_mail.ToString());
			if(mailcnt > 0)
			{
				GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().UnReadCount.SetActive(true);
				GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().UnReadCount.transform.Find("Label").gameObject.GetComponent<UILabel>().text = mailcnt.ToString();
			}
			else
			{
				if(GameObject.Find("MailBoxObj") != null)
				{
					GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().UnReadCount.SetActive(false);
				}
			}
		}
		else if(GameObject.Find("Ingame") == false)		// indicator thing in main page 
		{
			// This branch runs when no Ingame object is found, because a missing object converts
			// to false. It updates the mail, collection and friend-request badges, the
			// aquarium-full flags, the tutorial text and the auto-bite buttons.
			int mailcnt = Convert.ToInt32(j.unread_mail.ToString());
			int collectCnt = Convert.ToInt32(j.wait_collection_reward.ToString());
			
			if(mailcnt > 0)
			{
				GameObject.Find("NotiCount").GetComponent<NotiCount>().unreadcount.SetActive(true);
				GameObject.Find("NotiCount").GetComponent<NotiCount>().unreadcount.transform.Find("Label").gameObject.GetComponent<UILabel>().text = mailcnt.ToString();
			}
			else
			{
				if(GameObject.Find("NotiCount").GetComponent<NotiCount>().unreadcount != null)
				{
					GameObject.Find("NotiCount").GetComponent<NotiCount>().unreadcount.SetActive(false);
				}
			}
			
			// This is the collection-reward badge on the index button, reached one child at a time
			// under the UI object.
			GameObject mainbutton_indexCnt = GameObject.Find("UI").transform.FindChild("Camera")
											.FindChild("Anchor").FindChild("Panel_mainbutton")
											.FindChild("Button_Index").FindChild("PanelCount").gameObject;
			if(collectCnt > 0)
			{
				mainbutton_indexCnt.SetActive(true);
				mainbutton_indexCnt.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = collectCnt.ToString();
			}
			else
			{
				mainbutton_indexCnt.SetActive(false);
			}
			
			
			int friendcnt = Convert.ToInt32(j.res_friend.ToString());
			if(friendcnt > 0)
			{
				GameObject.Find("NotiCount").GetComponent<NotiCount>().friendReqcount.SetActive(true);
				GameObject.Find("NotiCount").GetComponent<NotiCount>().friendReqcount.transform.Find("Label").gameObject.GetComponent<UILabel>().text = friendcnt.ToString();
			}
			else
			{
				GameObject.Find("NotiCount").GetComponent<NotiCount>().friendReqcount.SetActive(false);
			}
			
			
			string aquarium_full = j.aquarium_full.ToString();
			if(aquarium_full == "Y")
			{
				GameObject.Find("NotiCount").GetComponent<NotiCount>().AquaFishfull.SetActive(true);
			}
			else
			{
				GameObject.Find("NotiCount").GetComponent<NotiCount>().AquaFishfull.SetActive(false);
			}
			
			string gold_full = j.aquarium_gold_full.ToString();
			if(gold_full == "Y")
			{
				GameObject.Find("NotiCount").GetComponent<NotiCount>().AquaGoldFull.SetActive(true);
			}
			else
			{
				GameObject.Find("NotiCount").GetComponent<NotiCount>().AquaGoldFull.SetActive(false);
			}
			
			
			
			// At tutorial step "1", the text box is shown, the tip label is filled through
			// ShowTutorial, and Sprite_Chunhyang is shown while Sprite_Laban is hidden.
			if(SharedObject2.GetInstance().m_IsTutorial)
			{
				GameObject TutorialTextBox = GameObject.Find("Tutorial_TextBox").transform.FindChild ( "Camera" ).gameObject;
				GameObject TutorialTip = GameObject.Find("Tutorial_TextBox").transform.FindChild ( "Camera" ).transform.FindChild ( "Anchor" ).transform.FindChild ( "TutorialTip" ).gameObject;
				if(SharedObject2.GetInstance().g_TutorialNum == "1")
				{
					TutorialTextBox.SetActive(true);
					
					if(GameObject.Find("Ingame"))
					{
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
					}
					
					GlobalFunc.ShowTutorial("1", TutorialTextBox.transform.FindChild("Anchor")
																		.transform.FindChild("TutorialTip")
																		.transform.FindChild("Panel_Tip")			// tip dialog box
																		.transform.FindChild ( "Label_tip" ).gameObject);  
					
					TutorialTextBox.transform.FindChild("Anchor").FindChild("TutorialTip").FindChild("Panel_char").FindChild("Sprite_Chunhyang").gameObject.SetActive(true);
					TutorialTextBox.transform.FindChild("Anchor").FindChild("TutorialTip").FindChild("Panel_char").FindChild("Sprite_Laban").gameObject.SetActive(false);
				}
			}
			
			
			// Auto 
			string cmp_auto_nibble_on = j.auto_nibble_on_yn.ToString();
			
			// "Y" shows Button_ON and stores the auto-bite stage and region ids. If neither id is
			// "-1", both ON and OFF are hidden and Button_Bite is shown instead. Any other flag
			// value shows Button_OFF.
			if(cmp_auto_nibble_on == "Y")
			{
				GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_AutoBite/Button_OFF").gameObject.SetActive(false);
				GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_AutoBite/Button_ON").gameObject.SetActive(true);
				
				SharedObject2.GetInstance().g_NibbleStageID = j.auto_nibble_info.stage_id.ToString();
				SharedObject2.GetInstance().g_NibbleRegionID = j.auto_nibble_info.region_id.ToString();
				
				if(SharedObject2.GetInstance().g_NibbleStageID != "-1" && SharedObject2.GetInstance().g_NibbleRegionID != "-1") 
				{
					GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_AutoBite/Button_OFF").gameObject.SetActive(false);
					GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_AutoBite/Button_ON").gameObject.SetActive(false);
					GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_AutoBite/Button_Bite").gameObject.SetActive(true);
				}
			}
			else
			{
				GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_AutoBite/Button_ON").gameObject.SetActive(false);
				GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_AutoBite/Button_OFF").gameObject.SetActive(true);
			}
			
		}
		else	// when fishing, view the notification count of collection, box, ticket
		{
			// In-game, the collection count and the aquarium flags are always saved to
			// SharedObject2. The alarm panel shows them only when auto mode is off and the fishing
			// state is not FISHING_FIGHTING; auto mode hides all three alarms.
			int collectionCnt = Convert.ToInt32(j.wait_collection_reward.ToString());
			string aquarium_full = j.aquarium_full.ToString();
			string gold_full = j.aquarium_gold_full.ToString();
			
			SharedObject2.GetInstance().g_AlarmCollection = collectionCnt;
			SharedObject2.GetInstance().g_AlarmAquaGold = gold_full;
			SharedObject2.GetInstance().g_AlarmAquaFish = aquarium_full;
			
			GameObject panelAlarm  =	GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor")
											.FindChild("Panel_1").FindChild("Panel_Alarm").gameObject;
			
			if(!SharedObject2.GetInstance().currentAuto)
			{
				// The CheckFishingState component is fetched again and cached in SharedObject2 on
				// every reply before the state check.
				SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
				if(!SharedObject2.GetInstance().g_CheckFishingState.CheckFishingStageByStateValue (FishingStateValue.FISHING_FIGHTING))
				{
					if(collectionCnt> 0)
					{
						panelAlarm.transform.FindChild("Alarm_Collection").gameObject.SetActive(true);
					}
					else
					{
						panelAlarm.transform.FindChild("Alarm_Collection").gameObject.SetActive(false);
					}
				
					if(aquarium_full=="Y")
					{
						panelAlarm.transform.FindChild("Alarm_Aqua_Fish").gameObject.SetActive(true);
					}	
					else
					{
						panelAlarm.transform.FindChild("Alarm_Aqua_Fish").gameObject.SetActive(false);	
					}
				
					if(gold_full == "Y")
					{
						panelAlarm.transform.FindChild("Alarm_Aqua_Gold").gameObject.SetActive(true);
					}
					else
					{
						panelAlarm.transform.FindChild("Alarm_Aqua_Gold").gameObject.SetActive(false);
					}
				}
			}
			else
			{
				
				panelAlarm.transform.FindChild("Alarm_Collection").gameObject.SetActive(false);
				panelAlarm.transform.FindChild("Alarm_Aqua_Fish").gameObject.SetActive(false);
				panelAlarm.transform.FindChild("Alarm_Aqua_Gold").gameObject.SetActive(false);
				
			}
			
			// This check runs after the branches above, so a retry hides all three alarms even if
			// they were just shown.
			if(SharedObject2.GetInstance().g_Retry == true)
			{
				panelAlarm.transform.FindChild("Alarm_Collection").gameObject.SetActive(false);
				panelAlarm.transform.FindChild("Alarm_Aqua_Fish").gameObject.SetActive(false);
				panelAlarm.transform.FindChild("Alarm_Aqua_Gold").gameObject.SetActive(false);
			}
			
			
		}
	}
	
	
	//=========Ranking==================
	
	void RecvRankingOK(string newPacket)
	{
		// The two SendScene checks below are independent ifs. A ranking reply fills the ranking
		// list, while an index-book reply fills only the fish info popup.
		RankingOK j = JsonMapper.ToObject<RankingOK>(newPacket);
		
	    if(SharedObject2.GetInstance().SendScene == eScene.SCENE_RANKING_INFO)	// select ranking menu on main page
	    {
			RankingDataInfo newRankingManagerScript = GameObject.Find("RankingManager").GetComponent<RankingDataInfo>();
			
			//remove all data in Ranking List
			newRankingManagerScript.m_RankingList.Clear();
			
			//if user lv >= 10, display ranking as my level
			int user_lv = Convert.ToInt32(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl);
			
			// The level threshold is 10 or more. Level 12 shows the two Lv.10 sprites and hides
			// the Lv.1 sprite, while level 9 does the reverse.
			if(user_lv >= 10)
			{
				GameObject.Find("Background_btn").transform.FindChild("Camera").FindChild("Panel_userdata").FindChild("Sprite (Lv.1)").gameObject.SetActive(false);
				GameObject.Find("Background_btn").transform.FindChild("Camera").FindChild("Panel_userdata").FindChild("Sprite (Lv.10_1)").gameObject.SetActive(true);
				GameObject.Find("Background_btn").transform.FindChild("Camera").FindChild("Panel_userdata").FindChild("Sprite (Lv.10_2)").gameObject.SetActive(true);
			}
			else
			{
				GameObject.Find("Background_btn").transform.FindChild("Camera").FindChild("Panel_userdata").FindChild("Sprite (Lv.1)").gameObject.SetActive(true);
				GameObject.Find("Background_btn").transform.FindChild("Camera").FindChild("Panel_userdata").FindChild("Sprite (Lv.10_1)").gameObject.SetActive(false);
				GameObject.Find("Background_btn").transform.FindChild("Camera").FindChild("Panel_userdata").FindChild("Sprite (Lv.10_2)").gameObject.SetActive(false);
			}
		
			RankingListData tempRankingList;
			tempRankingList = new RankingListData();
				
			for (int i = 0; i < j.ranking.Count; i++)
			{
				tempRankingList.m_UserRank = j.ranking[i].rank.ToString();				// Load other user infomation 
				tempRankingList.m_CharID = j.ranking[i].char_id.ToString();
				
				// according to ranking type, char ranking information will be different 
				switch(SharedObject2.GetInstance().SendRankType)
				{
				// The "height" type stores height and weight and shows the level-space sprite.
				// "cnt" stores only the count, and "rarity" stores only the rarity. Unused fields
				// are set to empty, and any other type sets only the rank and char id.
				case "height":
					tempRankingList.m_Height = j.ranking[i].height.ToString();	
					tempRankingList.m_Weight = j.ranking[i].weight.ToString();
					
					//sprite size
					GameObject.Find("Background_btn").transform.FindChild("Camera").FindChild("Panel_userdata").FindChild("Sprite (main_bg_levelspace)").gameObject.SetActive(true);
					//no necessity
					tempRankingList.m_Cnt = string.Empty;
					tempRankingList.m_Rarity = string.Empty;
					break;		
				case "cnt":
					tempRankingList.m_Cnt	= j.ranking[i].cnt.ToString();
					
					//no necessity
					tempRankingList.m_Height = string.Empty;
					tempRankingList.m_Weight = string.Empty;
					tempRankingList.m_Rarity = string.Empty;
					break;
				case "rarity":
					tempRankingList.m_Rarity = j.ranking[i].rarity.ToString();
					//no necessity
					tempRankingList.m_Height = string.Empty;
					tempRankingList.m_Weight = string.Empty;
					tempRankingList.m_Cnt = string.Empty;
					break;
				}
				
				newRankingManagerScript.m_RankingList.Add(tempRankingList );
			}
		
			// The player's own rank values are copied as they arrive. The full list is drawn first
			// and then the player's own rank, both using SendRankType.
			newRankingManagerScript.m_MyRank = j.my_rank.rank;
			newRankingManagerScript.m_MyWeight = j.my_rank.weight;
			newRankingManagerScript.m_MyCnt = j.my_rank.cnt;
			newRankingManagerScript.m_MyRarity = j.my_rank.rarity;
			
			newRankingManagerScript.ShowUserRankList(SharedObject2.GetInstance().SendRankType);	// All user ranking infomation
			newRankingManagerScript.ShowMyRank(SharedObject2.GetInstance().SendRankType);

	    }
	    //=========Select IndexMenu==================	
	    if(SharedObject2.GetInstance().SendScene == eScene.SCENE_INDEX_BOOK)	// when display rare mark of the fish in encyclopedia
	    {
			// The popup shows the first-ranked character's id and height, or empty text when the
			// ranking list is empty.
			GameObject MyMaxHeight = GameObject.Find("IndexAnchor").transform.Find("PopupFishInfo").GetComponent<SelectFishInfo>().myMaxHeight;
			
			GameObject curFishFirstUser = GameObject.Find("IndexAnchor").transform.Find("PopupFishInfo").GetComponent<SelectFishInfo>().curFishFirstUser;
			curFishFirstUser.GetComponent<UILabel>().text = j.ranking.Count > 0 ? j.ranking[0].char_id.ToString() : string.Empty;//accessing top-user infomation
			
			GameObject curFishMaxHeight = GameObject.Find("IndexAnchor").transform.Find("PopupFishInfo").GetComponent<SelectFishInfo>().curFishMaxHeight;
			curFishMaxHeight.GetComponent<UILabel>().text = j.ranking.Count > 0 ? j.ranking [0].height.ToString() : string.Empty;
	    }
	}	
	
	
	/// <summary>
	/// Rebuilds the boss fish list from the reply and shows it. BossFishData is filled field by
	/// field without new, which compiles only for a struct, so each Add stores a separate copy.
	/// Entries whose target fish id is "164" are skipped.
	/// </summary>
	void RecvStageBossFishOK(string newPacket)
	{
		BossFishListOK j = JsonMapper.ToObject<BossFishListOK>(newPacket);
		
		RankingDataInfo newRankingManagerScript = GameObject.Find("RankingManager").GetComponent<RankingDataInfo>();
		
		//remove all data in Boss Fish List
		newRankingManagerScript.m_BossFishList.Clear();
		
		BossFishData tempBossFishData;
		
		for (int i = 0; i < j.boss_fish_list.Count; i++)
		{
			tempBossFishData.m_StageName = j.boss_fish_list[i].stage_nm.ToString();	
			tempBossFishData.m_BossFishID = j.boss_fish_list[i].target_fish.ToString();
			
			if(tempBossFishData.m_BossFishID == "164")
				continue;
			
			newRankingManagerScript.m_BossFishList.Add(tempBossFishData );
		}
		
		//Show List
		newRankingManagerScript.ShowBossFishList();
		
	}
	
	/// <summary>
	/// Shows the reward popup for the treasure kind. "item" uses the packet's grade with an icon
	/// count of "0". "gold" and "cash" use the gold/cash popup with grade "0" or "2" and the amount
	/// as the label. "supply" uses the gained quantity. Any other kind opens no popup.
	/// </summary>
	void RecvTreasureOpenOK(string newPacket)
	{
		Debug.Log("########################### RecvTreasureOpenOK () ##############################");
		
		TreasureOpenOK j = JsonMapper.ToObject<TreasureOpenOK>(newPacket);
		
		
		if(j.treasure.ToString() == "item")
		{
			GameObject myNewItem = GameObject.Find("Popup_NewItem").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_Enchant_success/Panel_Item").gameObject;
			
			string ItemId = j.item_info.item_id.ToString();
			string ItemGrade = j.item_info.item_grade.ToString();
			GlobalFunc.ShowNewItemPopUp(ItemGrade);
			GameObject IconObj = GameObject.Find("Popup_NewItem").GetComponent<NewItem>().Item;			
			GlobalFunc.SetIcon(IconObj, ItemId, "0");
			GameObject.Find("Popup_NewItem").transform.FindChild("Camera").gameObject.SetActive(true);
			
			// The grade box is set after the icon. The grade value comes from item_grade.
			GlobalFunc.SetGloblaItemGradeBox(myNewItem, ItemGrade);
		}
		else if(j.treasure.ToString() == "gold")
		{
			GameObject myNewItem = GameObject.Find("Popup_GoldCash").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_Enchant_success/Panel_Item").gameObject;
			
			
			GlobalFunc.ShowNewItemPopUp("0");
			GameObject.Find("Popup_GoldCash").transform.Find("Camera").gameObject.SetActive(true);
			
			GameObject.Find("Popup_GoldCash").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_Enchant_success").FindChild("Panel_Item").FindChild("ItemGoldCash").gameObject.GetComponent<UISprite>().spriteName = "itemicon_gold";
			 
			NewItemPenalData TempScriptData = GameObject.Find("SceneManager").GetComponent<NewItemPenalData>();
			TempScriptData.m_NewGoldCashNamePenal.GetComponent<UILabel>().text = j.gold.ToString();
			
			GlobalFunc.SetGloblaItemGradeBox(myNewItem, "0" );
		}
		else if(j.treasure.ToString() == "cash")
		{
			GameObject myNewItem = GameObject.Find("Popup_GoldCash").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_Enchant_success/Panel_Item").gameObject;
			
			GameObject.Find("Popup_GoldCash").transform.Find("Camera").gameObject.SetActive(true);
			GameObject.Find("Popup_GoldCash").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_Enchant_success").FindChild("Panel_Item").FindChild("ItemGoldCash").gameObject.GetComponent<UISprite>().spriteName = "itemicon_gold";
			
			GlobalFunc.ShowNewItemPopUp("2");
			NewItemPenalData TempScriptData = GameObject.Find("SceneManager").GetComponent<NewItemPenalData>();
			TempScriptData.m_NewGoldCashNamePenal.GetComponent<UILabel>().text = j.cash.ToString();
			
			string ItemGrade = j.item_info.item_grade.ToString();
			GlobalFunc.SetGloblaItemGradeBox(myNewItem, "2");
		}
		else if(j.treasure.ToString() == "supply")
		{
			
			
			GameObject.Find("Popup_NewItem").transform.FindChild("Camera").gameObject.SetActive(true);
			string ItemId = j.supply_info.item_id.ToString();
			string ItemGrade = j.supply_info.item_grade.ToString();
			string ItemCnt = j.supply_info.gain_qty.ToString();
			
			GlobalFunc.ShowNewItemPopUp("0");
			GameObject IconObj = GameObject.Find("Popup_NewItem").GetComponent<NewItem>().Item;			
			GlobalFunc.SetIcon(IconObj, ItemId, ItemCnt);
			
			GlobalFunc.SetGloblaItemGradeBox(GameObject.Find("Popup_NewItem").transform.FindChild("Camera")
											.FindChild("Anchor").FindChild("popup_Enchant_success")
											.FindChild("Panel_Item").gameObject, ItemGrade);
			
		}
		
		/////////////////////////////////////////
		if(GameObject.Find("Ingame") && GameObject.Find("Popup_NewItem/Camera/Anchor/popup_Enchant_success/bt2_OneMore") != null)
		{
			// Path lookups with GameObject.Find return only active objects, so bt2_OneMore is
			// hidden in-game only when the popup path is currently active.
			GameObject.Find("Popup_NewItem/Camera/Anchor/popup_Enchant_success/bt2_OneMore").SetActive(false);
		}
	}
}
