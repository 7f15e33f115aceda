/*
 * Drives the hooked fish through a fight, frame by frame. It slides the fish sideways through
 * stay, left and right move patterns, pulls it during a distance skill, and picks the fight state
 * (Normal, Rage, Crazy, Hide, Grogy) that other code reads through the getters. Start must run
 * before Reset or Update, because it loads the pattern struct and the RageTable, RageSystem and
 * FishMovePatten components they use. Outside the tutorial, the state is rerolled whenever its
 * timed window ends, using table weights shifted by the rage gauge. In the tutorial, the state
 * follows fish health thresholds instead, and each choice is pushed to the Ingame UI.
 */
using System;
using UnityEngine;

public class cFightingFish : MonoBehaviour
{
    #region Title:멤버 변수
    /// <summary>
    /// Direction flag: Reset sets it at random, and ResetTurn flips it. m_fTurnTime is a random 2
    /// to 4 second span measured from m_fStartTurn.
    /// </summary>
    private bool              m_bDir = new bool();
    private float             m_fTurnTime = new float();
    private float             m_fStartTurn = new float();
    private float             m_fAccumTime = new float();
    /// <summary>
    /// Per-state data for the current fish: min and max durations, roll percentages, tension
    /// factors and the hide accumulation value. It is filled in Start.
    /// </summary>
    private stFightingFishPattern m_stFishPattern;

    /// <summary>
    /// Time.time at which the current state window began.
    /// </summary>
    private float             m_fStartPatternTime = new float();
    /// <summary>
    /// Length of the current state window in seconds, not an absolute time. Update rerolls once
    /// start plus length is less than Time.time.
    /// </summary>
    private float             m_fEndPatternTime = new float();    
    
    /// <summary>
    /// Current fight state, also returned by GetFishState and pushed to the Ingame UI.
    /// </summary>
    public eFightingFishState m_eFishState = eFightingFishState.eFightingFishState_Normal;


    /// <summary>
    /// While true, Update only moves the fish for the distance skill and returns early, skipping
    /// state selection and pattern movement.
    /// </summary>
    public bool               bDistanceSkill = new bool();
    /// <summary>
    /// While true, Update skips state selection and the UI update. It is cleared when the shared
    /// skill timer runs out.
    /// </summary>
    public bool               bSkillEffectWait = new bool(); //스킬 이펙트에 맞았을때 잠시 벨리시티 셋팅을 막는다.
    public bool               bSkillActivity = new bool(); // 스킬이펙트 발동후 + sec 까지 관련된 체크를 하지 않는다.
    

    /// <summary>
    /// Duration and start time shared by the distance skill, bSkillEffectWait and bSkillActivity.
    /// Starting any one of them restarts the timer for all three.
    /// </summary>
    private float             skilleffecttime = new float();
    private float             startskilleffecttime = new float();
    /// <summary>
    /// Total distance for the current distance skill, already divided by m_fDistanceValue in
    /// StartSkillEffectDistance.
    /// </summary>
    private float             OffsetDistance = new float();
    /// <summary>
    /// Fraction of the skill time already applied. Each frame moves only the new part, so the
    /// slices add up to OffsetDistance.
    /// </summary>
    private float             prevMoveRatio = new float();

    /// <summary>
    /// Set from the state at the top of each Update: true for Normal, Rage and Crazy, false for
    /// Grogy and Hide.
    /// </summary>
    private bool              fishMove = false;

    
    /// <summary>
    /// The initial 40 is replaced in Start by rarity times rate.
    /// </summary>
    private float              m_fMeterPerSecond = 40;

    // Fish 전용 패턴을 사용하기 위해 추가된 변수(Start)
    // Fish 가 자유롭게 움직이며 일정 시간이 지나면 Normal 패턴 <--> Stay 패턴으로 변경된다.
    private bool m_FishStayFlage                  = false;       // fish stay 상태 flage
    /// <summary>
    /// SetFishPatten leaves at most one of the three flags true. When all are false, as before the
    /// first roll, FightingFishMove takes the rightward branch.
    /// </summary>
    private bool m_FishMoveLeft                   = false;       // fish left 상태 flage
    private bool m_FishMoveRight                  = false;       // fish right 상태 flage

