/*
 * Runs the fishing fight phase of the Ingame component. StartFighting sets the fighting state,
 * builds the fish, swaps the main camera for the fighting camera, and sets up the time limit, line
 * icon and skill UI. FightingFail undoes that setup when a fight is lost: it reports the result
 * through PacketSender, stops the loop sounds and clears the shared flags. During a fight,
 * SetTensionUI turns raw tension into the rod slider fraction, drives vibration, tutorial popups
 * and the high-tension warning, then CalcuationTensionAnimation shakes the slider. The remaining
 * methods draw fish health and spawn damage labels that DeleteDamageEffect and
 * DeleteDamagePerfectholding remove after a set time; shared state lives in the SharedObject2 and
 * GameDataObject singletons.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Xml.Serialization;
public partial class Ingame : MonoBehaviour
{
	/// <summary>
	/// Handles a lost fight: it resets skills and gauges, plays the fail sound and animation, and
	/// sends the landing result. It also records when the fail began and the length of the
	/// character's fail clip.
	/// </summary>
	public void FightingFail()
	{
		//진동 처리
		GlobalFunc.SetVibrator("16");
	
		// Clears the up, side and down skill flags and sets AniCheck, so no skill state carries
		// over past the fail.
		GameObject.Find("SkillObj").GetComponent<SkillObj>().bUpSkill = false;	
		GameObject.Find("SkillObj").GetComponent<SkillObj>().bSideSkill = false;	
		GameObject.Find("SkillObj").GetComponent<SkillObj>().bDownSkill = false;	
		GameObject.Find("SkillObj").GetComponent<SkillObj>().AniCheck = true;		
		
		Ingame InGame = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
		RageSystem RS = GameObject.Find("Ingame").GetComponent<RageSystem>();
		PerpectHoldingSystem PHS = GameObject.Find("Ingame").GetComponent<PerpectHoldingSystem>();
		// The rage gauge and perfect-holding progress bar are reset before the skill charge
		// indicator is hidden and the skill cooldown restarts.
		RS.InitRageGage();
		PHS.InitProgressBar();
		GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Panel_Skill_btn").FindChild("Skill_charge").gameObject.SetActive(false);
		GameObject.Find("SkillObj").GetComponent<SkillObj>().SetSkillCoolTime();
		InGame.ShowUpSkillTouchUI(false);
		InGame.ShowDownSkillTouchUI(false);
		InGame.ShowLeftRightSkillTouchUI(false,false);
		
		//낚시 실패 했을때 사운드
		SceneManager.GetInstance().PlayEffectSound(26);
		
		GameDataObject.GetInstance().m_Fish.DestroyFightingFish();
		//낚시 실패 애니메이션
		
		GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(28);
		// The animation entry is looked up again here so that its clip name can be picked by
		// gender: index 0 for "M" and index 1 for "F".
		stAnimation AniInfo = XmlDatabase.GetInstance().GetAnimationInfo(28);
		
		bFightingFail = true;		
		SharedObject2.GetInstance().bWaitFightFail = true;
		
		fStartFightingFailTime = Time.time;
		
		// With any other gender string, fFightingFailTimeLength keeps whatever value it held
		// before.
		if(SharedObject2.GetInstance().CharacterGender == "M")
			fFightingFailTimeLength = GameDataObject.GetInstance().m_MyCharacter.GetCharacterObject().GetComponent<Animation>().GetClip(AniInfo.m_sAnimationName[0]).length;		
		else if(SharedObject2.GetInstance().CharacterGender == "F")
			fFightingFailTimeLength = GameDataObject.GetInstance().m_MyCharacter.GetCharacterObject().GetComponent<Animation>().GetClip(AniInfo.m_sAnimationName[1]).length;
		
		// StartFighting sets this flag back to true.
		SharedObject2.GetInstance().bFight  = false;
		
		//SerInfo 세팅
		PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// Boss branch, entered for fish type "raid" or "riad". If the fish has no strength left,
		// 10% of the full raid life is reported, for example 5000 becomes "500". Otherwise the
		// remaining strength is reported, except in a super raid, which sends nothing here.
		if(SharedObject2.GetInstance().curFishType == "raid" || SharedObject2.GetInstance().curFishType == "riad")
		{	
			float m_RaidFishFullHp    = SharedObject2.GetInstance().m_RaidFishFullLife;
			float m_RaidFishResultHp = 0f;
			
			if(GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength <= 0)
			{
				m_RaidFishResultHp = m_RaidFishFullHp*0.1f;
				PS.SendLandingBoss("N",m_RaidFishResultHp.ToString());	
			}
			else
			{
				if(!(SharedObject2.GetInstance().g_IsSuperRaid))
				{
					PS.SendLandingBoss("N",GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength.ToString());
				}	
			}
		}
		else
		{
			// For ordinary fish, a plain "N" landing is sent only when neither the raid alarm nor
			// the raid-go flag is set. When one of them is set, the landing is sent only after a
			// retry click, which also clears the alarm.
			if(!SharedObject2.GetInstance().g_RaidAlarmFlage && !SharedObject2.GetInstance().g_RaidGoBtn)
			{
				PS.SendLanding("N");
			}else
			{
				if(SharedObject2.GetInstance().g_RetryBtnClick)
				{
					PS.SendLanding("N");
					SharedObject2.GetInstance().g_RaidAlarmFlage = false;
					SharedObject2.GetInstance().g_RetryBtnClick = false;
				}
			}
		}
		// The retry click is consumed on every path, whether or not it was used above.
		SharedObject2.GetInstance().g_RetryBtnClick = false;
		
		// Friend-raid damage is the HP before the fight minus the strength left now, for example
		// 800 before and 650 now gives 150. A negative difference is stored as it is. If the fish
		// reached zero, the HP before minus 100 is used instead, so 300 gives 200. Convert.ToInt32
		// rounds to nearest, with ties to even.
		if(SharedObject2.GetInstance().g_RaidAlarmFlage || SharedObject2.GetInstance().g_RaidGoBtn)
		{
			float red = GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength;
			float bed = SharedObject2.GetInstance().g_RaidFishCurHP;
			
			Debug.Log("currHp = " + red);
			Debug.Log("BeforHP = " + bed);
			
			float color = (bed - red);
			
			if(color < 0)
			{
				SharedObject2.GetInstance().g_FriendRaidAccumulateDamage = Convert.ToInt32(color);
				Debug.Log("FriendRaid Clear");	
			}
			else
			{
				if( red <= 0)
				{
					float result = bed - 100;
					SharedObject2.GetInstance().g_FriendRaidAccumulateDamage = Convert.ToInt32(result);
				}
				else
				{
					SharedObject2.GetInstance().g_FriendRaidAccumulateDamage = Convert.ToInt32(color);
				}
				
				Debug.Log("SharedObject2.GetInstance().g_FriendRaidAccumulateDamage = " + SharedObject2.GetInstance().g_FriendRaidAccumulateDamage);
			}
			
			// The damage is sent with the friend raid fish sequence, and then the raid alarm flag
			// is cleared.
			PS.SendRaidDealValue(SharedObject2.GetInstance().g_FriendRaidAccumulateDamage.ToString(),SharedObject2.GetInstance().g_FriendRaidFishSeq);
			
			SharedObject2.GetInstance().g_RaidAlarmFlage = false;
			
		}

		GameObject.Find("FightingCamera").transform.Find("effect_white").gameObject.SetActive(true);
		
		// Stops loop sounds 29 through 39, then 13, 3 and 42. Sound 13 is the tension-warning loop
		// that SetTensionUI starts.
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
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(3);//낚시대싸움 배경 사운드 스탑시킴.		
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(42);
		
		
				
		//UI관련 처리.
		TopUI.SetActive(false);
		// PanelEffect may be absent, so it is checked before its text panel is hidden.
		if(GameObject.Find("PanelEffect"))
			GameObject.Find("PanelEffect").transform.Find("Panel_Fish_Type_Text").gameObject.SetActive(false);
		// GameObject.Find only returns active objects, and StartFighting finds this root by name.
		// It has to be active again before the next fight starts.
		if(GameObject.Find("UI Root (2D)")!=null)
			GameObject.Find("UI Root (2D)").SetActive(false);
		
		m_PerfectHoldingGage.SetActive(false);
		
		// Clears the reel's perfect over-holding effect so that it does not show at the start of
		// the next fight.
		cReel2 m_ReelUI = (cReel2)m_UIIngame.m_OutReelUI.GetComponent("cReel2");
		m_ReelUI.ResetPerpectOverHoldingEffect();
		
		//튜토리얼 인게임 스킬
		GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").FindChild("guide_casting5").gameObject.SetActive (false);
		GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").FindChild("guide_holding").FindChild("Panel_hold5").gameObject.SetActive (false);
		
		GameObject.Find("Ingame").GetComponent<PerpectHoldingSystem>().InitHoldingEffect();
		
		// Empties the pending popup queue and resets its index, and clears the super-raid and
		// skill-animation flags for the next fight.
		SharedObject2.GetInstance().m_PopupList.Clear();
		SharedObject2.GetInstance().m_PopupListIndex = 0;
		SharedObject2.GetInstance().g_IsSuperRaid = false;
		
		SharedObject2.GetInstance().g_SkillAniPlaying = false;
		
		// Returns the fighting camera to local position (0, 3.2, 0) with a field of view of 20.
		m_FightingCamera.transform.localPosition = new Vector3(0,3.2f,0);
		m_FightingCamera.camera.fieldOfView = 20;
		
		SharedObject2.GetInstance().g_ChangeFishPatten = false;
	}
	
	/// <summary>
	/// Starts a fight: hides the casting effects, may return early, switches to the fighting state,
	/// then builds a cFish from iPer (15 on the raid-go path) and sets up the fighting camera and
	/// UI.
	/// </summary>
	public void StartFighting(int iPer)
	{
		//Casting Effect(WinGame)
		GameObject go = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/PanelEffect/Casting_After_Effect").gameObject;
		
		// The casting result effects are hidden before the early-return checks, so they go away
		// even when no fight starts.
		go.transform.FindChild("1_Casting/BigFishCasting").gameObject.SetActive(false);
		go.transform.FindChild("1_Casting/NiceCasting").gameObject.SetActive(false);
		
		
		go.transform.FindChild("2_Gbait/Gbait").gameObject.SetActive(false);
		
		go.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
		go.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);
		
		m_RaidAlarmObj.SetActive(false);
		
		// No fight starts while the catch bar or the lucky catch bar is showing.
		if(m_Catch_Bar.activeSelf)
			return;
		
		if(m_LuckCatch_Bar.activeSelf)
			return;
		
		// Outside a retry: if the fighting camera exists, an auto-needle fight consumes its flag
		// and goes on, and otherwise the fight only starts if g_RaidStart is set. Without the
		// camera, both retry flags are cleared and the fight goes on.
		if(!SharedObject2.GetInstance().g_Retry)
		{
			if(GameObject.Find("FightingCamera") != null)
			{
				if(SharedObject2.GetInstance().AutoNeedleFighting)
				{
					SharedObject2.GetInstance().AutoNeedleFighting = false;//false로 넣어 바꿔준다				
				}
				else if(!SharedObject2.GetInstance().g_RaidStart)
				{
					Debug.Log("SharedObject2.GetInstance().g_RaidStart == false");
					return;
				}
			}
			else
			{
				SharedObject2.GetInstance().g_Retry         = false;
				SharedObject2.GetInstance().bRetry             = false;		
			}
		}				
		
		// The state is written to both stage holders so that either one reads as fighting.
		GameDataObject.GetInstance().m_MyStage.m_eGameState = eIngameState.eIngameState_Fighting;
		cStage.GetInstance().m_eGameState = eIngameState.eIngameState_Fighting;
		
		if(GameObject.Find("Ingame").GetComponent<Ingame>().m_UIIngame.m_CastingBtn.activeInHierarchy)
			GameObject.Find("Ingame").GetComponent<Ingame>().m_UIIngame.m_CastingBtn.SetActive(false);
		
		SharedObject2.GetInstance().bCatch         = false;			
		
		GameObject Panel_AutofishingIngame;
		
		// Searches AutoBaitTable for the saved bait ID. Only a matching ID with a non-empty saved
		// quantity updates the auto-fishing toggle, which shows Button_on when currentAuto is
		// false.
		string id = SharedObject2.GetInstance().SavedBaitID;
		string amount = SharedObject2.GetInstance().SavedBaitQty;
		
		bool isAutoBait = false;
		
		for(int i=0; i<AutoBaitTable.AutoBaitlist.Count; i++)
		{
			AutoBaitInfo ttest = AutoBaitTable.AutoBaitlist[i];
			
			if(ttest.ID == id)
			{
				isAutoBait = true;
				break;
			}
		}
		
		if(isAutoBait && SharedObject2.GetInstance().SavedBaitQty != string.Empty)
		{
			 Panel_AutofishingIngame = GameObject.Find("Panel_Autofishing_Ingame");
			
			if(Panel_AutofishingIngame != null)
			{
				if(SharedObject2.GetInstance().currentAuto == false)
				{
					Panel_AutofishingIngame.transform.Find("Button_off").gameObject.SetActive(false);
		   			Panel_AutofishingIngame.transform.Find("Button_on").gameObject.SetActive(true);
		  		}
	 			else
	  			{
		   			Panel_AutofishingIngame.transform.Find("Button_off").gameObject.SetActive(true);
		   			Panel_AutofishingIngame.transform.Find("Button_on").gameObject.SetActive(false);
	  			}	
			}
		}
		
		// With a gender other than "M" or "F", m_MyChar and the saved character position are left
		// unchanged.
		if(SharedObject2.GetInstance().CharacterGender == "M")
		{	
			m_MyChar = GameObject.Find("base_m");
			SharedObject2.GetInstance().m_CurCharPos = m_MyChar.transform.localPosition;
		}								
		else if(SharedObject2.GetInstance().CharacterGender == "F")
		{
			m_MyChar = GameObject.Find("base_w");
			SharedObject2.GetInstance().m_CurCharPos = m_MyChar.transform.localPosition;
		}								
				
		// The skill cooldowns reset and animation 12 plays before the gauges become visible.
		GameObject.Find("SkillObj").GetComponent<SkillObj>().ResetCoolTime();
		
		GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(12);
		
		m_PerfectHoldingGage.SetActive (true);
		GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Panel_Skill_btn").FindChild("Skill_charge").gameObject.SetActive(true);
		
		// On the raid-go path the fish is built with 15, and its strength is then overwritten from
		// the shared current and max HP. The health UI is refreshed so that it shows the raid
		// fish's remaining strength at once.
		if(SharedObject2.GetInstance().g_RaidGoBtn)
		{
			GameDataObject.GetInstance().m_Fish = new cFish(15);
		}
		else
		{
			GameDataObject.GetInstance().m_Fish = new cFish(iPer);	
		}
		
		if(SharedObject2.GetInstance().g_RaidGoBtn)
		{
			//set fish remain strength
			GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength = SharedObject2.GetInstance().curFisHp;
			GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fStrength = SharedObject2.GetInstance().curFishMaxHP;
			SetFishHealthUI(eFightingFishState.eFightingFishState_None,GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength,0,false,false);
		}
		
		//찌를 삭제 한다...
		GameDataObject.GetInstance().m_MyCharacter.m_CharacterItem.m_Float.DestroyFloatObject();
		// The float is destroyed and its reference set to null, so no later code uses the
		// destroyed float.
		GameDataObject.GetInstance().m_MyCharacter.m_CharacterItem.m_Float = null;
				
		//전투씬 카메라 On
		ResetFightingUI();
		m_MainCamera.SetActive(false);
		m_FightingCamera.SetActive(true);
		
		GameObject.Find("Effect").GetComponent<Effect>().effect_normalcasting2.SetActive(true);
		
		// Marks the casting effect start with the current Time.time.
		m_bStartCasting = true;
		m_fStartCasting = Time.time;
		
		
		
		GameObject FishLineItemImage = GameObject.Find("Panel_1").transform.Find("Panel_TimeLimit/PanelGut").gameObject;
		GameObject FishLineGradeImage = GameObject.Find("Panel_1").transform.Find("Panel_TimeLimit/PanelGut/Icon_grade").gameObject;	
		
		// A line recorded as the last one used is shown once and then its flag is cleared.
		// Otherwise the current supply line ID and grade are shown.
		if(SharedObject2.GetInstance().g_LastLineFlage)
		{
			GlobalFunc.SetIcon(FishLineItemImage,SharedObject2.GetInstance().g_LastLineID,"0");
			FishLineGradeImage.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_LastLineGrade);
			SharedObject2.GetInstance().g_LastLineFlage = false;
		}
		else
		{
			GlobalFunc.SetIcon(FishLineItemImage,FishingSupplyInfo.m_LineID,"0");
			FishLineGradeImage.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(FishingSupplyInfo.m_LineGrade);
	
		}
		
		GameObject.Find("Panel_1").transform.Find("Panel_TimeLimit").gameObject.SetActive(true);
		
		// The label shows the raw time-limit string, while limit_time parses it with
		// Convert.ToSingle, which throws on a non-numeric string.
		GameObject.Find("Panel_1").transform.Find("Panel_TimeLimit").transform.Find("Fish_TimeLimit").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().time_limit;
		limit_starttime = Time.time;
		limit_time = Convert.ToSingle(SharedObject2.GetInstance().time_limit);
		
		// The maximum fishing time comes from the "Fishing_max_time" entry in SettingTable.
		m_MaxLimitTime = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetValueBySettingName("Fishing_max_time");
		
		SharedObject2.GetInstance().bFight = true;
		
		if(GameObject.Find("PanelEffect"))
			GameObject.Find("PanelEffect").transform.Find("Panel_Fish_Type_Text").gameObject.SetActive(false);//낚시-인게임 멸치 텍스트 사라짐
		
		// Tutorial steps "3" and "1" hide the skill buttons. Every other case shows them and turns
		// on the skill charge effect.
		if((SharedObject2.GetInstance().g_TutorialNum == "3" )||(SharedObject2.GetInstance().g_TutorialNum == "1"))
		{
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Panel_Skill_btn").gameObject.SetActive(false);
		}
		else
		{
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Panel_Skill_btn").gameObject.SetActive(true);
			GameObject.Find("SkillObj").GetComponent<SkillObj>().OnSkillCChargeEffect();
		
		}
	}			
	
	/// <summary>
	/// Returns the slider value. This may include the shake offset from CalcuationTensionAnimation,
	/// so it can differ from the last tension divided by the maximum.
	/// </summary>
	public float GetCurTensionPer()
	{
		UISlider ss = (UISlider)m_UIIngame.m_RodGauge.GetComponent("UISlider");		
				
		return ss.sliderValue;
	}
	
	/// <summary>
	/// Pins the rod gauge at full without touching vibration, warnings or the shake.
	/// </summary>
	public void SetTensionGageMax()
	{
		UISlider ss = (UISlider)m_UIIngame.m_RodGauge.GetComponent("UISlider");		
		ss.sliderValue = 1.0f;
	}
	
	/// <summary>
	/// Sets the rod gauge to tension divided by the current fish's maximum tension, for example 340
	/// / 400 = 0.85, and returns that fraction. A zero maximum gives Infinity or NaN, not an
	/// exception.
	/// </summary>
	public float SetTensionUI(float fTension)
	{
		UISlider ss = (UISlider)m_UIIngame.m_RodGauge.GetComponent("UISlider");		
		
		float m_fMaxTension = SharedObject2.GetInstance().m_CurFishMaxTension;
		
		// The bands are 0–0.4, 0.41–0.7 and 0.71–0.85, with everything else in the last branch.
		// This includes negative values and values in the gaps, such as 0.405.
		float per = fTension/m_fMaxTension;		
		ss.sliderValue = per;
		
		//현재 텐션에 해당하는 진동 리스트를 가져온다.		
		if(per >= 0 && per <= 0.4f)
		{
			// While CalculateVibTime allows it, each band's vibration fires once on entry. Its
			// flag is then cleared and the other bands are re-armed, so staying in one band does
			// not repeat it.
			if(GlobalFunc.CalculateVibTime(SharedObject2.GetInstance().m_StateVibIndex))
			{
				if(m_Tension0_40)
				{
					GlobalFunc.SetVibrator("8");
					
							m_Tension0_40 = false;
					m_Tension41_70 = true;
					m_Tension71_85 = true;
					m_Tension86_100 = true;
				}
			}
			else
			{
						// When CalculateVibTime refuses, every band is re-armed, so the current
						// band can vibrate again on the next allowed call.
						m_Tension0_40 = true;
				m_Tension41_70 = true;
				m_Tension71_85 = true;
				m_Tension86_100 = true;
			}	
		}
		else if(per >= 0.41f && per <= 0.7f)
		{
			if(GlobalFunc.CalculateVibTime(SharedObject2.GetInstance().m_StateVibIndex))
			{
				if(m_Tension41_70)
				{		
					GlobalFunc.SetVibrator("9");
					
					m_Tension0_40 = true;
							m_Tension41_70 = false;
						m_Tension71_85 = true;
						m_Tension86_100 = true;
				
				}
			}else
			{
						m_Tension0_40 = true;
					m_Tension41_70 = true;
				m_Tension71_85 = true;
				m_Tension86_100 = true;
			}
		}
		else if(per >= 0.71f && per <= 0.85f)
		{
			if(GlobalFunc.CalculateVibTime(SharedObject2.GetInstance().m_StateVibIndex))
			{
				if(m_Tension71_85)
				{
				
					GlobalFunc.SetVibrator("10");
					
							m_Tension0_40 = true;
					m_Tension41_70 = true;
							m_Tension71_85 = false;
						m_Tension86_100 = true;
				
				}
			}else
			{
						m_Tension0_40 = true;
					m_Tension41_70 = true;
				m_Tension71_85 = true;
				m_Tension86_100 = true;
			}
		}
		else
		{
			if(GlobalFunc.CalculateVibTime(SharedObject2.GetInstance().m_StateVibIndex))
			{
				if(m_Tension86_100)
				{
				
					GlobalFunc.SetVibrator("11");
					
					m_Tension0_40 = true;
					m_Tension41_70 = true;
					m_Tension71_85 = true;
							m_Tension86_100 = false;
				}
			}else
			{
						m_Tension0_40 = true;
					m_Tension41_70 = true;
				m_Tension71_85 = true;
				m_Tension86_100 = true;
			}
		}
		
		Ingame InGame = (Ingame)GetComponent("Ingame");	
		
		// At 0.9 or above, during the tutorial or at level "1", the tension-high popup opens once
		// while the reel is rolling. It is re-armed only by a fraction in [0.8, 0.9), so 0.92
		// shows it, 0.95 does not, and 0.85 re-arms it.
		if (per >= 0.9f)
		{
			CharacterInfoEx m_CharacterEX = GameObject.Find( "SceneManager" ).GetComponent<CharacterInfoEx>();
			if ((SharedObject2.GetInstance().m_IsTutorial|| m_CharacterEX.lvl == "1"))
			{
				if (m_TensionHigh && SharedObject2.GetInstance().bReelRoll)
				{
					SharedObject2.GetInstance().m_TutorialReel = false;
					GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_alarm").gameObject.SetActive(true);
					GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_alarm").FindChild("tension_high").gameObject.SetActive(true);
					SharedObject2.GetInstance().m_CurTensionValue = per;
					m_TensionHigh = false;
				}
			}
		} 
		else if (per >= 0.8f )
		{
			m_TensionHigh = true;
		}
		
		//튜토리얼 낮은 텐션
		if (per <= 0.1f)
		{
			// In the tutorial, the first fraction of 0.1 or below is stored once, and any value
			// above 0.1 re-arms it.
			if (SharedObject2.GetInstance().m_IsTutorial && m_TensionLow)
			{
				Debug.Log("@@@@@ m_TensionLow");
				SharedObject2.GetInstance().m_CurTensionValue = per;
				m_TensionLow = false;
			}
		}
		else
		{
			m_TensionLow = true;
		}
		
		//안내창 이후처리 
		if(per >= 0.8f)
		{
			// Crossing 0.8 turns on the alert effect and loop sound 13, and dropping below 0.8
			// turns both off. bTensionWarning makes each change happen once.
			if(bTensionWarning == false)
			{
				GameObject.Find("Ingame").GetComponent<Ingame>().m_FightingCamera.transform.Find("effect_tentionalert").gameObject.SetActive(true);
				GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(13,true);
				bTensionWarning = true;	
			}
		}
		else
		{
			if(bTensionWarning == true)
			{
				GameObject.Find("Ingame").GetComponent<Ingame>().m_FightingCamera.transform.Find("effect_tentionalert").gameObject.SetActive(false);
				GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(13);
				bTensionWarning = false;
			}
		}		
		
		// The shake is applied after the slider is set, so the returned fraction is the value
		// before the shake.
		CalcuationTensionAnimation();
		
		return per;
	}
	
	/// <summary>
	/// Moves the slider through a four-call cycle: rest, up, rest, down. m_bDir alternates the
	/// direction chosen at each rest. The offset is m_fShakeDefault plus the fish rate term plus
	/// the rarity term, so a default of 0.02, a rate term of 0.03 and a rarity term of 0.01 move
	/// the slider by 0.06.
	/// </summary>
	void CalcuationTensionAnimation()
	{
		if( m_iTensionAniDir == 0 )
		{
			if(m_bDir == true)
			{
				m_bDir = false;
				m_iTensionAniDir = -1;
			}
			else
			{
				m_bDir = true;
				m_iTensionAniDir = 1;
			}
		}		
		else if(m_iTensionAniDir == -1)
		{
			m_iTensionAniDir = 0;
			UISlider ss = (UISlider)m_UIIngame.m_RodGauge.GetComponent("UISlider");									    
			float fPresentSliderValue = ss.sliderValue;		
					    
			float variableValue = GameDataObject.GetInstance().m_fShakeDefault + (GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_iRate/GameDataObject.GetInstance().m_fShakeGraderevision) + (GameDataObject.GetInstance().m_Fish.m_FishInfo.m_iRarity/GameDataObject.GetInstance().m_fShakeRarityrevision) ;			
			// The shake moves whatever value SetTensionUI just wrote. The next SetTensionUI call
			// overwrites it, so the shake never builds up.
			ss.sliderValue =  fPresentSliderValue - variableValue;			
		}
		else if(m_iTensionAniDir == 1)
		{
			m_iTensionAniDir = 0;
			UISlider ss = (UISlider)m_UIIngame.m_RodGauge.GetComponent("UISlider");			
			
		    float fSharedObjectReturnvalue = SharedObject2.GetInstance().m_PlayerCurTension;		
		    float fPresentSliderValue = ss.sliderValue;
		    
		    float variableValue = GameDataObject.GetInstance().m_fShakeDefault + (GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_iRate/GameDataObject.GetInstance().m_fShakeGraderevision) + (GameDataObject.GetInstance().m_Fish.m_FishInfo.m_iRarity/GameDataObject.GetInstance().m_fShakeRarityrevision) ;
		    
			ss.sliderValue =  fPresentSliderValue + variableValue;			
		}
	}

	/// <summary>
	/// Label is shared with the down and side prompts, so hiding this prompt also hides their text.
	/// </summary>
	public void ShowUpSkillTouchUI(bool show)
	{
		if(show)
		{
			SkillTouchUI.transform.Find("ArrowUp").gameObject.SetActive(true);
			SkillTouchUI.transform.Find("Label").gameObject.SetActive(true);
		}
		else if(!show)
		{
			SkillTouchUI.transform.Find("ArrowUp").gameObject.SetActive(false);
			SkillTouchUI.transform.Find("Label").gameObject.SetActive(false);
		}
	}

	public void ShowDownSkillTouchUI(bool show)
	{
		if(show)
		{
			SkillTouchUI.transform.Find("ArrowDown").gameObject.SetActive(true);
			SkillTouchUI.transform.Find("Label").gameObject.SetActive(true);
		}
		else if(!show)
		{
			SkillTouchUI.transform.Find("ArrowDown").gameObject.SetActive(false);
			SkillTouchUI.transform.Find("Label").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// When showing, only the arrow for the chosen side is turned on and the other is left as it
	/// was. Hiding turns off both arrows and the label.
	/// </summary>
	public void ShowLeftRightSkillTouchUI(bool show, bool Left)
	{
		if(show)
		{
			if(Left)
				SkillTouchUI.transform.Find("ArrowLeft").gameObject.SetActive(true);
			else
				SkillTouchUI.transform.Find("ArrowRight").gameObject.SetActive(true);
			SkillTouchUI.transform.Find("Label").gameObject.SetActive(true);
		}
		else if(!show)
		{
			SkillTouchUI.transform.Find("ArrowLeft").gameObject.SetActive(false);
			SkillTouchUI.transform.Find("ArrowRight").gameObject.SetActive(false);
			SkillTouchUI.transform.Find("Label").gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Despite its name, fullHp is the fish's current HP, shown as a fraction of m_fStrength, for
	/// example 300 / 1200 = 0.25. A "+" heal label is then spawned and timestamped so that
	/// DeleteDamageEffect can remove it.
	/// </summary>
	public void SetFishHealthAllWays(float fullHp,float damage)
	{
		UISlider ss = (UISlider)m_UIIngame.m_FishHealthGauge.GetComponent("UISlider");
		
		float orgHp = GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fStrength;
		float per = fullHp / orgHp;		
		
		ss.sliderValue = per;
		
		DamageEffect DE;
		
		// DamageEffect is a struct here, so the list stores a copy holding the object and its
		// spawn time.
		DE.m_EffectObj = (GameObject)Instantiate(Resources.Load("2D/Prefebs/DamageHeal"));
		
		DE.m_EffectLifeTime = Time.time;
		DE.m_EffectObj.transform.parent= m_DamageEffectParent.transform;
					
		DE.m_EffectObj.GetComponent<UILabel>().text = "+" + Convert.ToInt32(damage);
		m_DamageEffectList.Add(DE);
	}

	//보스용 몬스터 로직
	public void SetBossFishHealthUI(float bossFishLife,float bossFishFullLife)
	{
		UISlider ss = (UISlider)m_UIIngame.m_FishHealthGauge.GetComponent("UISlider");
		// Boss health is drawn straight from the life and full life passed in, with no damage
		// label.
		ss.sliderValue = bossFishLife/bossFishFullLife;
	}

	/// <summary>
	/// Destroys heal labels 0.3 seconds after they spawn and drops them from the list.
	/// </summary>
	void DeleteDamageEffect()
	{
		for(int i=0; i<m_DamageEffectList.Count; i++)
		{
			if( m_DamageEffectList[i].m_EffectLifeTime+0.3f <=Time.time)
			{
				Destroy(m_DamageEffectList[i].m_EffectObj);
				m_DamageEffectList.Remove(m_DamageEffectList[i]);
			}
			
		}
	}
	
	/// <summary>
	/// Perfect-holding damage labels stay longer: they are removed 1.5 seconds after they spawn.
	/// </summary>
	void DeleteDamagePerfectholding()
	{
		for(int i=0; i<m_DamageEffectList_Perfect.Count; i++)
		{
			if(m_DamageEffectList_Perfect[i].m_EffectLifeTime_Perfect + 1.5f <=Time.time)
			{
				Destroy(m_DamageEffectList_Perfect[i].m_EffectObj_Perfect);
				m_DamageEffectList_Perfect.Remove(m_DamageEffectList_Perfect[i]);
			}
		}
	}

	/// <summary>
	/// Plays sound 35 and spawns a perfect-hold damage label under its parent. The label's local
	/// position and scale are reset after parenting so it sits at the parent's origin. The text is
	/// "-" plus the damage rounded with ties to even, so 12.5 shows "-12".
	/// </summary>
	public void SetPerfectHoldingDamageEffect(float _damage)	//데미지 표시부분
	{
		SceneManager.GetInstance().PlayEffectSound(35);
		GameObject LabelDamage;
		
		DamageEffect_Perfect DE = new DamageEffect_Perfect();
		DE.m_EffectObj_Perfect = (GameObject)Instantiate(Resources.Load("2D/Prefebs/DamagePerfectHold"));
		DE.m_EffectObj_Perfect.transform.parent = m_DamageEffectParent_Perfect.transform;		
		
		DE.m_EffectObj_Perfect.transform.localPosition = new Vector3 (0,0,0);
		DE.m_EffectObj_Perfect.transform.localScale = new Vector3 (1,1,1);
		
		DE.m_EffectLifeTime_Perfect = Time.time;
		
		LabelDamage  = DE.m_EffectObj_Perfect.transform.FindChild("Label_critical").gameObject;
		LabelDamage.GetComponent<UILabel>().text = "-" + Convert.ToInt32(_damage);
		
		DE.m_EffectObj_Perfect.SetActive(true);
		m_DamageEffectList_Perfect.Add(DE);
	}
}
