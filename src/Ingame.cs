/*
 * Runs the fishing scene. When the scene loads, it initializes the stage and character singletons
 * and marks the load as done. FishingReady resets cameras, UI and the SharedObject2 flags for a
 * new cast. It then either starts a 3-2-1 retry countdown or plays the idle animation, and in both
 * cases it sends server requests through PacketSender. Three skill-effect timers are armed by
 * their setters and cleared by CheckSkillEffectTime. CheckNextQuest counts frame time up to 0.7 s
 * and then hands off either to the tutorial request in SetMyRoomTutorial or to the next-quest
 * popup. Most of the state it reads and writes lives in the SharedObject2 singleton rather than in
 * this component.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class Ingame : MonoBehaviour
{
	// Scene objects, set in the scene.
	public GameObject UIRoot;
	public GameObject TopUI;
	public GameObject ResultUI;
	public GameObject fishtabbox;
	public GameObject waterObj;
	public GameObject _321;
	public GameObject CatchBtn;
	public GameObject RepairPopup;
	public GameObject eventBtn;
	public GameObject SkillTouchUI;
	public GameObject SkillEffectUp;
	public GameObject SkillEffectUpTxt;
	public GameObject SkillEffectSide;
	public GameObject SkillEffectSideTxt;
	public GameObject SkillEffectDown;
	public GameObject SkillEffectDownTxt;
	public GameObject FishFeel_angry;
	public GameObject FishFeel_dead;
	public GameObject FishFeel_heal;
	public GameObject FishFeel_nomal;
	public GameObject FishFeel_rage;
	public GameObject gbait_effect;
	public GameObject m_A2020_3_Gbait_1;
	public GameObject m_A2030_3_Gbait_2;
	public GameObject m_A2040_3_Gbait_3;
	public GameObject m_A2050_3_Gbait_4;
	public GameObject m_A2060_3_Gbait_5;
	public GameObject man_paddle;
	public GameObject woman_paddle;
	public GameObject m_DamageEffectParent;
	public GameObject m_DamageEffectParent_Perfect;
	public GameObject m_FishLandingX;
	public GameObject m_TrashLandingX;
	public GameObject m_LandingCamera;
	public GameObject m_LandingFishDummy;
	public GameObject m_MainCamera;
	public GameObject m_MyChar;
	public GameObject m_PanelCatch;
	public GameObject m_RaidAlarmObj;
	public GameObject m_Reel_BG;
	public GameObject m_TimeLimitObj;
	public stCatchUI m_UICatch;
	public stSkillUI m_UISkill;
	public stCastingObject m_CastingObject;
	GameObject Camera_TutorialTextBox;

	List<DamageEffect> m_DamageEffectList = new List<DamageEffect>();
	List<DamageEffect_Perfect> m_DamageEffectList_Perfect = new List<DamageEffect_Perfect>();

	const float AUTOBUTTON_CHECK_TIME = 1.0f;
	const float DELAY_WATER_ACTIVATE = 1.0f;

	public bool AutoFishingRestart;
	public float AutoFishingRestartTime;
	public bool IsCharacterIdleTouch;
	public bool OpeningAni;
	/// <summary>
	/// FishingReady(true) sets these two together: the Time.time when camera_opening started, and
	/// that clip's length in seconds. Their sum is the moment the clip finishes.
	/// </summary>
	float OpeningAniStartTime;
	float OpeningAniTime;
	public bool m_CastingWaitTimeFlage;
	float m_CastingWaitTime;
	public bool m_bStartLanding;
	float m_fStartLanding;
	float m_LandingTime;
	bool m_bStartCasting;
	float m_fStartCasting;
	bool m_SceneLoadDone;
	float m_LoadingTime;
	float m_LoadingStaticTime;
	float m_WaitTime;
	/// <summary>
	/// Accumulates Time.deltaTime in CheckNextQuest and goes back to 0 only after it reaches 0.7 s,
	/// so its early-return paths leave any partial count in place.
	/// </summary>
	float m_NextQuestShowTime;
	bool m_IngameUIResetFlage;
	bool m_FishTypeTutorialFlage;
	bool m_bDir;
	bool castingbarshow;
	bool waitresetcharpos;
	float waterActvateCnt;
	float autoBtnCheckCnt;

	// 3-2-1 countdown of a retry.
	bool b321;
	/// <summary>
	/// FishingReady's retry branch sets both times to the same Time.time and sets the count to 1
	/// while the _3 digit is shown.
	/// </summary>
	float f321Time;
	float f321Time2;
	int i321Count;

	// Catch grade: -1 is a failed catch.
	int Per = -1;

	/// <summary>
	/// Each of the up, side and down effects has a flag, a duration and a start time. Its Set
	/// method arms all three, and CheckSkillEffectTime clears the flag once the duration has run
	/// out.
	/// </summary>
	bool bUpSkillEffect;
	bool bSideSkillEffect;
	bool bDownSkillEffect;
	float fUpSkillEffectTime;
	float fSideSkillEffectTime;
	float fDownSkillEffectTime;
	float fStartUpSkillEffectTime;
	float fStartSideSkillEffectTime;
	float fStartDownSkillEffectTime;

	bool bFightingFail;
	float fStartFightingFailTime;
	float fFightingFailTimeLength;
	bool bTensionWarning;
	bool m_TensionHigh;
	bool m_TensionLow;
	bool m_Tension0_40;
	bool m_Tension41_70;
	bool m_Tension71_85;
	bool m_Tension86_100;
	int m_iTensionAniDir;
	bool m_FishStateHide;
	bool m_FishStateRage;

	// Fight time limit.
	bool limit_warning;
	float limit_starttime;
	float limit_time;
	float m_MaxLimitTime;

	/// <summary>
	/// The game scene's start: the stage and the character are set up (cStage and cCharacter
	/// Initialize), a sale here goes on with fishing, the first supply reply saves the bait, and
	/// Update waits out the loading screen, as the other scenes do, before fishing is readied or a
	/// raid, nibble or friend's fish resumes.
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		cStage.GetInstance().Initialize();
		cCharacter.GetInstance().Initialize();
		SharedObject2.GetInstance().status_SellFish = eSellFish.Ingame;
		SharedObject2.GetInstance().FirstEnterIngame = true;
		m_SceneLoadDone = true;
		// The loading duration is read from the SettingTable on the SceneManager object through
		// GetCameraSpeed with the key Loading_Time. GameObject.Find returns null when no active
		// SceneManager exists, and the chained call would then throw.
		m_LoadingStaticTime = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetCameraSpeed("Loading_Time");
	}

	public void FishingReady(bool startFlage)
	{
		// The count panel is looked up by its full path. Find returns null for a missing or
		// inactive object, so the panel is hidden only when it exists and is showing.
		if( GameObject.Find("UI Root (2D)/Camera_ui/Anchor/Panel_Autofishing_Ingame/Panel_Count") != null &&  
		   GameObject.Find("UI Root (2D)/Camera_ui/Anchor/Panel_Autofishing_Ingame/Panel_Count").activeInHierarchy){
			GameObject.Find("UI Root (2D)/Camera_ui/Anchor/Panel_Autofishing_Ingame/Panel_Count").SetActive(false);
		}

		GameObject.Find("Ingame").GetComponent<Ingame>().UIRoot.SetActive(true);
		HideIngamePopup();
		SharedObject2.GetInstance().FloatSink = false;
		SharedObject2.GetInstance().ClickCatch = false;
		SharedObject2.GetInstance().ShowFishHelpTxt = false;
		SharedObject2.GetInstance().ShowHelpOnce = false;
		limit_warning = false;

		Ingame ingame = ((Ingame)GameObject.Find("Ingame").GetComponent("Ingame"));
		ingame.IsCharacterIdleTouch = true;
		SharedObject2.GetInstance().InGameScreen = true;	
		SharedObject2.GetInstance().m_FishgSuccess = false;
		// Both landing flags are cleared here, so a landing from the previous cast cannot carry
		// into this one.
		m_bStartLanding = false;
		// Nor the super raid deal's landing (its reply sets it after a lost raid fish too, when no landing waits).
		SharedObject2.GetInstance().g_SuperRaidClickOrCasting = false;
		SharedObject2.GetInstance().bWaitFightFail = false;
		
		// Empties the queue of completed quests for the new cast.
		SharedObject2.GetInstance().compQuestQue.Clear();
		
		// LandingFishRotate is disabled before the fish box is deactivated.
		fishtabbox.GetComponent<LandingFishRotate>().bEnable = false;
		fishtabbox.SetActive(false);
		
		// 랜딩 물고기 지워라!
		if (GameObject.Find("Ingame").GetComponent<Ingame>().m_LandingFishDummy != null)
		{
			// Destroy takes effect at the end of the frame. After that, Unity's overloaded ==
			// makes the field compare equal to null, so the test above skips it on later calls.
			Destroy(GameObject.Find("Ingame").GetComponent<Ingame>().m_LandingFishDummy);
		}
		GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().DeleteLandingFish();
		GameObject.Find("Ingame").GetComponent<Ingame>().ResultUI.SetActive(false);
		ResultUI.GetComponent<IngameResult>().StempInit();
		
		// Only the main camera is left active. The retry branch below swaps it back to the
		// fighting camera.
		m_FightingCamera.SetActive(false);
		m_LandingCamera.SetActive(false);
		m_MainCamera.SetActive(true);
		
		// 자동 낚시 끄는거..
		GameObject.Find("AutoChecker").GetComponent<AutoChecker>().HideLandingAutoBtn();
		
		// LoopSoundManager 있는 사운드 끄기
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().Mute(0,true);
		
		ResetIngame();
		
		//리스트 아이템 추가 돼있으면 추가되는 표시 해주기
		if( SharedObject2.GetInstance().g_AddAqua )
		{
			// The add-aquarium marker is shown once per g_AddAqua set, because the flag is cleared
			// right after.
			GameObject AddAqua = GameObject.Find("top_UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_userdata").FindChild("Aqua_Default_Btn").gameObject;
			AddAqua.SetActive(true);
			SharedObject2.GetInstance().g_AddAqua = false;
		}
		if( SharedObject2.GetInstance().g_AddEventAqua )
		{
			GameObject AddEventAqua = GameObject.Find("top_UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_userdata").FindChild("Aqua_Event_Btn").gameObject;
			AddEventAqua.SetActive(true);
			GameObject AddEventAquaPoint = GameObject.Find("top_UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_userdata").FindChild("Aqua_Event_Btn").FindChild("Label_PointNum").gameObject;
			GameObject AddEventAquaRank = GameObject.Find("top_UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_userdata").FindChild("Aqua_Event_Btn").FindChild("Label_RankNum").gameObject;
			// Both labels take their strings straight from SharedObject2, with no formatting.
			AddEventAquaPoint.GetComponent<UILabel>().text = SharedObject2.GetInstance().g_SumSellCost;
			AddEventAquaRank.GetComponent<UILabel>().text = SharedObject2.GetInstance().g_EventAquaRank;

			SharedObject2.GetInstance().g_AddEventAqua = false;
		}
		// While nibble fishing is on, FirstStageShowPopup stays true. The next FishingReady call
		// without nibble fishing then shows the main quest for the selected map and stage with
		// "1".
		if( SharedObject2.GetInstance().FirstStageShowPopup )
		{
			if( !SharedObject2.GetInstance().g_IsNibbleFising )
			{
				Debug.Log("first stage popup");
				int tempStage = GameDataObject.GetInstance().m_iSelectedStage;
				IconQuestShow.ShowMainQuest(GameDataObject.GetInstance().m_iMapID.ToString(), tempStage.ToString(), "1");
				SharedObject2.GetInstance().FirstStageShowPopup = false;
			}
		}

		// waitresetcharpos is raised only when an active object named Main Camera can be found.
		if( GameObject.Find("Main Camera") != null ){
			waitresetcharpos = true;
		}
		if(startFlage){
			m_MainCamera.GetComponent<Animation>().Play("camera_opening");
			OpeningAniTime = m_MainCamera.GetComponent<Animation>().GetClip("camera_opening").length;
			OpeningAniStartTime = Time.time;
			OpeningAni = true;
		}else{
			OpeningAni = false;
		}


		PacketSender packet = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// Retry path: switches to the fighting camera, hides the top UI, inventory, cast button
		// and target, shows _3 and arms the countdown. It clears bRetry so the next call takes the
		// normal path.
		if(SharedObject2.GetInstance().bRetry){
			m_MainCamera.SetActive(false);
			m_FightingCamera.SetActive(true);
			packet.SendMainInfo(eScene.SCENE_IN_GAME);
			packet.SendMyEquipInfo(eScene.SCENE_DEFAULT);
			m_UIIngame.m_TopUI.SetActive(false);
			m_UIIngame.m_Inventory.SetActive(false);
			m_UIIngame.m_CastingBtn.SetActive(false);
			m_CastingObject.m_CastingTarget.SetActive(false);
			UIRoot.SetActive(true);
			_321.SetActive(true);
			_321.transform.Find("_3").gameObject.SetActive(true);
			b321 = true;
			f321Time = Time.time;
			f321Time2 = Time.time;
			i321Count = 1;
			m_UICatch.m_MainCatchUI.SetActive(false);
			SharedObject2.GetInstance().bRetry = false;
		}else{
			// Normal path: idle animation 0. In auto fishing it sends four separate requests;
			// otherwise it sends one combined in-game request.
			GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(0);
			if(SharedObject2.GetInstance().currentAuto){
				packet.SendMainInfo(eScene.SCENE_IN_GAME);
				packet.SendMyEquipInfo(eScene.SCENE_DEFAULT);
				packet.SendMyEquipSupplyInfo(eScene.SCENE_DEFAULT);
				packet.SendStatInfo();				 
			}else
			{
				packet.SendIngameCombined();	
			}	
		}
		// Both paths then ask for quest info and main scene info.
		packet.SendQuestInfo();
		packet.SendMainSceneInfo(eScene.SCENE_IN_GAME);
		// A raid alarm, unless the retry button was clicked, turns auto fishing off and flips the
		// auto panel to show Button_on. The alarm object itself appears only when g_RaidGoBtn is
		// false.
		if(SharedObject2.GetInstance().g_RaidAlarmFlage && !SharedObject2.GetInstance().g_RetryBtnClick)
		{
			if(!SharedObject2.GetInstance().g_RaidGoBtn){
				m_RaidAlarmObj.SetActive(true);
			}
			SharedObject2.GetInstance().currentAuto = false;
			AutoFishingRestart = false;
			GameObject goAuto = GameObject.Find("Panel_Autofishing_Ingame");
			if(goAuto != null)
			{
				goAuto.transform.Find("Panel_TopText").gameObject.SetActive(false);
				goAuto.transform.Find("Button_off").gameObject.SetActive(false);
				goAuto.transform.Find("Button_on").gameObject.SetActive(true);
				
			}
			SharedObject2.GetInstance().superraidautocancel = false;
		}
	}
	
	// 스킬이펙트 테스트시 쓰임
	public void SetUpSkillEffectTime(float v)
	{
		// v is a duration in seconds from now. For example, with v = 2 set at Time.time 10,
		// CheckSkillEffectTime hides the up effect on its first check after 12.
		bUpSkillEffect=true;
		fUpSkillEffectTime=v;
		fStartUpSkillEffectTime=Time.time;
	}
	public void SetSideSkillEffectTime(float v)
	{
		bSideSkillEffect=true;
		fSideSkillEffectTime=v;
		fStartSideSkillEffectTime=Time.time;
	}
	public void SetDownSkillEffectTime(float v)
	{
		bDownSkillEffect=true;
		fDownSkillEffectTime=v;
		fStartDownSkillEffectTime=Time.time;
	}
	/// <summary>
	/// Each getter reports whether that effect's timer is still armed, not whether its object is
	/// active.
	/// </summary>
	public bool GetUpSkillEffect ()
	{
		return bUpSkillEffect;
	}
	public bool GetSideSkillEffect ()
	{
		return bSideSkillEffect;
	}
	public bool GetDownSkillEffect ()
	{
		return bDownSkillEffect;
	}
	/// <summary>
	/// The setters only arm the timers and do not activate the effect objects that this method
	/// deactivates. The strict &lt; means an effect stays until time passes start + duration, and
	/// each of the three is checked on its own.
	/// </summary>
	void CheckSkillEffectTime()
	{
		if(bUpSkillEffect && fStartUpSkillEffectTime + fUpSkillEffectTime < Time.time )
		{
			SkillEffectUp.SetActive(false);
			SkillEffectUpTxt.SetActive(false);
			bUpSkillEffect=false;
		}
		if(bSideSkillEffect && fStartSideSkillEffectTime + fSideSkillEffectTime < Time.time )
		{
			SkillEffectSide.SetActive(false);
			SkillEffectSideTxt.SetActive(false);
			bSideSkillEffect=false;
		}
		if(bDownSkillEffect && fStartDownSkillEffectTime + fDownSkillEffectTime < Time.time )
		{
			SkillEffectDown.SetActive(false);
			SkillEffectDownTxt.SetActive(false);
			bDownSkillEffect=false;
		}
	}
	
	/// <summary>
	/// Because it adds Time.deltaTime, the 0.7 s delay counts real time only when this is called
	/// every frame.
	/// </summary>
	public void CheckNextQuest()
	{
		if(SharedObject2.GetInstance().g_NextQuestShowFlage == true)
		{
			// Same quest as the one already shown. For tutorial 6 or 7 with g_NewQuestPopUp, a set
			// g_Tutorial67 is consumed and the call returns. Otherwise the flag is cleared but
			// this call still runs the timer, and because the next call stops at the flag test,
			// the popup shows only if this call reaches 0.7 s. Without g_NewQuestPopUp the flag
			// stays set and the call waits; any other tutorial drops the repeat.
			if(SharedObject2.GetInstance().g_BeforQuestRegionID == SharedObject2.GetInstance().g_CompQuestRegionID &&
			   SharedObject2.GetInstance().g_BeforQuestStageID == SharedObject2.GetInstance().g_CompQuestStageID &&
			   SharedObject2.GetInstance().g_BeforQuestNum == SharedObject2.GetInstance().g_CompQuestNum)
			{
				// 자동낚시를 끊고 튜토리얼이 두번뜨는 현상 해결v 
				if(SharedObject2.GetInstance().g_TutorialNum == "6" ||
				   SharedObject2.GetInstance().g_TutorialNum == "7")
				{
					if(SharedObject2.GetInstance().g_NewQuestPopUp){
						if(SharedObject2.GetInstance().g_Tutorial67)
						{
							SharedObject2.GetInstance().g_Tutorial67 = false;
							SharedObject2.GetInstance().g_NextQuestShowFlage = false;
							return;
						}
						else
						{
							SharedObject2.GetInstance().g_NextQuestShowFlage = false;
						}
					}else{
						return;
					}
				}
				else
				{
					SharedObject2.GetInstance().g_NextQuestShowFlage = false;
					return;
				}
			}
			
			m_NextQuestShowTime += Time.deltaTime;
			
			if(m_NextQuestShowTime >= 0.7f)
			{
				// The completed quest is recorded as the one shown, so it matches the test above
				// next time and is not offered twice.
				SharedObject2.GetInstance().g_BeforQuestRegionID = SharedObject2.GetInstance().g_CompQuestRegionID;
				SharedObject2.GetInstance().g_BeforQuestStageID = SharedObject2.GetInstance().g_CompQuestStageID;
				SharedObject2.GetInstance().g_BeforQuestNum = SharedObject2.GetInstance().g_CompQuestNum;
				
				Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				// 내방 이동관련 튜토리얼 체크
				if(!SetMyRoomTutorial()) 
				{// 튜토리얼이 아니면 퀘스트 팝업을 띄운다.
					if(!SharedObject2.GetInstance().g_ClickAutoNibble)
					{
						GlobalFunc.ShowNextQuestPopUp(SharedObject2.GetInstance().g_CompQuestRegionID.ToString(),
						              SharedObject2.GetInstance().g_CompQuestStageID.ToString(),
						              SharedObject2.GetInstance().g_CompQuestNum.ToString());
					}
					else
					{
						// A set g_ClickAutoNibble suppresses exactly one popup and is consumed.
						SharedObject2.GetInstance().g_ClickAutoNibble = false;
					}
						
				}
				
				m_NextQuestShowTime = 0.0f;
				SharedObject2.GetInstance().g_NextQuestShowFlage = false;
			}
		}
	}

	/// <summary>
	/// 내방 이동관련 튜토리얼 체크: for tutorial steps 4 to 7 the tutorial item is asked for, and
	/// its reply starts the tutorial in place of the next quest popup (true).
	/// </summary>
	bool SetMyRoomTutorial()
	{
		// Only the strings "4" through "7" qualify; any other value, including "0", returns false.
		string index = SharedObject2.GetInstance().g_CurTutorialIndex;
		if(index != "4" && index != "5" && index != "6" && index != "7")
			return false;

		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// Returning true tells CheckNextQuest to skip the quest popup for this completion.
		packetSender.SendTutorialItemCreate(index);
		return true;
	}

	/// <summary>
	/// The tutorial item is there: its rules apply and the tutorial popup is offered; its
	/// ClickTutorialRe buttons start step index or skip it.
	/// </summary>
	public void StartTutorial(string index)
	{
		SharedObject2.GetInstance().g_ItemTutorial = true;
		GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/Panel_TutorialYN").gameObject.SetActive(true);
	}

	/// <summary>
	/// Step index is done: the tutorial item rules end and the guides are hidden.
	/// </summary>
	public void StopTutorial(string index)
	{
		SharedObject2.GetInstance().g_ItemTutorial = false;
		// The index is reset to "0" only when it matches the step being stopped. "0" is outside 4
		// to 7, so SetMyRoomTutorial returns false afterwards.
		if(SharedObject2.GetInstance().g_CurTutorialIndex == index)
			SharedObject2.GetInstance().g_CurTutorialIndex = "0";
		GameObject.Find("Tutorial").transform.FindChild("Camera").gameObject.SetActive(false);
	}

	/// <summary>
	/// After a failed landing fishing starts again in place, as after a release.
	/// </summary>
	public void ReTryFising()
	{
		// Passes false so the camera opening is not replayed. It then hides LandingX and sets the
		// state to FISHING_READY through the CheckFishingState cached in SharedObject2.
		FishingReady(false);
		transform.FindChild("LandingX").gameObject.SetActive(false);

		SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
		SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_READY);
	}

	/// <summary>
	/// Puts the auto-fishing panel in its "on" state with the saved bait count; skipped when the
	/// panel is not in the scene.
	/// </summary>
	public void ResetAutoFishingUI()
	{
		// Shows Button_off and hides Button_on, the reverse of the raid-alarm branch in
		// FishingReady that switches auto fishing off.
		GameObject goAutoBtn = GameObject.Find("Panel_Autofishing_Ingame");
		goAutoBtn.transform.Find("Button_off").gameObject.SetActive(true);
		goAutoBtn.transform.Find("Button_on").gameObject.SetActive(false);
		goAutoBtn.transform.Find("Panel_TopText").gameObject.SetActive(true);
		goAutoBtn.transform.Find("Panel_TopText/QTY").GetComponent<UILabel>().text = SharedObject2.GetInstance().SavedBaitQty;
	}
}