    /// <summary>
    /// Seconds since the last move-pattern roll, compared by TimeChecker with m_FishPattenTime.
    /// </summary>
    private float m_FishPattenTimer               = 0f;          // 패턴 체크 타이머
    private float m_FishPattenTime                = 0f;          // 각 패턴이 유지될 시간 값
    /// <summary>
    /// Starts true, so the first Update rolls a move pattern before moving the fish.
    /// </summary>
    private bool  m_FishPattenStart               = true;        // 패턴이 바뀔수 있게 만들어주는 플래그

    private RageTable m_RageTable                 = null;        // RageTable 참조
    private RageSystem m_RageSystem               = null;        // RageSystem 참조

    /// <summary>
    /// These four weights are recomputed by SetFishStateByRageGege before each roll. They are used
    /// as consecutive ranges on a 0 to 100 roll, in the order Normal, Rage, Crazy, Hide.
    /// </summary>
    private float      m_CrazyPattenValue         = 0f;          // 현재 진행되는 RageGage에 의한 Crazy 패턴진행 변수
    private float      m_RagePattenValue          = 0f;          // 현재 진행되는 RageGage에 의한 Rage 패턴진행 변수
    private float      m_NormalPattenValue        = 0f;          // 현재 진행되는 RageGage에 의한 Normal 패턴진행 변수
    private float      m_HidePattenValue          = 0f;          // 현재 진행되는 RageGage에 의한 Hide 패턴진행 변수

    private bool       m_ChangeFishPatten         = false;       // 한번 체인지한 firsh Patten 은 무조선 체인지 시켜 준다.
    private float      m_ChangeFishPattenTime     = 0;

    private FishMovePatten m_FishMovePattenTable  = null;        // FishMovePatten 테이블 참조
    // Fish 전용 패턴을 사용하기 위해 추가된 변수(End)

    #endregion

    #region Title:Unity Function - Start()
    /*---------------------------------------------------------------------------------------------
	 * desc : Start Function                                                               (Private)
	-----------------------------------------------------------------------------------------------*/
	void Start()
    {
        Debug.Log("*** cFightingFish.Start() ***");

        // Pattern numbers in fish info are 1-based, and the XML lookup is 0-based, so pattern 1
        // reads entry 0.
        m_stFishPattern = XmlDatabase.GetInstance().GetXmlFishPattern(GameDataObject.GetInstance().m_Fish.m_FishInfo.m_iPattern - 1);
       GameDataObject.GetInstance().m_Fish.m_FishInfo.m_iRarity = System.Convert.ToInt32(SharedObject2.GetInstance().curFishRarity);
        // Example: rarity 3 and rate 10 give 30.
        m_fMeterPerSecond = GameDataObject.GetInstance().m_Fish.m_FishInfo.m_iRarity * GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_iRate;

        // Fish 전용 패턴을 사용하기 위해 추가된 부분(Start)
        m_RageTable = GameObject.Find("SceneManager").GetComponent<RageTable>();
        // GameObject.Find returns null when no object has that name, so SceneManager and Ingame
        // must be in the scene before Start runs, or GetComponent throws.
        m_RageSystem = GameObject.Find("Ingame").GetComponent<RageSystem>();
        m_FishMovePattenTable = GameObject.Find("SceneManager").GetComponent<FishMovePatten>();

        // Replaces the default of 100 with the value for the current fish.
        fTesion_Regi_Descend = SharedObject2.GetInstance().m_FishInfo.Tesion_Regi_Descend;
        Debug.Log("==> cFightingFish.fTesion_Regi_Descend::" + fTesion_Regi_Descend);
        // Fish 전용 패턴을 사용하기 위해 추가된 부분(End)
    }
    #endregion

    #region Title:Reset function
    /// <summary>
    /// Starts a fight: a random direction, a fresh 2 to 4 second turn span, and a Normal window
    /// with a random length between the pattern's normal min and max. It also sends Normal to the
    /// UI and sets bFight. It reads m_stFishPattern, so Start must already have run.
    /// </summary>
    public void Reset()
    {
        // 몇가지 값들을 초기화한다.
        int iTurn = UnityEngine.Random.Range(0, 2);
        if (iTurn == 0)
        {
            m_bDir = false;
        }
        else
        {
            m_bDir = true;
        }

        m_fTurnTime = UnityEngine.Random.Range(2.0f, 4.0f);
        m_fStartTurn = UnityEngine.Time.time;
        m_fStartPatternTime = UnityEngine.Time.time;
        // This is a duration. Update compares start plus this length with Time.time.
        m_fEndPatternTime = UnityEngine.Random.Range(m_stFishPattern.m_fNormalMinTime, m_stFishPattern.m_fNormalMaxTime);
        m_eFishState = eFightingFishState.eFightingFishState_Normal;

       
        Ingame Ingamescript = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
        Ingamescript.SetFishPatternUI(m_eFishState);
        
        // Fish 전용 패턴을 사용하기 위해 추가된 부분(Start)
        m_eFishState = eFightingFishState.eFightingFishState_Normal;
        // Fish 전용 패턴을 사용하기 위해 추가된 부분(End)

        SharedObject2.GetInstance().bFight = true;
        
    }
    #endregion

