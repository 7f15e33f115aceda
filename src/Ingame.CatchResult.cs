/*
 * Drives one fishing round for the Ingame scene: the casting bar, hooking the float, scoring the
 * catch, then either failure or landing. ResetCastingUI shows and starts the normal or lucky
 * casting bar, and CheckCastingArea stops it, reads its success and switches to the Waiting state
 * with a float created. CatchResult turns a catch level into Per, an effect and a camera wait
 * time, and sends the fifth level to CatchFail unless the super raid guide flag is set.
 * ResetFightingUI prepares the fight display, and FightingSuccess tears the fight down, moves to
 * the landing camera and sends the landing and raid packets. All of these share state through the
 * SharedObject2 and GameDataObject singletons and through scene objects looked up by name.
 */
using System;
using UnityEngine;
using System.Collections;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class Ingame : MonoBehaviour {

	/// <summary>
	/// iCastingArea is a 1-based slot in the two six-element area arrays, so only 1 to 6 are valid;
	/// 0 or 7 would index outside the arrays and throw. The top UI and inventory are hidden while
	/// the catch UI is shown.
	/// </summary>
	public void ResetCastingUI(int iCastingArea) {
		m_UIIngame.m_TopUI.SetActive(false);
		m_UIIngame.m_Inventory.SetActive(false);
		m_UICatch.m_MainCatchUI.SetActive(true);

		// Every normal and lucky area is hidden first, so that after this loop only the slot
		// picked below is visible.
		for(int i = 0; i < 6; i++) {
			m_UICatch.m_CatchPointArea[i].SetActive(false);
			m_UICatch.m_LuckyCatchPointArea[i].SetActive(false);
		}
		// The two branches are the same except for which bar, area array and CatchPoint object
		// they use: the lucky set when m_IsLuckyCasting is set, the normal set otherwise.
		if (SharedObject2.GetInstance ().m_IsLuckyCasting) 
		{
			m_Catch_Bar.SetActive(false);
			m_LuckCatch_Bar.SetActive(true);		// 캐스팅바 대문짝만하게 띄움

			// Only the Y of the bar's local position changes, to 500.4 in auto mode or 91.4
			// otherwise, while X and Z are kept. Vector3 is a struct, so it is copied, edited and
			// assigned back.
			if (SharedObject2.GetInstance().currentAuto) {
				Vector3 _LeftCatch1 = m_LuckCatch_Bar.transform.localPosition;
				_LeftCatch1.y = 500.4f;
				m_LuckCatch_Bar.transform.localPosition = _LeftCatch1;
			}else if (!SharedObject2.GetInstance().currentAuto) {
				Vector3 _LeftCatch2 = m_LuckCatch_Bar.transform.localPosition;
				_LeftCatch2.y = 91.4f;
				m_LuckCatch_Bar.transform.localPosition = _LeftCatch2;
			}
			
			// The 1-based area becomes an array index here; area 3 turns on element 2.
			m_UICatch.m_LuckyCatchPointArea[iCastingArea-1].SetActive(true);
			// GameObject.Find returns only active objects, so CatchPoint_Lucky must be active by
			// this point or GetComponent is called on null.
			CastingPoint _CastingPoint = (CastingPoint)GameObject.Find("CatchPoint_Lucky").GetComponent("CastingPoint");
			// The area is set before the bar is started. CheckCastingArea later stops the same
			// CastingPoint with SetStartCastingBar(false).
			_CastingPoint.SetCastingArea(iCastingArea);
			_CastingPoint.SetStartCastingBar(true);
		} else {
			m_LuckCatch_Bar.SetActive(false);
			m_Catch_Bar.SetActive(true);			// 캐스팅바 대문짝만하게 띄움
			
			if (SharedObject2.GetInstance().currentAuto) {
				Vector3 _LeftCatch1 = m_Catch_Bar.transform.localPosition;
				_LeftCatch1.y = 500.4f;
				m_Catch_Bar.transform.localPosition = _LeftCatch1;
			}else if (!SharedObject2.GetInstance().currentAuto) {
				Vector3 _LeftCatch2 = m_Catch_Bar.transform.localPosition;
				_LeftCatch2.y = 91.4f;
				m_Catch_Bar.transform.localPosition = _LeftCatch2;
			}
			
			m_UICatch.m_CatchPointArea[iCastingArea-1].SetActive(true);
			CastingPoint _CastingPoint = (CastingPoint)GameObject.Find("CatchPoint").GetComponent("CastingPoint");
			_CastingPoint.SetCastingArea(iCastingArea);
			_CastingPoint.SetStartCastingBar(true);
		}
	}

	/// <summary>
	/// Hides the catch button and float view, then shows the reels, gauges, the three SkillObj
	/// direction objects, and the skill and fish info panels.
	/// </summary>
	public void ResetFightingUI() {
		m_UIIngame.m_CatchBtn.SetActive(false);
		m_CastingObject.m_FloatRenderTarget.SetActive(false);
		m_UIIngame.m_OutReelUI.SetActive(true);
		m_UIIngame.m_InReelUI.SetActive(true);
		m_UIIngame.m_FishHealthGauge.SetActive(true);
		m_UIIngame.m_RodGauge.SetActive(true);
		GameObject.Find("SkillObj").GetComponent<SkillObj>().up.SetActive(true);
		GameObject.Find("SkillObj").GetComponent<SkillObj>().side.SetActive(true);
		GameObject.Find("SkillObj").GetComponent<SkillObj>().down.SetActive(true);
		
		// HP 세팅
		float _remainStrength = System.Convert.ToSingle(GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength);
		float _fMaxStrength = 0f;
		// m_RaidLife is compared as a string. Any value other than "-1" takes the raid full life
		// as the maximum; "-1" uses the normal curFishMaxHP.
		if (SharedObject2.GetInstance().m_RaidLife != "-1") {
			_fMaxStrength = SharedObject2.GetInstance().m_RaidFishFullLife;		// raid에서 넘겨받은 fishFullLife 넘겨주기!
		}else{
			_fMaxStrength = SharedObject2.GetInstance().curFishMaxHP;			// 일반적일때의 MaxHP
		}

		// The difference is the damage already dealt. With max 1000 and remaining 700 it is 300,
		// which sets g_IsCacthDamage and draws the gauge with 700 and 300. When nothing has been
		// dealt, the gauge is redrawn only if the super raid reset flag is set. That flag is
		// cleared after use, so its branch runs once per setting.
		float _fDiffStrength = _fMaxStrength - _remainStrength;
		if( _fDiffStrength > 0 ) {
			SharedObject2.GetInstance().g_IsCacthDamage = true;
			SetFishHealthUI(eFightingFishState.eFightingFishState_None, _remainStrength, _fDiffStrength, false, false);			// UI를 바꾸라는 함수!
		}else if (SharedObject2.GetInstance().g_SuperRaidFishUIResetFlage) {
			GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fStrength = SharedObject2.GetInstance().g_RaidFishCurHP;		
			SetFishHealthUI(eFightingFishState.eFightingFishState_None, _remainStrength, _fDiffStrength, false, false);
			SharedObject2.GetInstance().g_SuperRaidFishUIResetFlage = false;
		}
		
		GameObject _kMyCharObj = GameDataObject.GetInstance().m_MyCharacter.GetCharacterObject ();
		Vector3 _kCharPos = _kMyCharObj.transform.position;
		Vector3 _kFishPos = GameDataObject.GetInstance ().m_Fish.GetFightingFishPos ();
		// Distance is the world distance between character and fish scaled by m_fDistanceValue and
		// shown with two decimals; a distance of 4 with scale 2.5 shows "10.00".
		float _fDiff = Vector3.Distance (_kCharPos, _kFishPos) * GameDataObject.GetInstance ().m_fDistanceValue;

		string _fViewDiff = string.Format ("{0:0.00}", _fDiff);
		SetFishDistance (_fViewDiff);

		m_UISkill.m_MainSkillUI.SetActive(true);
		m_UIFish.m_MainFishInfoUI.SetActive(true);
	}
	
	/// <summary>
	/// Ends the casting phase. It stops the casting bar, swaps to the catch button, resets both
	/// bars, creates the float and sets the Waiting state.
	/// </summary>
	public void CheckCastingArea() {

		Debug.Log ("CheckCastingArea");

		//저 채는 애니
		CastingPoint _CastingPoint = null;
		// In the tutorial the CatchPoint object is used without a check. Outside it, a missing
		// object leaves _CastingPoint null, and then the success and failure handling below is
		// skipped entirely.
		if (SharedObject2.GetInstance().m_IsTutorial) {
			if(SharedObject2.GetInstance().m_IsLuckyCasting) {
				_CastingPoint = (CastingPoint)GameObject.Find("CatchPoint_Lucky").GetComponent("CastingPoint");
				_CastingPoint.SetStartCastingBar(false);
			} else {
				_CastingPoint = (CastingPoint)GameObject.Find("CatchPoint").GetComponent("CastingPoint");
				_CastingPoint.SetStartCastingBar(false);
			}
		} else {
			if(SharedObject2.GetInstance().m_IsLuckyCasting) {
				if( GameObject.Find("CatchPoint_Lucky") != null ) {
					_CastingPoint = (CastingPoint)GameObject.Find("CatchPoint_Lucky").GetComponent("CastingPoint");
					_CastingPoint.SetStartCastingBar(false);
				}
			} else {
				if( GameObject.Find("CatchPoint") != null ) {
					_CastingPoint = (CastingPoint)GameObject.Find("CatchPoint").GetComponent("CastingPoint");
					_CastingPoint.SetStartCastingBar(false);
				}
			}
		}
		
		// 버튼 변경!! 기존 캐스팅 버튼 뒤에 가서 
		m_CastingObject.m_CastingRing.SetActive(false);
		m_CastingObject.m_FloatRenderTarget.SetActive(true);
		m_UIIngame.m_CastingBtn.SetActive(false);
		m_UIIngame.m_CatchBtn.SetActive(true);
		m_UIIngame.m_CatchBtn.GetComponent<IngameInvoke>().delayToZero = 0.2f; 		// 버튼 활성화 되는 0.2초간 터치못함.(이펙트, 애니 겹침)
		m_UICatch.m_MainCatchUI.SetActive(false);
		// Both bars are put back at Y 91.4 and hidden, whichever one was used and whatever Y
		// ResetCastingUI gave it for auto mode.
		Vector3 _LeftCatch1 = m_Catch_Bar.transform.localPosition;		// 캐스팅바가 캐스팅이 끝난 이후에 Y값이 원래값으로 돌아간다. 
		_LeftCatch1.y = 91.4f;
		m_Catch_Bar.transform.localPosition = _LeftCatch1;
		m_Catch_Bar.SetActive(false);

		Vector3 _LeftCatch2 = m_LuckCatch_Bar.transform.localPosition;
		_LeftCatch2.y = 91.4f;
		m_LuckCatch_Bar.transform.localPosition = _LeftCatch2;
		m_LuckCatch_Bar.SetActive(false);
		
		// The float id is found in two steps. The equipped float name goes through
		// CTotalLoad.Get3DEquip to get a key, and the key's value in HashTableEquip is converted
		// to int. Convert.ToInt32 of a null value gives 0, so a missing key creates float item 0.
		Hashtable EquipInfo = SharedObject2.GetInstance().HashTableEquip;	
		CTotalLoad mCtotalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();		
		string _strFloat = mCtotalLoad.Get3DEquip(equipSelectInfo.mFloatName);
		int _intFloat = System.Convert.ToInt32(EquipInfo[_strFloat]);

		GameDataObject.GetInstance().m_MyCharacter.CreateFloatItem(_intFloat);

		PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

		// 성공 실패 보이기
		if( _CastingPoint != null ) {
			if( _CastingPoint.GetCastingSuccess() ) {
				SceneManager.GetInstance().PlayEffectSound(29);
				GameObject.Find("Effect").GetComponent<Effect>().effect_normalcasting1.SetActive(true);
				
				m_bStartCasting = true;
				m_fStartCasting = Time.time;
				
				IsCharacterIdleTouch = false;

				SharedObject2.GetInstance().bNiceCasting = true;
			}else{
				SharedObject2.GetInstance().bNiceCasting = false;
				SceneManager.GetInstance().PlayEffectSound(28);
			}
		}
		
		// This sound plays on every path, after the success or failure sound.
		SceneManager.GetInstance ().PlayEffectSound (19);

		GameDataObject.GetInstance ().m_MyStage.m_eGameState = eIngameState.eIngameState_Waiting;

		
		// The auto-fishing on/off buttons are hidden only if the panel exists. CatchFail later
		// shows Button_off again when auto mode ends.
		GameObject AutoFishingOBJ = GameObject.Find ("Panel_Autofishing_Ingame");
		if (AutoFishingOBJ != null) {
			AutoFishingOBJ.transform.Find("Button_off").gameObject.SetActive(false);	
			AutoFishingOBJ.transform.Find("Button_on").gameObject.SetActive(false);	
		}
	}
	
	public void CatchResult(eCatchLevel level) {

		// Per is reset first. Because the switch has no default, a level outside the five cases
		// leaves Per at -1.
		Per = -1;

		// 캐치 결과에 대한 추가부분 (UIRoot가져옴.. ingame에서 UI 바로 찾을 수 없다함 )
		GameDataObject.GetInstance ().m_MyCharacter.PlayAnimation (11);
		SceneManager.GetInstance().PlayEffectSound(23);
		SharedObject2.GetInstance ().bCatch = true;
		SharedObject2.GetInstance ().fWaitCameraTime = Time.time;

		// UIRoot and the catch panel are shown before the switch turns on the level-specific
		// children of PanelCatch.
		this.UIRoot.SetActive (true);
		m_PanelCatch.SetActive (true);

		float fRealTensionGrowthRate = 0.0f;;
		float fRealTensionGrowAngle = 0.0f;
		float fMyTension = SharedObject2.GetInstance().m_CurFishMaxTension;
		FishTypeData fish = cFishBase.GetNormalFishTypeData();
		// The growth rate scales the basic growth by how far fish strength exceeds attack. With
		// basic 2, strength 150 and Atk 100 it is 2 * (1 + 50/100) = 3.
		fRealTensionGrowthRate = SharedObject2.GetInstance ().m_BasicTensionGrow * (1 + (fish.m_FishStrength - System.Convert.ToSingle (CCharacterStatusInfo.Total.Atk)) / System.Convert.ToSingle (CCharacterStatusInfo.Total.Atk));

		// The unclamped rate is stored here. The clamps below change only the local value used for
		// the warning check.
		SharedObject2.GetInstance ().m_FinalTensionGrowValue = fRealTensionGrowthRate;
		// The rate is clamped to basic * min to basic * max. With basic 2 and a max of 1.2, the
		// cap is 2.4, so a rate of 3 becomes 2.4.
		if (SharedObject2.GetInstance ().m_BasicTensionGrow * GameDataObject.GetInstance ().m_TensionMaxValue <= fRealTensionGrowthRate) {
			fRealTensionGrowthRate = SharedObject2.GetInstance ().m_BasicTensionGrow * GameDataObject.GetInstance ().m_TensionMaxValue;
		}

		if (SharedObject2.GetInstance ().m_BasicTensionGrow * GameDataObject.GetInstance ().m_TensionMinValue >= fRealTensionGrowthRate) {
			fRealTensionGrowthRate = SharedObject2.GetInstance ().m_BasicTensionGrow * GameDataObject.GetInstance ().m_TensionMinValue;
		}

		GameObject FightingFishOBJ = GameObject.Find ("FightingFish");

		// The per-degree growth is the rate over 360, reduced by tension resist as a percentage. A
		// rate of 2.4 with 20 resist gives 2.4 / 360 * 0.8 ≈ 0.00533.
		fRealTensionGrowAngle = fRealTensionGrowthRate / 360f * (1 - System.Convert.ToSingle (CCharacterStatusInfo.Total.m_TensionResist) / 100.0f);

		// Levels 1 to 4 set Per to 15, 10, 5 and 1 and turn on their catch text; levels 1 to 3
		// also show a health label. Each case makes the same tension check against m_MaxAngle.
		switch (level) {
		case eCatchLevel.eCatchLevel_1:
			Debug.Log ("Per = 15");
			Per = 15;
			GameObject.Find ("PanelEffect").transform.Find ("PanelCatch").transform.Find ("perfectcatch").gameObject.SetActive (true);
			GameObject.Find ("PanelEffect").transform.Find ("PanelCatch").transform.Find ("health15").gameObject.SetActive (true);

			int nowFish6 = GameDataObject.GetInstance ().m_MaxAngle;

			// If the growth over the full m_MaxAngle reaches the fish's max tension, the warning
			// panel shows and the second wait time is used. For example, 0.00533 * 180 ≈ 0.96 is
			// below a tension of 1.0, so the normal Catch_wait_time applies.
			if (fRealTensionGrowAngle * nowFish6 >= fMyTension) {
				GameObject.Find ("PanelEffect").transform.Find ("PanelCatch").transform.Find ("Fish_Warning_Panel").gameObject.SetActive (true);
				m_WaitTime = GameObject.Find ("SceneManager").GetComponent<SettingTable> ().GetCameraSpeed ("Catch_wait_time2");
			} else {
				m_WaitTime = GameObject.Find ("SceneManager").GetComponent<SettingTable> ().GetCameraSpeed ("Catch_wait_time");	
			}

			break;
		case eCatchLevel.eCatchLevel_2:
			Per = 10;
			GameObject.Find ("PanelEffect").transform.Find ("PanelCatch").transform.Find ("greatcatch").gameObject.SetActive (true);
			GameObject.Find ("PanelEffect").transform.Find ("PanelCatch").transform.Find ("health10").gameObject.SetActive (true);	

			int nowFish5 = GameDataObject.GetInstance ().m_MaxAngle;
			if (fRealTensionGrowAngle * nowFish5 >= fMyTension) {
				GameObject.Find ("PanelEffect").transform.Find ("PanelCatch").transform.Find ("Fish_Warning_Panel").gameObject.SetActive (true);
				m_WaitTime = GameObject.Find ("SceneManager").GetComponent<SettingTable> ().GetCameraSpeed ("Catch_wait_time2");
			} else {
				m_WaitTime = GameObject.Find ("SceneManager").GetComponent<SettingTable> ().GetCameraSpeed ("Catch_wait_time");	
			}
			break;
		case eCatchLevel.eCatchLevel_3:
			Per = 5;
			GameObject.Find ("PanelEffect").transform.Find ("PanelCatch").transform.Find ("nicecatch").gameObject.SetActive (true);
			GameObject.Find ("PanelEffect").transform.Find ("PanelCatch").transform.Find ("health5").gameObject.SetActive (true);

			int nowFish4 = GameDataObject.GetInstance ().m_MaxAngle;
			
			if (fRealTensionGrowAngle * nowFish4 >= fMyTension) {
				GameObject.Find ("PanelEffect").transform.Find ("PanelCatch").transform.Find ("Fish_Warning_Panel").gameObject.SetActive (true);
				m_WaitTime = GameObject.Find ("SceneManager").GetComponent<SettingTable> ().GetCameraSpeed ("Catch_wait_time2");
			} else {
				m_WaitTime = GameObject.Find ("SceneManager").GetComponent<SettingTable> ().GetCameraSpeed ("Catch_wait_time");	
			}
			break;

		case eCatchLevel.eCatchLevel_4:
			Per = 1;
			GameObject.Find ("PanelEffect").transform.Find ("PanelCatch").transform.Find ("normalcatch").gameObject.SetActive (true);
			
			int nowFish = GameDataObject.GetInstance ().m_MaxAngle;
			
			if (fRealTensionGrowAngle * nowFish >= fMyTension) {
				GameObject.Find ("PanelEffect").transform.Find ("PanelCatch").transform.Find ("Fish_Warning_Panel").gameObject.SetActive (true);
				m_WaitTime = GameObject.Find ("SceneManager").GetComponent<SettingTable> ().GetCameraSpeed ("Catch_wait_time2");
			} else {
				m_WaitTime = GameObject.Find ("SceneManager").GetComponent<SettingTable> ().GetCameraSpeed ("Catch_wait_time");	
			}
			break;

		case eCatchLevel.eCatchLevel_5:
			
			// Level 5 hides the whole PanelCatch. Without the super raid guide flag, it sets the
			// fail animation flag, sends equip and supply info and runs CatchFail; with the flag,
			// it only sets Per to 1. g_RaidAlarmFlage is cleared on both paths.
			Per = -1;
			GameObject.Find ("PanelEffect").transform.Find ("PanelCatch").gameObject.SetActive (false);	
			if( !SharedObject2.GetInstance().g_SuperRaidGuide ) {	// 슈퍼레이드 True일때 캐스팅 실패를 무시한다.
				SharedObject2.GetInstance().g_CastingFailAniFlage = true;
				PacketSender _PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
				_PacketSender.SendMyEquipInfo(eScene.SCENE_DEFAULT);
				_PacketSender.SendMyEquipSupplyInfo(eScene.SCENE_DEFAULT);
				CatchFail();				// 캐스팅 실패라면 다른 것을 출력하지 않고 달려나간다.
			}else{
				Per = 1;		// 슈퍼레이드 상태에서는 다른 애로 한다.
			}
			if (SharedObject2.GetInstance().g_RaidAlarmFlage) {
				Debug.Log("SharedObject2.GetInstance().g_RaidAlarmFlage = " + SharedObject2.GetInstance().g_RaidAlarmFlage);
				SharedObject2.GetInstance().g_RaidAlarmFlage = false;
			}
			break;
		}
	}
	
	/// <summary>
	/// Handles a failed catch. It stops loop sounds 29 to 39, removes the float, returns to the
	/// main camera through ResetIngame, ends auto mode and clears the casting and catch flags.
	/// </summary>
	public void CatchFail() {

		Debug.Log ("CatchFail");

		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript> ().StopSound (29);
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript> ().StopSound (30);
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript> ().StopSound (31);
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript> ().StopSound (32);
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript> ().StopSound (33);
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript> ().StopSound (34);
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript> ().StopSound (35);
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript> ().StopSound (36);
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript> ().StopSound (37);
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript> ().StopSound (38);
		GameObject.Find ("LoopSoundManager").GetComponent<SoundScript> ().StopSound (39);

		SceneManager.GetInstance().PlayEffectSound(24);

		// The reference is set to null after the float is destroyed, so a second call finds null
		// and skips the destroy.
		if( GameDataObject.GetInstance().m_MyCharacter.m_CharacterItem.m_Float != null) {
			GameDataObject.GetInstance().m_MyCharacter.m_CharacterItem.m_Float.DestroyFloatObject();
			GameDataObject.GetInstance().m_MyCharacter.m_CharacterItem.m_Float = null;
		}

		GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(28);
		
		ResetIngame();
		
		m_MainCamera.SetActive(true);
		m_FightingCamera.SetActive(false);
		
		SharedObject2.GetInstance().bCatchfailWait = true;
		
		SharedObject2.GetInstance().bFight = false;
		// A failure turns auto mode off: the panel shows Button_off, hides Button_on and the top
		// text, and currentAuto becomes false.
		if (SharedObject2.GetInstance().currentAuto) {
			GameObject AutoFishingOBJ = GameObject.Find ("Panel_Autofishing_Ingame");
			if (AutoFishingOBJ != null) {
				AutoFishingOBJ.transform.Find("Button_off").gameObject.SetActive(true);	
				AutoFishingOBJ.transform.Find("Button_on").gameObject.SetActive(false);	
				AutoFishingOBJ.transform.Find("Panel_TopText").gameObject.SetActive(false);	
			}
			SharedObject2.GetInstance().currentAuto = false;
		}
		SharedObject2.GetInstance().FloatSink = false;
		SharedObject2.GetInstance().bAutoCastingBar = false;
		SharedObject2.GetInstance().bAutoCatchWait = false;
		SharedObject2.GetInstance().bAutoCatchWait2 = false;
		SharedObject2.GetInstance().bCatch = false;
		SharedObject2.GetInstance().m_CastingFlage = false;
		
		// The failure time is stamped last, after every flag above has been cleared.
		SharedObject2.GetInstance().fCatchFailTime = Time.time;

	}

	/// <summary>
	/// Handles a landed fish. It shuts down fight input, sounds and effects, destroys the fighting
	/// fish, runs the landing camera and animation, and sends the landing, raid damage and main
	/// info packets.
	/// </summary>
	public void FightingSuccess() {
		
		GameObject.Find ("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("ResultPanel").FindChild("Sprite (blank)").gameObject.SetActive(true);
		if (SharedObject2.GetInstance().m_IsTutorial) {
			GameObject.Find ("Tutorial").transform.FindChild ("Camera").transform.FindChild ("Anchor").transform.FindChild ("popup_skill").transform.FindChild ("anim_arrow1").gameObject.SetActive(false);
			GameObject.Find ("Tutorial").transform.FindChild ("Camera").transform.FindChild ("Anchor").transform.FindChild ("popup_skill").transform.FindChild ("anim_arrow2").gameObject.SetActive(false);
			GameObject.Find ("Tutorial").transform.FindChild ("Camera").transform.FindChild ("Anchor").transform.FindChild ("popup_skill").transform.FindChild ("anim_arrow3").gameObject.SetActive(false);
		}

		// 스킬 차지중 레이블 끄기.
		GameObject.Find ("UI Root (2D)").transform.FindChild ("Camera_ui").FindChild ("Anchor").FindChild ("Panel_1").FindChild ("Panel_Skill_btn").FindChild ("Skill_charge").gameObject.SetActive (false);
		
		// 끝났을 때, 스킬ui 쿨타임을 방금 데리고 온 스킬의 쿨타임으로 세팅!!
		GameObject.Find ("SkillObj").GetComponent<SkillObj> ().SetSkillCoolTime ();

		GlobalFunc.SetVibrator("15");

		m_TimeLimitObj.SetActive(false);
		m_TimeLimitObj.transform.FindChild("Fish_TimeLimit").gameObject.GetComponent<AnimatedColor>().color=new Color(255.0f,255.0f,255.0f);		// 리미트 그레잉 색 원래대로 ㅎ.
		
		// m_FishgSuccess is set before the three skill touch UIs are hidden on the Ingame object
		// found by name.
		SharedObject2.GetInstance().m_FishgSuccess = true; 		// 이 이후로 버튼 터치 안되게!!!
		Ingame _Ingame = (Ingame)GameObject.Find ("Ingame").GetComponent("Ingame");
		_Ingame.ShowUpSkillTouchUI(false);
		_Ingame.ShowDownSkillTouchUI(false);
		_Ingame.ShowLeftRightSkillTouchUI(false, false);		// 죽은 이후로 스킬 터치 못하게!!!

		SceneManager.GetInstance().PlayEffectSound(25);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(20, false);

		// The fighting fish is destroyed before the landing UI, popups and the optional
		// asset-bundle landing fish are set up.
		GameDataObject.GetInstance().m_Fish.DestroyFightingFish();
		
		ResetLandingUI();		// 물고기 잡을 때 아래에서 올라오는 배경 이미지!!!
		
		GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(26);

		// The fighting camera is turned off before the landing camera is turned on;
		// camera_powerlanding is played on the landing camera further down.
		m_FightingCamera.SetActive(false);
		m_LandingCamera.SetActive(true);
		
		GameObject.Find("AutoChecker").GetComponent<AutoChecker>().LandingSuccessAutoBtn();
		
		SetBossLandingPopup();
		
		SetGreadeFishPopup();
		
		SharedObject2.GetInstance ().m_LandingX = false;
	
		
		if (SharedObject2.GetInstance ().m_IsAssetBundle) {
			CreateLandingFishInAssetBundle ();		
		}
		

		m_LandingCamera.animation.Play("camera_powerlanding");
		
		// The casting timer is restarted here as well as the landing timer, and the stage state
		// becomes Landing.
		m_bStartCasting = true;
		m_fStartCasting = Time.time;
		
		GameDataObject.GetInstance().m_MyStage.m_eGameState = eIngameState.eIngameState_Landing;

		m_bStartLanding = true;
		m_fStartLanding = Time.time;
		SharedObject2.GetInstance().bFight = false;

		PacketSender _PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// Raid fish send SendLandingBoss. Other fish send SendLanding only when neither
		// g_RaidAlarmFlage nor g_RaidGoBtn is set, or when the retry button was clicked, which
		// also clears the alarm. g_RetryBtnClick is cleared afterwards on every path.
		if (SharedObject2.GetInstance ().curFishType == "raid" || SharedObject2.GetInstance ().curFishType == "riad") {
			_PacketSender.SendLandingBoss("Y", "0");
		} 
		else if( !SharedObject2.GetInstance ().g_RaidAlarmFlage && !SharedObject2.GetInstance().g_RaidGoBtn  ) {	// 평상시 영업에만 보낸다.
			_PacketSender.SendLanding("Y");
		}else if( SharedObject2.GetInstance().g_RetryBtnClick ) {
			_PacketSender.SendLanding("Y");
			SharedObject2.GetInstance().g_RaidAlarmFlage = false;
			SharedObject2.GetInstance().g_RetryBtnClick = false;
		}
		SharedObject2.GetInstance().g_RetryBtnClick = false;

		// After the retry branch has cleared the alarm, this block runs only if g_RaidGoBtn is
		// set. With remaining 900 and HP 400 the damage is 500. With remaining 500 and HP 800 the
		// difference is not positive, so the HP 800 is used. Convert.ToInt32 rounds half to even.
		if( SharedObject2.GetInstance().g_RaidAlarmFlage || SharedObject2.GetInstance().g_RaidGoBtn ) {
			float _remainStrength = GameDataObject.GetInstance ().m_Fish.m_FightingFishInfo.m_fRemainStrength;
			float _curFishHp = SharedObject2.GetInstance().g_RaidFishCurHP;

			float _diff = _remainStrength - _curFishHp;
			if( _diff <= 0 ) {
				SharedObject2.GetInstance().g_FriendRaidAccumulateDamage = Convert.ToInt32(_curFishHp);		// RemainStrength 보다 HP가 큰 상황이면 누적데미지는 현재 물고기 피로 잡아준다.
				Debug.Log("FriendRaid Clear");
			}else{
				SharedObject2.GetInstance().g_FriendRaidAccumulateDamage = Convert.ToInt32(_diff);
				Debug.Log("SharedObject2.GetInstance().g_FriendRaidAccumulateDamage = " + SharedObject2.GetInstance().g_FriendRaidAccumulateDamage);		// 로그찍어서 디버그 찍기
			}
			_PacketSender.SendRaidDealValue( SharedObject2.GetInstance().g_FriendRaidAccumulateDamage.ToString() , SharedObject2.GetInstance().g_FriendRaidFishSeq );
			SharedObject2.GetInstance().g_RaidAlarmFlage = false;
		}
		
		// The current and max experience are copied before SendMainInfo, and g_FishLanding is set
		// first so the experience bar waits for the reply.
		CharacterInfoEx _CharacterInfoEx = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
		
		SharedObject2.GetInstance().g_CurExp = _CharacterInfoEx.exp;
		SharedObject2.GetInstance().g_MaxExp = _CharacterInfoEx.m_MaxExp;
		
		SharedObject2.GetInstance().g_FishLanding = true;		// 경험치바 잡았을때 퍼센트를 올리는데 이때 값을 꼭 기다리도록 한다.
		_PacketSender.SendMainInfo(eScene.SCENE_DEFAULT);
		
		// Besides the loop sounds CatchFail stops (29 to 39), this also stops 13, 3 and 42.
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(29);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(30);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(31);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(32);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(33);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(34);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(35);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(36);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(37);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(38);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(39);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(13);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(3);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(42);
		
		RageSystem _RageSystem = GameObject.Find("Ingame").GetComponent<RageSystem>();
		PerpectHoldingSystem _PerpectHoldingSystem = GameObject.Find("Ingame").GetComponent<PerpectHoldingSystem>();
		// The rage gauge and the perfect-holding progress bar are reset, the holding gauge is
		// hidden and the reel's over-holding effect is cleared.
		_RageSystem.InitRageGage();				// 분노 다시 깎아주는 부분
		_PerpectHoldingSystem.InitProgressBar();
		
		m_PerfectHoldingGage.SetActive(false);
		
		cReel2 _Reel = (cReel2)m_UIIngame.m_OutReelUI.GetComponent("cReel2");
		_Reel.ResetPerpectOverHoldingEffect();


		// The bool cast of a Unity object is false for a null or destroyed object, so the text is
		// hidden only when PanelEffect exists.
		if( (bool)GameObject.Find("PanelEffect") ) {
			GameObject.Find("PanelEffect").transform.Find("Panel_Fish_Type_Text").gameObject.SetActive(false);
		}

		
		// Tutorial guides and the three skill icons are hidden, and the holding effect is reset.
		GameObject.Find ("Tutorial").transform.FindChild ("Camera").FindChild ("Anchor").FindChild ("guide_casting5").gameObject.SetActive (false);
		GameObject.Find ("Tutorial").transform.FindChild ("Camera").FindChild ("Anchor").FindChild ("guide_holding").transform.FindChild ("Panel_hold5").gameObject.SetActive (false);
		GameObject.Find ("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Panel_skill").FindChild("skill_1").gameObject.SetActive(false);
		GameObject.Find ("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Panel_skill").FindChild("skill_2").gameObject.SetActive(false);
		GameObject.Find ("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Panel_skill").FindChild("skill_3").gameObject.SetActive(false);
		GameObject.Find ("Ingame").GetComponent<PerpectHoldingSystem> ().InitHoldingEffect ();

		// The popup list and its index are reset together, so the index never points past an
		// emptied list.
		SharedObject2.GetInstance().m_PopupList.Clear();
		SharedObject2.GetInstance().m_PopupListIndex = 0;

		
		SharedObject2.GetInstance().g_IsSuperRaid = false;		// 슈퍼레이드 체크!!
		
		SharedObject2.GetInstance().g_SkillAniPlaying = false;
		
		// The fighting camera goes back to local position (0, 3.2, 0) with a field of view of 20.
		this.m_FightingCamera.transform.localPosition = new Vector3(0.0f, 3.2f, 0.0f);
		this.m_FightingCamera.camera.fieldOfView = 20.0f;

		SharedObject2.GetInstance ().g_ChangeFishPatten = false;	// 물고기 패턴 체인지 3초간 지향이동 끝날때 다시 초기화
	}
}
