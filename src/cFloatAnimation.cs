/*
 * Drives a fishing float's bobbing, bite and catch timing. PlayAnimation(int) plays a clip chosen
 * by index from XmlDatabase. Entering ani03_swim starts a wait timer and a random fake-bite
 * countdown, unless a golden bait is selected, which plays bait effects instead. Update checks the
 * sink timer, the catch timeout, the fake bite and clip-end chaining, in that order, and does
 * nothing while SharedObject2.bCatch is set. After the sink, GetCatchTime grades the player's
 * delay against XML thresholds.
 */
using UnityEngine;

public class cFloatAnimation : MonoBehaviour 
{
	private	float		m_tChangeAnimation			= 0.0f;
	private	float		m_tStartAniTime				= 0.0f;
	
	public	string		m_sCurrAniname				= string.Empty;
	private	bool		m_bStartAnimation			 = false;
	/// <summary>
	/// Row of the clip last requested through PlayAnimation(int); clip-end chaining reads the next
	/// row from it, and it stays -1 until the first such call.
	/// </summary>
	private	int			m_iPlayIndex				   = -1;
	
	private	float		m_fMinWaitingTime			= 3.0f;
	private	float		m_fMaxWaitingTime			= 8.0f;
	
	private	float		m_fMinFakeRandomTime		= 0.5f;
	private	float		m_fMaxFakeRandomTime		= 1.5f;
	
	/// <summary>
	/// Makes the fake-bite vibration fire once per countdown.
	/// </summary>
	private	bool		m_VibFlage					= true;
	
	private	float		m_fWaitingTime				= 3.0f;
	
	private	bool		m_bReadyFake				= false;
	private	float		m_fFakeReadyTime			= 0.0f;
	
	private	float		m_fStartFakeReadyTime		= 0.0f;
	
	
	private	float		m_fStartWatingTime			= 0.0f;
	/// <summary>
	/// Armed by the first swim clip or by ResetWaitTime; while it is set, Update measures
	/// m_fWaitingTime from m_fStartWatingTime to decide when the float sinks.
	/// </summary>
	private	bool		m_bReadySinkTime			= false;
	
	private	float		m_fSinkTime					= 0.0f;
	/// <summary>
	/// Open catch window: set when the float sinks and, within this class, cleared only by the
	/// timeout in Update.
	/// </summary>
	private	bool		m_bEnableCatch				= false;
	
	/// <summary>
	/// Upper bounds, in seconds after the sink, for catch levels 1 to 4; GetCatchTime needs them in
	/// ascending order or some levels can never be returned.
	/// </summary>
	private	float[]		m_fCatchTime				= new float[4];
	
	private	CharacterInfoEx	m_CharInfoEx			= null;
	private	int		m_GuideLev						= 0;
	public	bool	m_TutorialFloat					= false;
	
	
	void Awake()
	{
		m_fMinWaitingTime = XmlDatabase.GetInstance().m_XmlCatchWaitTime.m_fCatchWaitTime_min;
		m_fMaxWaitingTime = XmlDatabase.GetInstance().m_XmlCatchWaitTime.m_fCatchWaitTime_max;
		
		m_fMinFakeRandomTime = XmlDatabase.GetInstance().m_XmlCatchWaitTime.m_fCatchFake_min;
		m_fMaxFakeRandomTime = XmlDatabase.GetInstance().m_XmlCatchWaitTime.m_fCatchFake_max;
		
		m_fCatchTime[0] = XmlDatabase.GetInstance().m_XmlCatchWaitTime.m_fCatchDamage_1;
		m_fCatchTime[1] = XmlDatabase.GetInstance().m_XmlCatchWaitTime.m_fCatchDamage_2;
		m_fCatchTime[2] = XmlDatabase.GetInstance().m_XmlCatchWaitTime.m_fCatchDamage_3;
		m_fCatchTime[3] = XmlDatabase.GetInstance().m_XmlCatchWaitTime.m_fCatchDamage_4;
		
		// Drawn once per float object and never reassigned in this class, so every sink on this
		// float uses the same wait.
		m_fWaitingTime = Random.Range(m_fMinWaitingTime, m_fMaxWaitingTime);
	}
	