    #region Title:StartSkillEffectDistance (거리가 있는 스킬이펙트 발동.)
    /// <summary>
    /// Starts a one-second pull. Example: dis 20 with m_fDistanceValue 2 gives OffsetDistance 10,
    /// spread over the frames of that second in proportion to elapsed time.
    /// </summary>
    public void StartSkillEffectDistance(float dis)
    {
        // If m_fDistanceValue is zero, float division gives infinity or NaN rather than an
        // exception.
        dis /= GameDataObject.GetInstance().m_fDistanceValue;
        bDistanceSkill = true;
        startskilleffecttime = Time.time;
        skilleffecttime = 1.0f;
        OffsetDistance = dis;
        prevMoveRatio = 0.0f;
    }
    /// <summary>
    /// Marks a skill as active for the given seconds. It reuses the shared timer, so it also
    /// shortens or extends a running distance pull or wait.
    /// </summary>
    public void SetSkillEffectTime(float time)
	{
        bSkillActivity = true;
        skilleffecttime = time;
        startskilleffecttime = Time.time;
    }
    #endregion

    #region Title:GetSkillDistance (거리가 잇는 스킬이펙트 작동중인지 검사.) 
    public bool GetSkillDistance()
    {
        return bDistanceSkill;
    }
    #endregion

    #region Title:GetSkillEffect
    public bool GetSkillEffect()
    {
        return bSkillEffectWait;
    }
    #endregion

    #region Title:GetSkillActivity
    public bool GetSkillActivity()
    {
        return bSkillActivity;
    }
    #endregion

    #region Title:GetFishState (Fish 의 현재 상태 얻어오기.)
    public eFightingFishState GetFishState()
    {
        return m_eFishState;
    }
    #endregion

    #region Title:Lost Index & Result em Pattern Change by Sec
    float m_FishHideTime = 0f;
    public float fTesion_Regi_Descend = 100f;
    bool  m_SkillTutorial = true;
    #endregion
    
