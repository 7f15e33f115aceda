/*
 * Runs the in-game fishing scene once per frame, one block after another in a fixed order. Most
 * blocks follow one pattern: another method sets a flag and a start time, and the block waits
 * until `Time.time` or a `Time.deltaTime` counter passes a set delay. It then toggles UI objects
 * looked up by name and clears the flag, so that step runs only once. State is shared through the
 * `SharedObject2` singleton, the `cStage` game state and this class's fields. Control passes on to
 * `FishingReady`, `StartFighting`, `FightingFail`, `CatchResult` and
 * `IngameResult.SetLandingInfo`, which move play through ready, casting, fighting and landing.
 */
using UnityEngine;
using System;

public partial class Ingame : MonoBehaviour
{
	private void Update()
	{
		// The water object is switched back on after it has been inactive for DELAY_WATER_ACTIVATE
		// seconds. The counter grows only in frames where the object is inactive, and it resets to
		// zero on activation, so each later deactivation waits the full delay again.
		if (waterObj != null && waterObj.activeInHierarchy == false) {
			if (waterActvateCnt < DELAY_WATER_ACTIVATE)
				waterActvateCnt += Time.deltaTime;
			else {
				waterObj.SetActive(true);
				waterActvateCnt = 0;
			}
		}

		// In a tutorial, the text box camera is searched for on every frame until it is found.
		// After that, the reel sound is stopped on every frame in which that camera is active.
		if (SharedObject2.GetInstance().m_IsTutorial) {
			if (Camera_TutorialTextBox == null) {
				Camera_TutorialTextBox = GameObject.Find ("Tutorial_TextBox/Camera");
			} else if (Camera_TutorialTextBox.activeInHierarchy == true) {
				StopReelSound();
			}
		}

		// While fighting, the auto-fishing panel is brought in line with `currentAuto` only after
		// the counter exceeds AUTOBUTTON_CHECK_TIME, rather than on every frame. With a check time
		// of 0.5 s and 0.1 s frames, the counter reads 0, 0.1 … 0.5 and then 0.6, so the refresh
		// happens on the seventh frame and the counter returns to 0.
		if (cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Fighting) {
			if (autoBtnCheckCnt > AUTOBUTTON_CHECK_TIME) {
				autoBtnCheckCnt = 0f;
				GameObject goAutoBtn = GameObject.Find("Panel_Autofishing_Ingame");
				if (goAutoBtn != null) {
					// With auto fishing on, the bait text and the off button are shown and the on
					// button is hidden. Each child is null-checked on its own, so a panel that
					// lacks some children still updates the others.
					if (SharedObject2.GetInstance().currentAuto == true)
					{
						if(goAutoBtn.transform.Find("Panel_TopText") != null)
						{
							goAutoBtn.transform.FindChild("Panel_TopText").gameObject.SetActive(true);
						}
						
						if(goAutoBtn.transform.Find("Button_off") != null)
						{
							goAutoBtn.transform.FindChild("Button_off").gameObject.SetActive(true);
						}
						
						if(goAutoBtn.transform.Find("Button_on") != null)
						{
							goAutoBtn.transform.FindChild("Button_on").gameObject.SetActive(false);
						}
						
						// The bait quantity is copied into `SavedBaitQty` only when it is neither
						// empty nor a single space. An unset value therefore never overwrites the
						// last saved count that the label shows.
						if (FishingSupplyInfo.m_BaitQty != string.Empty && FishingSupplyInfo.m_BaitQty != " ")
						{
							SharedObject2.GetInstance().SavedBaitQty = FishingSupplyInfo.m_BaitQty;
							// This lookup chain assumes that Panel_TopText and its QTY child with
							// a UILabel both exist under the panel.
							goAutoBtn.transform.Find("Panel_TopText").transform.Find("QTY").GetComponent<UILabel>().text = SharedObject2.GetInstance().SavedBaitQty;
						}
					}
					else
					{
						// With auto fishing off, the visibility of the three children is the
						// reverse of the branch above.
						if(goAutoBtn.transform.Find("Panel_TopText") != null)
						{
							goAutoBtn.transform.FindChild("Panel_TopText").gameObject.SetActive(false);
						}
						
						if(goAutoBtn.transform.Find("Button_off") != null)
						{
							goAutoBtn.transform.FindChild("Button_off").gameObject.SetActive(false);
						}
						
						if(goAutoBtn.transform.Find("Button_on") != null)
						{
							goAutoBtn.transform.FindChild("Button_on").gameObject.SetActive(true);
						}
					}
				}
			} else {
				autoBtnCheckCnt += Time.deltaTime;
			}
		} else if (cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Landing ||
				   cStage.GetInstance().m_eGameState == eIngameState.eIngameState_LandingX) {
			// In either landing state, the bait quantity text is hidden on every frame, with no
			// throttle.
			GameObject goAutoBtn = GameObject.Find("Panel_Autofishing_Ingame");
			if (goAutoBtn != null && goAutoBtn.transform.Find("Panel_TopText") != null)
			{
				goAutoBtn.transform.Find("Panel_TopText").gameObject.SetActive(false);
			}
		}

		// After `m_IngameUIResetFlage` is raised, this block waits one second by summing frame
		// times, then clears both flags and the timer. At 60 fps that takes about 60 frames.
		if (m_IngameUIResetFlage)
		{
			m_CastingWaitTime += Time.deltaTime;

			if (m_CastingWaitTime >= 1.0f)
			{
				m_CastingWaitTimeFlage = false;
				m_IngameUIResetFlage = false;
				m_CastingWaitTime = 0f;
			}
		}

		///////////////////////////////////// Start Show aqua event
		if (SharedObject2.GetInstance().g_RaidStart == true) {
			// `GameObject.Find` returns only active objects, so once an alarm has been hidden it
			// is no longer found. Each of these four checks then does nothing for as long as
			// `g_RaidStart` stays set.
			if (GameObject.Find("Alarm_Aqua_Fish") != null) {
				if (GameObject.Find("Alarm_Aqua_Fish").activeSelf) {
					GameObject.Find("Alarm_Aqua_Fish").SetActive(false);
				}
			}
			
			if (GameObject.Find("Alarm_Aqua_Gold") != null) {
				if (GameObject.Find("Alarm_Aqua_Gold").activeSelf) {
					GameObject.Find("Alarm_Aqua_Gold").SetActive(false);
				}
			}
			
			if (GameObject.Find("Alarm_Collection") != null) {
				if (GameObject.Find("Alarm_Collection").activeSelf) {
					Debug.Log("Collection!@#!@#!@#!@#!@#!@#!@#!@#!@#!@#");
					GameObject.Find("Alarm_Collection").SetActive(false);
				}
			}
			
			if (GameObject.Find("Alarm_Mail") != null) {
				if (GameObject.Find("Alarm_Mail").activeSelf) {
					GameObject.Find("Alarm_Mail").SetActive(false);
				}
			}
		}
		/////////////////////////////////// End Show aqua event
		
		
		
		///////////////////////////////////////
		///// Start Scene Change time
		if (m_SceneLoadDone &&
			!SharedObject2.GetInstance().g_FakeLoadingFlag) {
			// The loading screen is kept up until `m_LoadingStaticTime` seconds have passed since
			// the scene load finished. Time is not counted while fake loading is flagged.
			m_LoadingTime += Time.deltaTime;
			if (m_LoadingStaticTime <= m_LoadingTime)
			{
				// This hides the wait screen and the device indicator, then clears
				// `m_SceneLoadDone` and the timer, so the hand-off below runs once per load.
				GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(false);
				SharedObject2.GetInstance().showwaitloadingback = false;
				GameObject.Find("UnityCom").GetComponent<AndroidComBase>().HideAndroidIndicator();
				m_SceneLoadDone = false;
				m_LoadingTime = 0;
				
				if (SharedObject2.GetInstance().g_RaidGoBtn) {
					// Setting `bRetry` here makes the nibble block below true in the same frame. A
					// raid entry therefore applies the start tension and calls
					// `FishingReady(true)` a second time.
					SharedObject2.GetInstance().bRetry = true;
					Debug.Log("SharedObject2.GetInstance().m_PlayerCurTension = " + SharedObject2.GetInstance().m_PlayerCurTension);
					cReel2 zReel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Reel_BG").gameObject.GetComponent<cReel2>();
					zReel.SetStartTension(SharedObject2.GetInstance().m_PlayerCurTension);
					// The start time and the limit set here feed the fight time-limit check
					// further down.
					limit_starttime = Time.time;
					limit_time = Convert.ToSingle(SharedObject2.GetInstance().time_limit);
					FishingReady(true);
					SharedObject2.GetInstance().m_CameraAniScene = string.Empty;
				}
				
				// Nibble Restart; a friend's fish resumes the same way (friend_aquarium_casting_ok
				// leaves bRetry set for it), and a plain stage entry readies fishing.
				if (SharedObject2.GetInstance().g_IsNibbleFising == true || SharedObject2.GetInstance().bRetry) {
					SharedObject2.GetInstance().bRetry = true;
					cReel2 zReel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Reel_BG").gameObject.GetComponent<cReel2>();
					zReel.SetStartTension(SharedObject2.GetInstance().m_PlayerCurTension);
					FishingReady(true);
					// Only the nibble flag is cleared here. `bRetry` remains set after this block.
					SharedObject2.GetInstance().g_IsNibbleFising = false;
				}
				else if (!SharedObject2.GetInstance().g_RaidGoBtn) {
					// This is reached only when neither the nibble flag nor `bRetry` is set and no
					// raid button was pressed, which is a plain stage entry.
					FishingReady(true);
				}
			}
		}
		///// End Scene Change time
		/////////////////////////////////
		
		CheckNextQuest();
		DeleteDamageEffect();
		DeleteDamagePerfectholding();
		
		// Each frame, this checks whether the ground object for the current map and stage is in
		// the scene yet. The stage number is 1-based, so selected stage 2 reads
		// `m_TimeStageInfo[1]`.
		if (waitresetcharpos == true) {
			int iMap = GameDataObject.GetInstance().m_iMapID;
			int iStageTime = GameDataObject.GetInstance().m_iSelectedStage;
			cMapInfo info = XmlDatabase.GetInstance().GetMapInfo(iMap);
			Debug.Log("waitresetcharpos 1 iMap : " + iMap);
			Debug.Log("waitresetcharpos 1 iStageTime : " + iStageTime);
			Debug.Log("waitresetcharpos 1 info : " + info);
			Debug.Log("waitresetcharpos 2 info.m_TimeStageInfo[iStageTime-1] : " + info.m_TimeStageInfo[iStageTime-1]);
			Debug.Log("waitresetcharpos 3 m_sGroundName : " + info.m_TimeStageInfo[iStageTime-1].m_sGroundName);
			if (GameObject.Find(info.m_TimeStageInfo[iStageTime-1].m_sGroundName) != null) {
				if (!SharedObject2.GetInstance().g_Retry &&
				    GameObject.Find("Main Camera") != null) {
					// The character position and inventory are reset only outside a retry. The
					// wait flag is cleared in either case once the ground object is found.
					GameObject.Find("Main Camera").GetComponent<CameraRotate>().ResetCharPos();
					SetInventory(true);
				}
				waitresetcharpos = false;
			}
			else
				Debug.Log("==================== Map Loading....");
		}



		if (AutoFishingRestart) // auto fishing restart
		{
			Debug.Log("!!!!!!!!!!!!!! Ingame.AutoFishingRestart = true 111."
					  +"AutoPopupCount:"+SharedObject2.GetInstance().AutoPopupCount
					  +" currentAuto:"+SharedObject2.GetInstance().currentAuto+" !!!!!!!!!!!!!!!!");

			/////////////////////////////////////////////////////////////////
			///// start auto tool button Delay test 2014.10.02
			if ((GameObject.Find("UI Root (2D)/Camera_ui/Anchor/PanelItem/Button_allrepair") != null) &&
			    GameObject.Find("UI Root (2D)/Camera_ui/Anchor/PanelItem/Button_allrepair").GetComponent<ClickAllRepair>().delayClickTime == 0f)
			{
				// All seven top and item buttons get a one-second delay, but only while the repair
				// button's `delayClickTime` reads 0. This keeps the delay from being applied again
				// on every frame of the restart wait.
				float delayForAutoStart = 1.0f;
				Debug.Log("!!!!!!!!!!!!!!!!!! Ingame.AutoFishingRestart.Button Dealy !!!!!!!!!!!!!!!!!!");
				
				GameObject m_AllReapir = GameObject.Find("UI Root (2D)/Camera_ui/Anchor/PanelItem/Button_allrepair");
				if (m_AllReapir != null){
					m_AllReapir.GetComponent<ClickAllRepair>().SetDelay(delayForAutoStart);
				}else{
					Debug.Log("Null 111111");
				}
				
				GameObject m_GoldBuy = GameObject.Find("top_UI Root (2D)/Camera/Anchor/Panel_userdata/Gold_Buy_Btn");
				if (m_GoldBuy != null){
					m_GoldBuy.GetComponent<BuyGold>().SetDelay(delayForAutoStart);
				}else{
					Debug.Log("Null 222222");
				}
				
				GameObject m_CashBuy = GameObject.Find("top_UI Root (2D)/Camera/Anchor/Panel_userdata/Cash_Buy_Btn");
				if (m_CashBuy != null){
					m_CashBuy.GetComponent<BuyCash>().SetDelay(delayForAutoStart);
				}else{
					Debug.Log("Null 333333");
				}
				
				GameObject m_BookBtn = GameObject.Find("top_UI Root (2D)/Camera/Anchor/Panel_topright_btn/Button_Index");
				if (m_BookBtn != null){
					m_BookBtn.GetComponent<MoveIndexBookBtn_Ingame>().SetDelay(delayForAutoStart);
				}else{
					Debug.Log("Null 444444");
				}
				
				GameObject m_SetUpBtn = GameObject.Find("top_UI Root (2D)/Camera/Anchor/Panel_topright_btn/btn3");
				if (m_SetUpBtn != null){
					m_SetUpBtn.GetComponent<AlarmPause>().SetDelay(delayForAutoStart);
				}else{
					Debug.Log("Null 555555");
				}
				
				GameObject m_QuestBtn1 = GameObject.Find("top_UI Root (2D)/Camera/Anchor/Panel_Questbtn/SubQuestBtn1");
				if (m_QuestBtn1 != null){
					m_QuestBtn1.GetComponent<IconQuestShow>().SetDelay(delayForAutoStart);
				}else{
					Debug.Log("Null 666666");
				}
				
				GameObject m_QuestBtn2 = GameObject.Find("top_UI Root (2D)/Camera/Anchor/Panel_Questbtn/SubQuestBtn2");
				if (m_QuestBtn2 != null){
					m_QuestBtn2.GetComponent<IconQuestShow>().SetDelay(delayForAutoStart);
				}else{
					Debug.Log("Null 777777");
				}
				
				GameObject m_QuestBtn3 = GameObject.Find("top_UI Root (2D)/Camera/Anchor/Panel_Questbtn/SubQuestBtn3");
				if (m_QuestBtn3 != null){
					m_QuestBtn3.GetComponent<IconQuestShow>().SetDelay(delayForAutoStart);
				}else{
					Debug.Log("Null 888888");
				}
			}
			///// end auto tool button Delay test 2014.10.02
			/////////////////////////////////////////////////////////////////
			
						
			if (AutoFishingRestartTime + 3.0 < Time.time) // RESTART AFTER 3 SEC FROM POPUP CLOSED!!
			{
				/////////////////////////////////////////
				// POPUP CHECK
				if (SharedObject2.GetInstance().AutoPopupCount == 0) // if popup count is 0
				{
					// This step is reached only once three seconds have passed and no popup is
					// counted. While popups remain, `AutoFishingRestart` stays set and the check
					// repeats on each frame.
					Debug.Log("!!!!!!!!!!!!!! Ingame.AUTO BUTTON START !!!!!!!!!!!!!!!!");
					Debug.Log("!!! m_IsTutorial:"+SharedObject2.GetInstance().m_IsTutorial);
					Debug.Log("!!! g_CurTutorialIndex:"+SharedObject2.GetInstance().g_CurTutorialIndex);


					// A tutorial counts as running when `m_IsTutorial` is set or the tutorial
					// index is anything other than empty, a single space or "0". In that case
					// nothing is started, but the restart flag is still cleared below.
					if ((SharedObject2.GetInstance().m_IsTutorial == true) || (SharedObject2.GetInstance().g_CurTutorialIndex != string.Empty && SharedObject2.GetInstance().g_CurTutorialIndex != " " && SharedObject2.GetInstance().g_CurTutorialIndex != "0")) 
					{
						// if tutomode - 안함
					} else if (GetAutoBaitEquip() == false)
					{
						// Without auto bait, auto mode is turned off and the panel shows the on
						// button again. The casting button reappears unless a retry click is
						// pending.
						Debug.Log("BELLEMEX AUTO STOP - auto bait zero !!!");

						SharedObject2.GetInstance().currentAuto = false;
						GameObject goAutoBtn = GameObject.Find("Panel_Autofishing_Ingame");
						if (goAutoBtn != null)
						{
							goAutoBtn.transform.Find("Button_off").gameObject.SetActive(false);
							goAutoBtn.transform.Find("Button_on").gameObject.SetActive(true);

							goAutoBtn.transform.Find("Panel_TopText").gameObject.SetActive(false);
						}
						
						if (SharedObject2.GetInstance().g_RetryBtnClick == false)
						{
							GameObject.Find("Ingame").GetComponent<Ingame>().m_UIIngame.m_CastingBtn.SetActive(true);
						}	

					}
					else
					{
						GameObject goAutoBtn = GameObject.Find("Panel_Autofishing_Ingame");
						if (goAutoBtn != null) 
						{
							Debug.Log("case 1 - ingame, success, release");
							// Auto play resumes through `AutoOn.AutoStart` on "Button_on", or on
							// "Button_on_Release" if that child is missing. If the in-game panel
							// itself is missing, the "Panel_Autofishing" panel is used instead.
							GameObject goAutoOn = goAutoBtn.transform.Find("Button_on") != null ? goAutoBtn.transform.Find("Button_on").gameObject : null;
							if (goAutoOn != null)
							{
								goAutoOn.GetComponent<AutoOn>().AutoStart();
							}
							else
							{
								goAutoOn = goAutoBtn.transform.Find("Button_on_Release").gameObject;
								goAutoOn.GetComponent<AutoOn>().AutoStart();
							}
						}
						else
						{
							Debug.Log("case 2 - fail");
							goAutoBtn = GameObject.Find("Panel_Autofishing");
							goAutoBtn.transform.Find("Button_on").gameObject.GetComponent<AutoOn>().AutoStart();
						}
					}

					// This flag is cleared on all three branches, so each restart request is tried
					// only once after its popups have closed.
					AutoFishingRestart = false;
				}
				else
				{
					Debug.Log("Pop up Count not clear :"+SharedObject2.GetInstance().AutoPopupCount);
				}
			}
		}
		
		///////////////////////////////////////
		/// auto fising text display
		///
		if (SharedObject2.GetInstance().currentAuto == false)
		{
			if (cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Ready)
			{
				// In manual play at Ready, the casting button is shown once per `castingbarshow`
				// cycle. The flag is set even when a retry click stops the button from being
				// shown.
				if (castingbarshow == false && 
				    SharedObject2.GetInstance().AutoPopupCount == 0)
				{
					if (SharedObject2.GetInstance().g_RetryBtnClick == false)
					{
						GameObject.Find("Ingame").GetComponent<Ingame>().m_UIIngame.m_CastingBtn.SetActive(true);
					}
					castingbarshow = true;
				}

				if (GameObject.Find("UI Root (2D)/Camera_ui/Anchor/Panel_Autofishing_Ingame/Panel_TopText") != null)
				{
					GameObject.Find("UI Root (2D)/Camera_ui/Anchor/Panel_Autofishing_Ingame/Panel_TopText").SetActive(false);
				}
			}
		}
		else
		{
			if (SharedObject2.GetInstance().currentAuto && cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Ready)
			{
				// In auto play at Ready, the casting button is hidden on every frame so the player
				// cannot cast by hand.
				m_UIIngame.m_CastingBtn.SetActive(false);
			}
		}

		///////////////////////////////////////
		// show fish information help text display
		if (SharedObject2.GetInstance().ShowFishHelpTxt &&
		    SharedObject2.GetInstance().ShowFishHelpTime + 3.0f < Time.time)
		{
			
			// The fish-type help text is hidden three seconds after `ShowFishHelpTime`. The flag
			// is cleared even if the panel is not found, so this happens once.
			if (GameObject.Find("PanelEffect") != null &&
			    GameObject.Find("PanelEffect").transform.Find("Panel_Fish_Type_Text") != null)
			{
				GameObject.Find("PanelEffect").transform.Find("Panel_Fish_Type_Text").gameObject.SetActive(false);
			}
			
			SharedObject2.GetInstance().ShowFishHelpTxt = false;
		}




		
		///////////////////////////////////////
		/// OpeningAni (스캐너) 처리
		///
		if (OpeningAni && OpeningAniStartTime + OpeningAniTime < Time.time)
		{
			// The opening animation ends `OpeningAniTime` seconds after it starts, and clearing
			// the flag makes this run once.
			OpeningAni = false;
			
			// 튜토리얼이면 튜토리얼 팝업 보여줌
			if (SharedObject2.GetInstance().m_IsTutorial)
			{
				// In a tutorial, the quest buttons stay hidden. Only tutorial numbers "1" and "3"
				// go on to show a tip in the text box.
				GameObject.Find("top_UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_Questbtn").gameObject.SetActive(false);
				
				GameObject Tutorial_TextBox = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
				GameObject Tutorial_TextBoxLabel = Tutorial_TextBox.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject;
				GameObject TutorialTip = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("TutorialTip").gameObject;
				
				// 감지기 처리
				if (SharedObject2.GetInstance().g_TutorialNum == "1")
				{
					Tutorial_TextBox.SetActive(true);
					
					if (GameObject.Find("Ingame") != null)
					{
						// These four alarm popups are hidden so they do not cover the tutorial
						// tip.
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
					}
					
					GlobalFunc.ShowTutorial("3", Tutorial_TextBoxLabel);
				}
				// 캐스팅이면 게이지 하라고 (베이트가 없을때 안내처리)
				else if (SharedObject2.GetInstance().g_TutorialNum == "3")
				{
					Tutorial_TextBox.SetActive(true);
					
					if (GameObject.Find("Ingame") != null)
					{
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
					}
					GlobalFunc.ShowTutorial("39", Tutorial_TextBoxLabel);

					// Only this branch clears `m_StopIngame`. That re-enables the fight block
					// below, which requires it to be false.
					SharedObject2.GetInstance().m_StopIngame = false;
				}
			}
			else
			{
				if (GameObject.Find("top_UI Root (2D)") != null)
				{
					// Outside a tutorial, the quest buttons come back when the opening ends.
					GameObject.Find("top_UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_Questbtn").gameObject.SetActive(true);
				}
			}
		}

		///////////////////////////////////////
		///////////////////////////////////////
		/// start Fighting 처리
		///
		if (SharedObject2.GetInstance().bFight == true && SharedObject2.GetInstance ().m_StopIngame == false)
		{
			/// time limit 처리
			if ((limit_starttime + limit_time) < Time.time)
			{
				if (SharedObject2.GetInstance ().m_StopIngame == false)
				{
					// The time-limit reason is recorded before any fail is raised. For tutorial
					// indices "6" to "8" without the super raid guide flag, the fight goes on and
					// this branch fires again on every frame.
					SharedObject2.GetInstance().LandingFail = LANDINGFAIL.LANDINGFAIL_TIME_LIMITE;

					if (SharedObject2.GetInstance().g_CurTutorialIndex == "6" || 
					    SharedObject2.GetInstance().g_CurTutorialIndex == "7" ||
					    SharedObject2.GetInstance().g_CurTutorialIndex == "8")
					{
						if (SharedObject2.GetInstance().g_SuperRaidGuideFighting == true)
						{
							FightingFail();
						}
						else
						{
							Debug.Log("No Game Fail");
						}
					}
					else
					{
						FightingFail();
					}
				}
			}
			else
			{
				// The remaining time drives the bar as a fraction of `m_MaxLimitTime`. For
				// example, 15 s left of 60 gives 0.25, and the label reads "15.0". The warning
				// animation plays once, when less than 10 s remain.
				float fTimer = (limit_starttime + limit_time) - Time.time;
				float value = fTimer;
				
				if (fTimer < 10.0f && !limit_warning)
				{
					GameObject.Find("Panel_1").transform.Find("Panel_TimeLimit").gameObject.GetComponent<Animation>().Play("Time_limit_warning");
					limit_warning = true;
				}
				
				GameObject.Find("Panel_1").transform.Find("Panel_TimeLimit").transform.Find("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue = value / m_MaxLimitTime;
				GameObject.Find("Panel_1").transform.Find("Panel_TimeLimit").transform.Find("Fish_TimeLimit").gameObject.GetComponent<UILabel>().text = fTimer.ToString("f1");
			}
		}
		
		CheckSkillEffectTime();
		
		///////////////////////////////////////
		/// 321 처리
		///
		if (b321 && f321Time + 0.8f < Time.time)
		{				
			// The countdown moves on one step every 0.8 s. Starting from a count of 1, "_2" shows
			// at 0.8 s, "_1" at 1.6 s, and at 2.4 s the countdown ends as a missed bite.
			i321Count++;
			if (i321Count == 2)
			{
				_321.transform.Find("_3").gameObject.SetActive(false);
				_321.transform.Find("_2").gameObject.SetActive(true);
				f321Time = Time.time;
			}
			else if (i321Count == 3)
			{
				_321.transform.Find("_2").gameObject.SetActive(false);
				_321.transform.Find("_1").gameObject.SetActive(true);
				f321Time = Time.time;
			}
			else if (i321Count == 4)
			{
				_321.transform.Find("_2").gameObject.SetActive(false);
				_321.transform.Find("_1").gameObject.SetActive(false);
				
				//////////////////////////////////
				/// 입질실패 처리
				GameDataObject.GetInstance().m_MyCharacter.CreateFloatItem(0);
				
				// The fight fish id is stored before `CatchResult` so the result can read it.
				GameDataObject.GetInstance().m_iFightFish = Convert.ToInt32(SharedObject2.GetInstance().curFishID);
				
				Ingame zInce = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
				zInce.CatchResult (eCatchLevel.eCatchLevel_1);
				
				b321 = false;
				
			}
		}
		
		
		///////////////////////////////////////
		////// Landing 처리
		///
		if (m_bStartLanding &&
			SharedObject2.GetInstance().g_MainInfoIngameDone &&
			SharedObject2.GetInstance().g_LandingPacketDone) // g_LandingPacketDone 추가!!!
		{
			// The result screen opens `m_LandingTime` seconds after the landing starts, but only
			// once both server flags are done. A late packet therefore shows the result on the
			// first frame after it arrives.
			if (m_fStartLanding + m_LandingTime < Time.time)
			{
				m_bStartLanding = false;
				m_fStartLanding = 0;
				
				ResultUI.SetActive(true);
				ResultUI.GetComponent<IngameResult>().SetLandingInfo();
			}
		}
		else if (m_bStartLanding &&
				 SharedObject2.GetInstance().g_MainInfoIngameDone &&
				 SharedObject2.GetInstance().g_SuperRaidClickOrCasting)
		{ 
			// This is the alternative path where the super raid click or cast flag stands in for
			// the landing packet flag. That flag is cleared here so it serves one landing only.
			if (m_fStartLanding + m_LandingTime < Time.time)
			{
				m_bStartLanding = false;
				m_fStartLanding = 0;
				
				ResultUI.SetActive(true);
				ResultUI.GetComponent<IngameResult>().SetLandingInfo();
				
				SharedObject2.GetInstance().g_SuperRaidClickOrCasting = false;
			}
		}
		
		///////////////////////////////////////
		////// 캐스팅 시 파티클 처리
		///
		if (m_bStartCasting == true && m_fStartCasting + 1.0f < Time.time)
		{
			// The casting particles are switched off one second after the cast starts.
			m_bStartCasting = false;
			GameObject.Find("Effect").GetComponent<Effect>().effect_normalcasting1.SetActive(false);
			GameObject.Find("Effect").GetComponent<Effect>().effect_normalcasting2.SetActive(false);
		}
		
		///////////////////////////////////////
		////// 캐치 실패 시 물결 처리
		///
		if (SharedObject2.GetInstance().bCatchfailWait && 
			!SharedObject2.GetInstance().currentAuto &&
			SharedObject2.GetInstance().fCatchFailTime + 3.0f < Time.time)
		{
			// After a missed catch in manual play, the wave effect is removed after three seconds
			// and the character goes back to animation 0.
			GameObject.Find("Effect").GetComponent<Effect>().waterwave.SetActive(false);
			
			//////////////////////////////////////////
			//// 낚시 가만히 하고 있는건 없어지게 처리 
			GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(0);
			SharedObject2.GetInstance().bCatchfailWait = false;
		}
		
		///////////////////////////////////////
		////// 파이팅 실패 처리
		if (bFightingFail && fStartFightingFailTime + fFightingFailTimeLength - 2.0f <= Time.time)
		{
			// The fail screen opens two seconds before `fFightingFailTimeLength` runs out. With a
			// length of 5 s, it opens 3 s after the fail. Scraps and bags use the trash landing
			// view, and every other category uses the fish view.
			bFightingFail = false;
			
			if (GameObject.Find ("Ingame"))
			{
				cFishInfo finfo = XmlDatabase.GetInstance().GetFishInfo(Convert.ToInt32(SharedObject2.GetInstance().curFishID));
				LandingX ingame;
				
				if (finfo.m_eCategoty == eFishCategory.eFishCategory_Scraps || finfo.m_eCategoty == eFishCategory.eFishCategory_Bag)
				{                    
					m_TrashLandingX.SetActive(true);
					m_FishLandingX.SetActive(false);
					ingame = m_TrashLandingX.GetComponent<LandingX>();
				}
				else
				{
					m_TrashLandingX.SetActive(false);
					m_FishLandingX.SetActive(true);
					ingame = m_FishLandingX.GetComponent<LandingX>();
				}

				// `SetLandingXFish` is called on whichever view was just enabled, before the
				// parent LandingX object is activated.
				ingame.SetLandingXFish();

				GameObject.Find("Ingame").transform.FindChild("LandingX").gameObject.SetActive(true);
				GameObject.Find("Ingame/LandingX").transform.FindChild("UI Root (2D)/Camera/Anchor/Panel/Panel").gameObject.SetActive(true);
				
				// 퀘스트 대상 시간 지우는 거 test
				m_TimeLimitObj.SetActive(false);
				m_TimeLimitObj.transform.FindChild ("Fish_TimeLimit").gameObject.GetComponent<AnimatedColor>().color = new Color(255,255,255);
				
				
				m_MainCamera.transform.FindChild("effect_white").gameObject.SetActive(false);
				
				SceneManager.GetInstance().PlayEffectSound(40);
			}
		}
		
		///////////////////////////////////////
		////// 캐스팅 처리
		///
		if (SharedObject2.GetInstance().bCasting)
		{
			
			if (SharedObject2.GetInstance().fWaitCameraTime + 0.4f < Time.time &&
				SharedObject2.GetInstance().bCastingSound)
			{
				// All timing is measured from `fWaitCameraTime`. The sound plays at 0.4 s, the
				// nice casting panel hides at 1.0 s, and the catch camera plays at 2.0 s, which
				// ends casting. The first two steps have their own flags, so each runs only once.
				SceneManager.GetInstance().PlayEffectSound(20);
				
				SharedObject2.GetInstance().bCastingSound = false;
			}
			
			// 나이스 캐스팅 메세지
			if (SharedObject2.GetInstance().fWaitCameraTime + 1.0f < Time.time &&
				SharedObject2.GetInstance().bNiceCastingWait)
			{
				GameObject.Find ("PanelEffect").transform.Find("PanelCastign").gameObject.SetActive(false);
				SharedObject2.GetInstance().bNiceCastingWait = false;
			}
			
			// 캐스팅 카메라 처리
			if (SharedObject2.GetInstance().fWaitCameraTime + 2.0f < Time.time)
			{
				if (GameObject.Find ("Main Camera"))
				{
					GameObject.Find ("Main Camera").GetComponent<Animation>().Play("camera_Catch");
				}
				
				SharedObject2.GetInstance().bCasting = false;
			}
		}
		
		
		///////////////////////////////////////
		////// 캐치 처리
		///
		if (SharedObject2.GetInstance().bCatch && SharedObject2.GetInstance().fWaitCameraTime + m_WaitTime < Time.time)
		{
			
			// The catch step runs once, `m_WaitTime` seconds after `fWaitCameraTime`. It hides
			// every catch grade panel before deciding whether to fight.
			SharedObject2.GetInstance().bCatch = false;
			
			
			if (SharedObject2.GetInstance().m_IsAssetBundle)
			{
				GameDataObject.GetInstance().m_MyCharacter.m_CharacterItem.m_Float.SetFloatObject(SharedObject2.GetInstance().g_FloatObject);
			}
			
			if (GameObject.Find("PanelEffect") != null) {
				GameObject.Find("PanelEffect").transform.Find("PanelCatch").transform.Find("perfectcatch").gameObject.SetActive(false);
				GameObject.Find("PanelEffect").transform.Find("PanelCatch").transform.Find("health15").gameObject.SetActive(false);
				GameObject.Find("PanelEffect").transform.Find("PanelCatch").transform.Find("greatcatch").gameObject.SetActive(false);
				GameObject.Find("PanelEffect").transform.Find("PanelCatch").transform.Find("health10").gameObject.SetActive(false);
				GameObject.Find("PanelEffect").transform.Find("PanelCatch").transform.Find("nicecatch").gameObject.SetActive(false);
				GameObject.Find("PanelEffect").transform.Find("PanelCatch").transform.Find("health5").gameObject.SetActive(false);
				GameObject.Find("PanelEffect").transform.Find("PanelCatch").transform.Find("normalcatch").gameObject.SetActive(false);
			
				GameObject.Find("PanelEffect").transform.Find("PanelCatch").transform.Find("Fish_Warning_Panel").gameObject.SetActive(false);
			
				GameObject.Find("PanelEffect").transform.Find("PanelCatch").gameObject.SetActive(false);
			}
			// A `Per` of -1 skips `StartFighting`. Any other value is passed to it as is.
			if (Per != -1)
			{
				StartFighting(Per);
				
				if (SharedObject2.GetInstance().bAutoRetry) {
					GameObject goAutoBtn = GameObject.Find("Panel_Autofishing_Ingame");
					if (goAutoBtn != null)
					{
						// During an auto retry, the saved bait count is shown again, unless the
						// stage is already in one of the three landing states.
						if (cStage.GetInstance().m_eGameState != eIngameState.eIngameState_Landing &&
							cStage.GetInstance().m_eGameState != eIngameState.eIngameState_LandingX &&
							cStage.GetInstance().m_eGameState != eIngameState.eIngameState_LandingR)
						{
							goAutoBtn.transform.Find("Panel_TopText").transform.Find("QTY").GetComponent<UILabel>().text = SharedObject2.GetInstance().SavedBaitQty;
							goAutoBtn.transform.Find("Panel_TopText").gameObject.SetActive(true);
						}
					}
				}
			}
		}
	}
}