	void Start()
	{
		m_CharInfoEx = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
		
		// Convert.ToInt32 throws if the GuideLevel setting is not numeric; Update compares the
		// value as a string with the character level.
		m_GuideLev = System.Convert.ToInt32(GameObject.Find("SceneManager").GetComponent<SettingTable>().GetValueBySettingName("GuideLevel"));
	}
	void Update ()
	{
	
		// Nothing here runs during a catch, and the stored start times are not shifted, so time
		// spent in that state still counts toward every timer afterward.
		if(SharedObject2.GetInstance().bCatch)
			return;
		
		// Sink: plays float clip 3 with vibration and sound. The tutorial branches and tutorial
		// steps 7 or 8 only disarm the timer and never open the catch window. The normal path
		// opens the window, records the sink time, cancels any pending fake bite and returns, so
		// the timeout and fake checks resume on the next frame.
		if (m_bReadySinkTime && (m_fStartWatingTime + m_fWaitingTime) < Time.time )
		{
			GlobalFunc.SetVibrator("4");
			
			PlayAnimation(3);
			
			GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(19, false);
			
			if(SharedObject2.GetInstance().m_IsTutorial) {
				
				GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_casting3").gameObject.SetActive(false);
				GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_casting2").gameObject.SetActive(true);
				SharedObject2.GetInstance().g_TutorialFloat = true;
				m_bReadySinkTime = false;
			}
			else if(SharedObject2.GetInstance().g_CurTutorialIndex == "7" ||SharedObject2.GetInstance().g_CurTutorialIndex == "8")
				m_bReadySinkTime = false;
			else
			{
				
				if(!SharedObject2.GetInstance().currentAuto)
				{
					if(m_CharInfoEx.lvl != m_GuideLev.ToString())
						GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_casting2").gameObject.SetActive(false);
				}
			
				m_bReadySinkTime = false;
				m_fStartWatingTime = 0.0f;
				
				m_bEnableCatch = true;
				
				m_fSinkTime = Time.time;
				SharedObject2.GetInstance().FloatSink = true;
				SharedObject2.GetInstance().AutoCatchWaitTime2 = Time.time;
				m_bReadyFake = false;
				m_fStartFakeReadyTime = 0.0f;
				m_fFakeReadyTime = 0.0f;
				
				return;
			}
		}
		
		
		// Catch timeout: in manual play outside the super raid guide, once m_fCatchMaxTime seconds
		// pass after the sink, this reports eCatchLevel_5 to Ingame, returns the fishing state to
		// ready and destroys the shared float. In auto play the window is not closed here.
		if(m_bEnableCatch && 
			!SharedObject2.GetInstance().g_SuperRaidGuide &&
			!SharedObject2.GetInstance().currentAuto  &&
			m_fSinkTime + XmlDatabase.GetInstance().m_XmlCatchWaitTime.m_fCatchMaxTime < Time.time )
		{
			
			Debug.Log("QA Catch TimeOver !!!");
			
			m_bEnableCatch = false;
			Ingame target = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
			target.CatchResult(eCatchLevel.eCatchLevel_5);
			
			SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
			SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_READY);
			
			GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_casting2").gameObject.SetActive(false);
			
			if(SharedObject2.GetInstance().g_FloatObject != null) // 파이어애니폴더 아이템 미리보기(사진촬영)때 nullexception 체크
			Destroy(SharedObject2.GetInstance().g_FloatObject);
		}
		
		
		
		// Fake bite: vibrates once, then after the random delay plays float clip 2 and character
		// animation 10; the return skips clip chaining for that frame.
		if(m_bReadyFake)
		{
			if(m_VibFlage)
			{
				GlobalFunc.SetVibrator("3");
				
				m_VibFlage = false;
			}
			
			
			if( m_fStartFakeReadyTime + m_fFakeReadyTime < Time.time )
			{
				m_bReadyFake = false;
				
				m_VibFlage = true;
				
				m_fFakeReadyTime = 0.0f;
				
				PlayAnimation(2);
				
				GameDataObject.GetInstance().m_MyCharacter.PlayAnimation( 10 );
				
				return;
			}
		}
		
		// Clip-end chaining: once the length of the last clip has passed, the next row of the
		// float animation table plays, and a next index of -1 ends the sequence.
		if(m_bStartAnimation == false) return;