    #region Title:Unity Function - Update()
    /*---------------------------------------------------------------------------------------------
     * desc : Update Function                                                              (Privat)
    -----------------------------------------------------------------------------------------------*/
    void Update()
    {
       // Once remaining strength reaches zero, the fish is frozen: no skill pull, no movement and
       // no state change.
       if ( GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength <= 0.0f)
         return;
        
        #region Title:튜토리얼 물고기의 상태에 따른 낚는시간 추가
        if (SharedObject2.GetInstance().m_IsTutorial && m_eFishState == eFightingFishState.eFightingFishState_Hide)
        {    

           
             m_FishHideTime += Time.deltaTime;

            if (m_FishHideTime >= 5.0f)
            {
            }
        }
        #endregion

        if (bDistanceSkill)
        {
            // The pull ends on the first frame after start plus duration. Until then ratio stays
            // at or below 1, so the total movement never exceeds OffsetDistance.
            if (startskilleffecttime + skilleffecttime < Time.time)
            {
                bDistanceSkill = false;
            }
            else
            {
                GameObject character = GameDataObject.GetInstance().m_MyCharacter.GetCharacterObject();

                Vector3 pos = character.transform.position;

                
                Vector3 fishpos = GameDataObject.GetInstance().m_Fish.GetFightingFishPos();
                float dis = Vector3.Distance(pos, fishpos);

                Debug.Log("before fish ----------------> character  distance : " + dis);

                // Unit vector from the character to the fish, so only the slice length sets how
                // far the position changes.
                Vector3 distqnce = fishpos - pos;
                distqnce.Normalize();

                // Example: OffsetDistance 10, previous ratio 0.30 and current ratio 0.35 give
                // ratiooffset 0.05, so the fish moves 0.5 this frame.
                float ratio = (Time.time - startskilleffecttime) / skilleffecttime;
                float ratiooffset = ratio - prevMoveRatio;
                prevMoveRatio = ratio;

                float distance = OffsetDistance * ratiooffset;
                
                Debug.Log("Total Move  : " + OffsetDistance);
                Debug.Log("Jerk Time Ratio : " + ratio);
                Debug.Log("ratioOffset : " + ratiooffset);
                Debug.Log("1 Tic fish move distance : " + distance);
                
                distqnce.Normalize();
                GameDataObject.GetInstance().m_Fish.SubFighingFishPos(-1.0f * distqnce * distance);

                fishpos = GameDataObject.GetInstance().m_Fish.GetFightingFishPos();

                Debug.Log("vfishpos : " + fishpos);

                dis = Vector3.Distance(pos, fishpos);

                Debug.Log("after fish ----------------> character  distance : " + dis);
            }
            // Returning here skips the wait and activity timers, the move pattern and state
            // selection for the whole pull.
            return;
        }

        // These checks use the same start and duration as the distance skill, so whichever skill
        // call came last decides when both flags clear.
        if (bSkillEffectWait)
        {
            if( startskilleffecttime + skilleffecttime < Time.time)
            {
                bSkillEffectWait = false;
            }
        }

        if( bSkillActivity)
        {
            if( startskilleffecttime + skilleffecttime < Time.time)
            {
                bSkillActivity = false;
            }
        }

        Vector3 curpos = this.transform.position;

        switch (m_eFishState)
        {
            case eFightingFishState.eFightingFishState_Normal:
            case eFightingFishState.eFightingFishState_Rage:
            case eFightingFishState.eFightingFishState_Crazy:
                if (fishMove == false)
                {
                    fishMove = true;
                }
                break;
            case eFightingFishState.eFightingFishState_Grogy:
                if (fishMove == true)
                {
                    fishMove = false;
                }
                break;
            case eFightingFishState.eFightingFishState_Hide:
                if (fishMove == true)
                {
                    fishMove = false;
                }
                break;
            default:
                break;
        }

        // Fish 의 패턴체크를 위한 부분(Start)
        if (m_FishPattenStart)
        {
            SetFishPatten();
            m_FishPattenStart = false;
        }

        // TimeChecker runs before the move, so a roll it requests takes effect on the next frame's
        // SetFishPatten call.
        TimeChecker();
        FightingFishMove();
        // Fish 의 패턴체크를 위한 부분(End)
        if (m_eFishState != eFightingFishState.eFightingFishState_Grogy)
        {
            if (bSkillEffectWait == false)
            {
                Ingame Ingamescript = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
                // In the tutorial, health is read each frame and mapped straight to a state, with
                // no timed windows or rage weights.
                if (SharedObject2.GetInstance().m_IsTutorial)
                {
                    // Scene Ingame의 Distancebar를 기준으로 Fish Patten 변화 리스트
                    #region Title:DistanceBar 기준 Fish Patten 변화 리스트
                    float curfishhealth = Ingamescript.GetCurFishHelth();


                    // Health appears to be a fraction. Example: 0.75 gives Rage, 0.9 or 0.62 give
                    // Normal, 0.5 gives Normal, and 0 or less gives Grogy.
                    if (curfishhealth <= 0.8f && curfishhealth >= 0.63f)
                    {
                        m_eFishState = eFightingFishState.eFightingFishState_Rage;
                    }
                    else if (curfishhealth <= 0.7f && curfishhealth >= 0.65f)
                    {
                        if (SharedObject2.GetInstance().g_TutorialNum == "2")
                        {
                            m_eFishState = eFightingFishState.eFightingFishState_Hide;
                        }
                    }
                    else if (curfishhealth <= 0.6f)
                    {
                        if (curfishhealth <= 0.0f)
                        {
                            m_eFishState = eFightingFishState.eFightingFishState_Grogy;
                        }
                        else
                        {
                            // Shows tip 12 once, only in tutorial 2, the first time health is at
                            // or below 0.6 and above 0. Because the flag is cleared only in that
                            // branch, other tutorials check again each frame.
                            if (curfishhealth <= 0.6f && m_SkillTutorial)
                            {
                                // Find and FindChild return null for a missing name, so this
                                // object chain must exist in the tutorial scene.
                                GameObject tuttext = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                                GameObject textbox = tuttext.transform.FindChild("Anchor").
                                                                         transform.FindChild("TutorialTip").
                                                                         transform.FindChild("Panel_Tip").
                                                                         transform.FindChild("Label_tip").gameObject;

                                GameObject tool = GameObject.Find("Tutorial_TextBox").transform.
                                                                 FindChild("Camera").
                                                                 transform.FindChild("Anchor").
                                                                 transform.FindChild("TutorialTip").gameObject;
                                if (SharedObject2.GetInstance().g_TutorialNum == "2")
                                {
                                    tuttext.SetActive(true);
                                    if (GameObject.Find("Ingame"))
                                    {
                                        // Hides the range and tension alarm popups, then their
                                        // parent, before the skill tip is shown.
                                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
                                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
                                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
                                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
                                    }
                                    GlobalFunc.ShowTutorial("12", textbox);
                                    m_SkillTutorial = false;
                                    SharedObject2.GetInstance().m_StopIngame = true;
                                    SharedObject2.GetInstance().m_TutorialReel = false;
                                }
                            }
                            // Whether or not the tip was shown, health in (0, 0.6] always gives
                            // Normal.
                            m_eFishState = eFightingFishState.eFightingFishState_Normal;
                        }
                    }
                    else
                    {
                        m_eFishState = eFightingFishState.eFightingFishState_Normal;
                    }
                    Ingamescript.SetFishPatternUI(m_eFishState); 
                    #endregion
                }
                else
                {
                    #region Title:RageTable 기준 Fish Patten 변화 리스트
                    
                    // RageTable 을 기준으로 Fish 의 Patten 을 진행
                    float _curfishhealt = Ingamescript.GetCurFishHelth();

                    // Outside the tutorial, a new state is chosen only when the current window has
                    // elapsed. The window restarts at once, even if no branch below matches.
                    if (m_fStartPatternTime + m_fEndPatternTime < Time.time)
                    {
                        // Fish가 어떤 Patten 으로 갈것인가를 결정
                        SetFishStateByRageGege();

                        m_fStartPatternTime = Time.time;
                        // Example with weights Normal 50, Rage 20, Crazy 15, Hide 15: a roll of 40
                        // gives Normal, 60 gives Rage, 80 gives Crazy and 90 gives Hide. If the
                        // weights add up to less than the roll, no branch matches, and the state
                        // and the old window length are kept.
                        float Value = UnityEngine.Random.Range(0, 100f);

                        // 물고기의 남은 피가 0 혹은 0 미만 이면 강제로 Grogy Patten 으로 들어간다.
                        #region Title:물고기의 남은 피가 0 이하인 경우
                        if (GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength <= 0.0f)
                        {
                            m_eFishState = eFightingFishState.eFightingFishState_Grogy;
                        }
                        #endregion
                        // 가지고 있는 5개의 패턴을 주사위 굴리듯이 계산한다.
                        // 나머지 패턴은 백분율로 (Normal 기준으로 Normal 의 기준만큼 100 - Normal 의 수치 만큼 Rage + Crazzy + 
                        else if (Value >= 0f && Value <= m_NormalPattenValue)
                        {
                            m_eFishState = eFightingFishState.eFightingFishState_Normal;
                            m_fEndPatternTime = UnityEngine.Random.Range(m_stFishPattern.m_fNormalMinTime, m_stFishPattern.m_fNormalMaxTime);
                        }
                        else if (Value > m_NormalPattenValue && Value <= (m_NormalPattenValue+m_RagePattenValue))
                        {
                            m_eFishState = eFightingFishState.eFightingFishState_Rage;
                            // Each entry into Rage, Crazy or Hide calls RageGageMinus with its own
                            // table key.
                            m_fEndPatternTime = UnityEngine.Random.Range(m_stFishPattern.m_fRageMinTime, m_stFishPattern.m_fRageMaxTime);
                            //-- Rage 상태에 들어가면 RageGage가 감소 한다.
                            m_RageSystem.RageGageMinus("Fish_Changerage_Rage_Dec", 0);
                        }
                        else if (Value > (m_NormalPattenValue + m_RagePattenValue) && Value <= (m_NormalPattenValue + m_RagePattenValue + m_CrazyPattenValue))
                        {
                            m_eFishState = eFightingFishState.eFightingFishState_Crazy;
                            m_fEndPatternTime = UnityEngine.Random.Range(m_stFishPattern.m_fCrazyMinTime, m_stFishPattern.m_fCrazyMaxTime);
                            //-- Crazy 상태에 들어가면 RageGage가 감소 한다.
                            m_RageSystem.RageGageMinus("Fish_Changecrazy_Rage_Dec", 0);
                            
                        }
                        else if (Value > (m_NormalPattenValue + m_RagePattenValue + m_CrazyPattenValue) &&
                                 Value <= (m_NormalPattenValue + m_RagePattenValue + m_CrazyPattenValue + m_HidePattenValue))
                        {
                            m_eFishState = eFightingFishState.eFightingFishState_Hide;
                            m_fEndPatternTime = UnityEngine.Random.Range(m_stFishPattern.m_fHideMinTime, m_stFishPattern.m_fHideMaxTime);
                            
                            //-- Skill Before Rage 상태에 들어가면 대한 RageGage 의 상승하락을 체크 한다.
                            m_RageSystem.RageGageMinus("Fish_ChangeSbg_Rage_Dec", 0);
                        }
                    }
                    // The UI gets the state every frame, not only when a roll changes it.
                    Ingamescript.SetFishPatternUI(m_eFishState);
                }
                    #endregion
            }
        }
    }
    #endregion

    #region Title:GetFishTensionOffset (Fish 긴장, 경계 수치 처리.)
    /// <summary>
    /// Only Crazy uses the rage tension factor. Every other state, Rage included, gets the normal
    /// factor.
    /// </summary>
    public float GetFightingFishTensionOffset()
    {
        if (m_eFishState == eFightingFishState.eFightingFishState_Crazy)
        {
            return m_stFishPattern.m_fRageTensionFactor;
            
        }
        return m_stFishPattern.m_fNormalTensionFactor;

    }
    #endregion

    #region Title:GetFishHideValue (낚시시 Fish 의 Hide 상태에 대한 긴장 수치 처리 연산값.)
    /// <summary>
    /// Returns the pattern's hide accumulation value whatever the current state is.
    /// </summary>
    public float GetFightingFishHideValue()
    {
        return m_stFishPattern.m_fHideAccumValue;
    }
    #endregion

    #region Title:ResetTurn (Fish 의 회전상태를 처리)
    /// <summary>
    /// Flips direction, clears the accumulated time and starts a new random 2 to 4 second turn span
    /// from now.
    /// </summary>
    private void ResetTurn()
    {
        if (m_bDir == false)
        {
            m_bDir = true;
            
        }
        else
        {
            m_bDir = false;
        }
        m_fAccumTime = 0.0f;
        m_fStartTurn = UnityEngine.Time.time;
        m_fTurnTime = UnityEngine.Random.Range(2.0f, 4.0f);
    }
    #endregion
    