		if(m_tStartAniTime + m_tChangeAnimation <= Time.time)
		{
		
			// In the tutorial with a non-tutorial float at tutorial step 1, a tip is shown and the
			// bait camera raised, but m_bStartAnimation stays set, so this block runs again on
			// every later frame.
			if(SharedObject2.GetInstance().m_IsTutorial && !m_TutorialFloat)
				{
					GameObject TutorialCam = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;//2015 추가
					GameObject TutorialTip = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("TutorialTip").gameObject;//2015 추가
					GameObject TutorialTip_lable = TutorialCam.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject;
					GameObject.Find("Castingpoint").transform.FindChild("CastingCamera").transform.FindChild("BaitRenderTarget").transform.FindChild("Camera").gameObject.GetComponent<Camera>().depth = 100;
					if(SharedObject2.GetInstance().g_TutorialNum == "1")
					{					
						GlobalFunc.ShowTutorial("5",TutorialTip_lable);
						TutorialCam.SetActive(true);
						
						if(GameObject.Find("Ingame") == true)
						{
							GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
							GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
							GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
							GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
						}
					}
					else
					{							
						m_bStartAnimation = false;
		
						stAnimation stInfo = XmlDatabase.GetInstance().GetFloatAnimationInfo(m_iPlayIndex);
		
						// The next row comes from GetAnimationInfo, and its m_iIndex is passed
						// back into PlayAnimation(int), which looks it up again in the float
						// table.
						if(stInfo.m_iNextIndex > -1)
						{
							stAnimation stTemp = XmlDatabase.GetInstance().GetAnimationInfo(stInfo.m_iNextIndex);
							PlayAnimation(stTemp.m_iIndex);
						}
						
						
					}
					
				}
				else
				{
						
						
						
					m_bStartAnimation = false;
	
					stAnimation stInfo = XmlDatabase.GetInstance().GetFloatAnimationInfo(m_iPlayIndex);
	
					if(stInfo.m_iNextIndex > -1)
					{
						stAnimation stTemp = XmlDatabase.GetInstance().GetAnimationInfo(stInfo.m_iNextIndex);
						PlayAnimation(stTemp.m_iIndex);
					}
				}
			
		}
	
	}
	
	
	/// <summary>
	/// Plays a clip by name; replaying the same name calls Stop first so that CrossFade restarts
	/// it. m_iPlayIndex is unchanged, so chaining after this clip follows the row of the last
	/// index-based call.
	/// </summary>
	public void PlayAnimation(string sAniname)
	{
		
		if (m_sCurrAniname == sAniname) {
			GetComponent<Animation>().Stop();
		}
        m_sCurrAniname = sAniname;
		
		AnimationClip clip = this.gameObject.GetComponent<Animation>().GetClip(m_sCurrAniname);
		
		m_tChangeAnimation = clip.length;
		m_tStartAniTime = Time.time;
		
		m_bStartAnimation = true;
		
		this.gameObject.GetComponent<Animation>().CrossFade(m_sCurrAniname);
	
	
	}
	
	/// <summary>
	/// Acts only while the swim clip is current: it arms the sink timer if it is not already
	/// running, keeping any existing start time, and always restarts the fake-bite countdown with a
	/// new random delay.
	/// </summary>
	public void ResetWaitTime()
	{
		if(m_bReadySinkTime == false && m_sCurrAniname == "ani03_swim")
		{
			m_bReadySinkTime = true;
			
			m_fStartWatingTime = Time.time;
			
		}
		
		
		if( m_sCurrAniname == "ani03_swim" )
		{
			m_bReadyFake = true;
			m_fFakeReadyTime = Random.Range(m_fMinFakeRandomTime, m_fMaxFakeRandomTime);
				
			m_fStartFakeReadyTime = Time.time;
		}
		
	}
	
	
	
	
	//Unity Animation Duplicate Issue.
	public void PlayAnimation(int iAniIndex)
	{
		
		stAnimation stAni = XmlDatabase.GetInstance().GetFloatAnimationInfo(iAniIndex);
		
		// Set before the null check, so an unknown index still becomes the chaining row while the
		// previous clip keeps playing.
		m_iPlayIndex = iAniIndex;
		
		if(stAni == null) { return; }
		
		m_sCurrAniname = stAni.m_sAnimationName[0];
		
		// First swim entry while not waiting. With a golden bait selected (non-empty mGBaitName),
		// this shows the paddle for the character's gender, character animation 7, the bait effect
		// and sound 28, and arms neither timer. Otherwise the fake and sink timers are armed. In
		// both cases the five golden-bait objects are hidden and the wait start is stamped.
		if(!m_bReadySinkTime &&
			m_sCurrAniname == "ani03_swim")
		{
			bool gbaitToFloat = false;
			
			if(useSelectInfo.mGBaitName.CompareTo(string.Empty) != 0)
				gbaitToFloat = true;
			
			if(gbaitToFloat)
			{
				//2015 수정
				if(SharedObject2.GetInstance().CharacterGender == "M")
				{
					GameObject.Find("Ingame").GetComponent<Ingame>().man_paddle.SetActive(true);
				}
				else if(SharedObject2.GetInstance().CharacterGender == "F")
				{
					GameObject.Find("Ingame").GetComponent<Ingame>().woman_paddle.SetActive(true);
				}
				
				GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(7);
				
				
				GameObject.Find("Ingame").GetComponent<Ingame>().gbait_effect.SetActive(true);
				
				GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(28, false);
			}
			else
			{
				m_bReadyFake = true;
			
			
				m_bReadySinkTime = true;
			}
			
			GameObject.Find("Ingame").GetComponent<Ingame>().m_A2020_3_Gbait_1.SetActive(false);
			GameObject.Find("Ingame").GetComponent<Ingame>().m_A2030_3_Gbait_2.SetActive(false);
			GameObject.Find("Ingame").GetComponent<Ingame>().m_A2040_3_Gbait_3.SetActive(false);
			GameObject.Find("Ingame").GetComponent<Ingame>().m_A2050_3_Gbait_4.SetActive(false);
			GameObject.Find("Ingame").GetComponent<Ingame>().m_A2060_3_Gbait_5.SetActive(false);
			
			
			
			m_fStartWatingTime = Time.time;
		}
		
		
		// Every swim play draws a new fake delay, even while already waiting, but the fake bite
		// fires only if m_bReadyFake was set.
		if(m_sCurrAniname == "ani03_swim")
		{
			
			
			m_fFakeReadyTime = Random.Range(m_fMinFakeRandomTime, m_fMaxFakeRandomTime);
				
			m_fStartFakeReadyTime = Time.time;
		}
		
		AnimationClip clip = this.gameObject.GetComponent<Animation>().GetClip(m_sCurrAniname);
		
		m_tChangeAnimation = clip.length;
		m_tStartAniTime = Time.time;
		
		m_bStartAnimation = true;
		
		this.gameObject.GetComponent<Animation>().CrossFade(m_sCurrAniname);
		
		
		
	}
	
	/// <summary>
	/// Grades the time since the sink. With thresholds of 0.3, 0.6, 1.0 and 1.5 s and 0.8 s
	/// elapsed, the first two checks fail and eCatchLevel_3 is returned; past 1.5 s, or with no
	/// open window, the result is eCatchLevel_5.
	/// </summary>
	public eCatchLevel GetCatchTime()
	{
		eCatchLevel eCurLevel = eCatchLevel.eCatchLevel_5;
		
		if(m_bEnableCatch)
		{
			if( ((Time.time-m_fSinkTime) >= 0) && (Time.time-m_fSinkTime) <= m_fCatchTime[0] )
			{
				eCurLevel = eCatchLevel.eCatchLevel_1;
				
			}
			else if( ((Time.time-m_fSinkTime) > m_fCatchTime[0]) && (Time.time-m_fSinkTime) <= m_fCatchTime[1] )
			{
				eCurLevel = eCatchLevel.eCatchLevel_2;
				
			}
			else if( ((Time.time-m_fSinkTime) > m_fCatchTime[1]) && (Time.time-m_fSinkTime) <= m_fCatchTime[2] )
			{
				eCurLevel = eCatchLevel.eCatchLevel_3;
			}
			
			else if( ((Time.time-m_fSinkTime) > m_fCatchTime[2]) && (Time.time-m_fSinkTime) <= m_fCatchTime[3] )
			{
				eCurLevel = eCatchLevel.eCatchLevel_4;
			}
			else if( ((Time.time-m_fSinkTime) > m_fCatchTime[3]) )
			{
				eCurLevel = eCatchLevel.eCatchLevel_5;
			}
		}
		
		return eCurLevel;
		
	}
	
}