    #region Fish 의 내부 패턴 처리 함수(Start)
    /// <summary>
    /// Rolls the sideways move pattern. It runs when TimeChecker's time is used up and when the
    /// fish hits a horizontal edge; the edge call does not reset the timer.
    /// </summary>
    public void SetFishPatten()
    {
        // Per is 0 to 99. The stay check uses >=, so a stay percentage of 30 matches rolls 0 to
        // 30, 31 of 100 values.
        int Per                 = UnityEngine.Random.Range(0, 100);

        FishMovePattenData data = m_FishMovePattenTable.GetFishMovePattenValueByType(SharedObject2.GetInstance().m_FishInfo.m_FishType);
        // The integer Range excludes its max. Example: min 3 and max 6 give 3, 4 or 5 seconds; min
        // equal to max gives min.
        m_FishPattenTime        = UnityEngine.Random.Range( System.Convert.ToInt32(data.m_FishMoveMin), System.Convert.ToInt32(data.m_FishMoveMax));
        
        if (System.Convert.ToInt32(data.m_FishStayPer) >= Per)
        {
             m_FishStayFlage    = true;
             m_FishMoveLeft     = false;
             m_FishMoveRight    = false;
        }
        else if (m_FishStayFlage == true)
        {
            if (Per <= 50)
            {
                m_FishMoveLeft  = true;
                m_FishStayFlage = false;
                m_FishMoveRight = false;
            }
            else
            {
                m_FishMoveLeft  = false;
                m_FishMoveRight = true;
                m_FishStayFlage = false;
            }
        }
        else
        {
            // A moving fish reverses only when the reverse percentage is >= Per. Otherwise it
            // keeps its direction. When no direction is set yet, a reverse roll picks left.
            if (System.Convert.ToInt32(data.m_ReversMovePer) >= Per)
            {
                if (m_FishMoveLeft == true)
                {
                    m_FishMoveLeft  = false;
                    m_FishMoveRight = true;
                    m_FishStayFlage = false;
                }
                else
                {
                    m_FishMoveLeft  = true;
                    m_FishMoveRight = false;
                    m_FishStayFlage = false;
                }
            }
        }
    }

    /// <summary>
    /// Counts frame time. Once the span is reached, it asks Update to roll next frame and restarts
    /// from 0. A span of 0 makes it roll every frame.
    /// </summary>
    private void TimeChecker()
    {
        m_FishPattenTimer += Time.deltaTime;

        if (m_FishPattenTimer >= m_FishPattenTime)
        {
            m_FishPattenStart = true;
            m_FishPattenTimer = 0;
        }
    }

    /// <summary>
    /// Moves the fish along x only, at deltaTime times the fish type's m_FishMoveMent times 2. Its
    /// y and z do not change.
    /// </summary>
    private void FightingFishMove()
    {
        //주어진 거리로만 fish 가 움직이게 
        if (m_FishStayFlage == true)
        {
            
        }
        else
        {
            if (m_FishMoveLeft == true)
            {
                FishTypeData data = GameDataObject.GetInstance().m_Fish.GetFishTypeData(SharedObject2.GetInstance().m_FishInfo.m_FishType);

                Vector3 vMyCurrentStay = transform.position;

                float StayOffset = UnityEngine.Time.deltaTime * data.m_FishMoveMent * 2f;

                vMyCurrentStay.x -= StayOffset;

                // The x limit grows with depth z. Example: z 48.8 gives ±9, and z 24.4 gives ±4.5.
                float DistancePosValue = ((this.transform.position.z / 48.8f)) * 9f;

                // At the edge, the fish is clamped to the limit and a new pattern is rolled. If
                // the roll keeps the same direction, the fish stays at the edge and rolls again
                // the next frame.
                if (vMyCurrentStay.x <= (-DistancePosValue))
                {
                    vMyCurrentStay.x = -DistancePosValue;
                    transform.position = vMyCurrentStay;

                    // 패턴이 바뀌도록 처리 
                    SetFishPatten();
                }
                else
                {
                    transform.position = vMyCurrentStay;
                }
            }
            else
            {
                FishTypeData data = GameDataObject.GetInstance().m_Fish.GetFishTypeData(SharedObject2.GetInstance().m_FishInfo.m_FishType);

                Vector3 vMyCurrentStay = transform.position;

                                float StayOffset = UnityEngine.Time.deltaTime * data.m_FishMoveMent * 2f;

                vMyCurrentStay.x += StayOffset;


                float DistancePosValue = ((this.transform.position.z / 48.8f)) * 9f;

                // Mirror of the left branch: clamp at +DistancePosValue, then roll a new pattern.
                if (vMyCurrentStay.x >= DistancePosValue)
                {
                    vMyCurrentStay.x = DistancePosValue;
                    transform.position = vMyCurrentStay;

                    // 패턴이 바뀌도록 처리 
                    SetFishPatten();
                }
                else
                {
                    transform.position = vMyCurrentStay;
                }
            }
        }
    }
    #endregion

    #region Fish 의 RageTable 에 대한 패턴연산에 대한 처리 함수
    /// <summary>
    /// Reads the rage gauge slider, looks up the matching RageTable row and shifts the pattern's
    /// base percentages by it. Table values are scaled by 100. Example: Normal 60 with a table
    /// value of 0.2 gives 40, lowering Normal. Rage 20 with 0.1 gives 30, because the other three
    /// weights are raised.
    /// </summary>
    void SetFishStateByRageGege()
    {
        RageTableData data  = m_RageTable.GetRageDataByRageGage(m_RageSystem.m_RageGage.GetComponent<UISlider>().sliderValue);

        m_NormalPattenValue = m_stFishPattern.m_fNormalPercent - (data.m_FishTypeNormalValue * 100.0f);
        m_RagePattenValue   = m_stFishPattern.m_fRagePercent   + (data.m_FishTypeRageValue * 100.0f);
        m_CrazyPattenValue  = m_stFishPattern.m_fCrazyPercent  + (data.m_FishTypeCrazyValue * 100.0f);
        m_HidePattenValue   = m_stFishPattern.m_fHidePercent   + (data.m_FishTypeHideValue * 100.0f);
    }
    #endregion
}
