/*
 * Shows the result screen after a caught fish is released and runs its timed parts.
 * SetReleaseFishScene fills in the fish's rarity stars, size, grade and name. It then calls
 * SetGrowItemInfo to lay out up to four costume growth slots and SetReleaseFishObj to arm the
 * auto-fishing countdown and clear the holder for the fish model, which SetReleaseFish later
 * scales and parents. Update works only while SharedObject2's AutoRelease is set: it steps a
 * five-to-one countdown, then leaves the tutorial for the main scene or restarts auto fishing, and
 * after a 0.7-second delay animates each slot's experience bar through StartExpAnimation. The
 * per-part Befor, Cur and LevUpCnt fields are the shared state: SetGrowItemInfo writes them and
 * StartExpAnimation advances them by reference each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity calls Update every frame and NGUI delivers OnClick to the GameObject whose collider was
/// pressed, so neither has a caller in this class; the public Set methods are the entry points that
/// load data into it.
/// </summary>
public class ClickFishReleaseBtn : MonoBehaviour
{
    // 성장템 정보 갖는 List
    public List<GrowCostumeData> m_GrowCostumeDataList = new List<GrowCostumeData>();
    /// <summary>
    /// Seconds Update waits before the experience bars start moving; SetGrowItemInfo and the
    /// all-max reset in Update both put the countdown back to this value.
    /// </summary>
    private const float DELAY_START_EXP_ANIM = 0.7f;
    /// <summary>
    /// Counts down in Update only while m_StartExpAni is false; when it reaches zero or below, the
    /// bars start.
    /// </summary>
    private float delay_startExpAnimCnt = DELAY_START_EXP_ANIM;
    // 성장템 오브젝트
    public GameObject m_GrowPointObj;
    public GameObject m_GrowAccObj;
    public GameObject m_GrowHairObj;
    public GameObject m_GrowPantsObj;        
    public GameObject m_GrowUpperObj;
    // 진행률 오브젝트 
    public GameObject m_GrowAccProgress;
    public GameObject m_GrowHairProgress;
    public GameObject m_GrowPantsProgress;        
    public GameObject m_GrowUpperProgress;    
    /// <summary>
    /// Holder for the released fish model: SetReleaseFishObj destroys its old children and
    /// SetReleaseFish attaches the new model under it.
    /// </summary>
    public GameObject m_ReleaseFishDummy;
    // 경험치 차는 에니메이션을 위한 변수 선언
    
    private float m_AccBeforMaxExp = 0.0f;
    /// <summary>
    /// In this block and the three below, BeforExp is the value the bar is drawn from, and
    /// StartExpAnimation moves it toward CurExp. BeforMaxExp is the bar's full value and is
    /// replaced by CurMaxExp after each completed fill. LevUpCnt counts the fills still to play,
    /// starting at current growth minus previous growth.
    /// </summary>
    private float m_AccBeforExp = 0.0f;
    private float m_AccCurMaxExp = 0.0f;
    private float m_AccCurExp = 0.0f;        
    private int m_AccLevUpCnt = 0;

    /// <summary>
    /// Hair fields, with the same roles as the accessory fields above; the pants and upper blocks
    /// follow the same layout.
    /// </summary>
    private float m_HairBeforMaxExp = 0.0f; 
    private float m_HairBeforExp = 0.0f;    
    private float m_HairCurMaxExp = 0.0f;
    private float m_HairCurExp = 0.0f;        
    private int m_HairLevUpCnt = 0;

    private float m_PantsBeforMaxExp = 0.0f;
    private float m_PantsBeforExp = 0.0f;
    private float m_PantsCurMaxExp = 0.0f;
    private float m_PantsCurExp = 0.0f;        
    private int m_PantsLevUpCnt = 0;

    private float m_UpperBeforMaxExp = 0.0f;
    private float m_UpperBeforExp = 0.0f;
    private float m_UpperCurMaxExp = 0.0f;
    private float m_UpperCurExp = 0.0f;        
    private int m_UpperLevUpCnt = 0;

    private float m_ExpAniValue = 0.0f;    // 경험치 에니메이션 증가치 변수

    /// <summary>
    /// Handed by reference to StartExpAnimation and zeroed in Update once every part is max.
    /// </summary>
    public float m_AccAniTime = 0.0f;
    public float m_HairAniTime = 0.0f;
    public float m_PantsAniTime = 0.0f;
    public float m_UpperAniTime = 0.0f;

    /// <summary>
    /// A part marked as max is already at max growth, has finished animating or has no growth
    /// entry in this release. In each case Update skips it.
    /// </summary>
    private bool m_AccGrowMax;
    private bool m_HairGrowMax;
    private bool m_PantsGrowMax;
    private bool m_UpperGrowMax;

    /// <summary>
    /// True while the bars are animating; set when the delay countdown in Update runs out and
    /// cleared once all four parts are max.
    /// </summary>
    private bool m_StartExpAni;

    /// <summary>
    /// Lets the release tutorial tip show only once for the life of this component; Update clears
    /// it right after showing the tip.
    /// </summary>
    private bool m_TutorialReleaseFish = true;    

    void Update()
    {
        // Every part of Update, including the bar animation and the tutorial tip, is skipped
        // unless auto release is on.
        if (SharedObject2.GetInstance().AutoRelease == false)
            return;

        // The countdown runs only when auto fishing is on and SetReleaseFishObj has stamped
        // AutoResultNumberCountTime and set AutoResultNumberCount.
        if (SharedObject2.GetInstance().currentAuto == true && SharedObject2.GetInstance().AutoResultNumberCount == true)
        {
            // GameObject.Find only returns active objects, so the auto-fishing panel must be
            // active in the hierarchy for this branch and for the else branch below.
            var Canvas_LevelClear = GameObject.Find("Panel_Autofishing_Ingame");

            // Thresholds are tested from latest to earliest, so exactly one branch runs per frame.
            // For example, 3.5 s after the stamp the +5 and +4 tests fail and +3 passes, which
            // hides size_3 and shows size_2. Each step is applied again on every frame of its
            // one-second window; calling SetActive with the same value again changes nothing.
            // Before one second no branch runs, and size_5, set by SetReleaseFishObj, stays
            // visible.
            if (SharedObject2.GetInstance().AutoResultNumberCountTime + 5.0f < Time.time)
            {
                // Check for Tutorial.
                if (SharedObject2.GetInstance().m_IsTutorial == true)
                {
                    // The tutorial flag is cleared before the scene move, so this path leaves the
                    // tutorial on this pass and later countdowns take the else branch.
                    SharedObject2.GetInstance().m_IsTutorial = false;
                    SharedObject2.GetInstance().NextScene = "Scene_main";
                    SceneManager.GetInstance().MoveLoadingScene(true);
                    SharedObject2.GetInstance().m_BeforScene = "Scene_main";
                }
                    
                else
                {
                    // Outside the tutorial, auto-fishing goes straight back to the ready state and
                    // hides the release screen.
                    // The next cast goes out by itself (Ingame's auto fishing restart).
                    GameObject.Find("Ingame").GetComponent<Ingame>().AutoFishingRestart = true;
                    GameObject.Find("Ingame").GetComponent<Ingame>().AutoFishingRestartTime = Time.time;
                    GameObject.Find("Ingame").GetComponent<Ingame>().FishingReady(false);
                    GameObject.Find("Ingame").transform.FindChild("Release").gameObject.SetActive(false);
                }

                // The rarity loop sound is stopped on both paths before the countdown panel is
                // hidden.
                GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound((uint)LoopSoundEnum.LOOP_RARITY_EFFECT_SOUND);

                Canvas_LevelClear.transform.Find("Panel_Count").gameObject.SetActive(false);
                // Clearing the flag ends the countdown, so from the next frame Update takes the
                // else branch below, which keeps Panel_Count hidden.
                SharedObject2.GetInstance().AutoResultNumberCount = false;
            }
            else if (SharedObject2.GetInstance().AutoResultNumberCountTime + 4.0f < Time.time)
            {
                Canvas_LevelClear.transform.Find("Panel_Count").transform.Find("Sprite (size_2)").gameObject.SetActive(false);
                Canvas_LevelClear.transform.Find("Panel_Count").transform.Find("Sprite (size_1)").gameObject.SetActive(true);
            }
            else if (SharedObject2.GetInstance().AutoResultNumberCountTime + 3.0f < Time.time)
            {
                Canvas_LevelClear.transform.Find("Panel_Count").transform.Find("Sprite (size_3)").gameObject.SetActive(false);
                Canvas_LevelClear.transform.Find("Panel_Count").transform.Find("Sprite (size_2)").gameObject.SetActive(true);
            }
            else if (SharedObject2.GetInstance().AutoResultNumberCountTime + 2.0f < Time.time)
            {
                Canvas_LevelClear.transform.Find("Panel_Count").transform.Find("Sprite (size_4)").gameObject.SetActive(false);
                Canvas_LevelClear.transform.Find("Panel_Count").transform.Find("Sprite (size_3)").gameObject.SetActive(true);
            }
            else if (SharedObject2.GetInstance().AutoResultNumberCountTime + 1.0f < Time.time)
            {
                Canvas_LevelClear.transform.Find("Panel_Count").transform.Find("Sprite (size_5)").gameObject.SetActive(false);
                Canvas_LevelClear.transform.Find("Panel_Count").transform.Find("Sprite (size_4)").gameObject.SetActive(true);
            }
        }
        else
        {
            // Outside a countdown the count panel is forced hidden on every frame.
            var Panel_Autofishing = GameObject.Find("Panel_Autofishing_Ingame");
            Panel_Autofishing.transform.Find("Panel_Count").gameObject.SetActive(false);
        }

        // The four parts are advanced in the same frame, each by its own call, so the bars fill
        // side by side and can finish at different times.
        if( m_StartExpAni == true )
        {
            if( m_HairGrowMax == false ) StartExpAnimation( m_GrowHairProgress, m_GrowHairObj,
                                m_HairCurExp,m_HairCurMaxExp,ref m_HairLevUpCnt,ref m_HairAniTime,ref m_HairGrowMax,ref m_HairBeforExp,ref m_HairBeforMaxExp );
            if( m_AccGrowMax == false  ) StartExpAnimation( m_GrowAccProgress, m_GrowAccObj,
                                m_AccCurExp,m_AccCurMaxExp,ref m_AccLevUpCnt,ref m_AccAniTime,ref m_AccGrowMax,ref m_AccBeforExp,ref m_AccBeforMaxExp );
            if( m_PantsGrowMax == false ) StartExpAnimation( m_GrowPantsProgress, m_GrowPantsObj,
                                m_PantsCurExp,m_PantsCurMaxExp,ref m_PantsLevUpCnt,ref m_PantsAniTime,ref m_PantsGrowMax,ref m_PantsBeforExp,ref m_PantsBeforMaxExp );
            if( m_UpperGrowMax == false ) StartExpAnimation( m_GrowUpperProgress, m_GrowUpperObj,
                                m_UpperCurExp,m_UpperCurMaxExp,ref m_UpperLevUpCnt,ref m_UpperAniTime,ref m_UpperGrowMax,ref m_UpperBeforExp,ref m_UpperBeforMaxExp );
        }
        // The delay counts down only before the animation starts; at 60 frames per second, 0.7 s
        // is about 42 frames.
        if( m_StartExpAni == false && delay_startExpAnimCnt > 0 )
        {
            delay_startExpAnimCnt  -= Time.deltaTime;
            if( delay_startExpAnimCnt <= 0 )  m_StartExpAni = true;
        }

        // Once every part is done, the animation is switched off and the delay is restored. This
        // runs after the countdown above on every frame, so while all four stay max the countdown
        // is set back to 0.7 each frame and cannot reach zero unless one frame lasts 0.7 s. The
        // animation only resumes after SetGrowItemInfo clears a flag.
        if( m_HairGrowMax == true && m_PantsGrowMax == true && m_UpperGrowMax == true && m_AccGrowMax == true )
        {
            m_StartExpAni = false;
            m_HairAniTime = 0.0f;
            m_AccAniTime = 0.0f;
            m_PantsAniTime = 0.0f;
            m_UpperAniTime = 0.0f;
            delay_startExpAnimCnt = DELAY_START_EXP_ANIM;
        }

        if (SharedObject2.GetInstance().m_IsTutorial == true)
        {
            // The tip waits only for hair, pants and upper; the accessory flag is not checked.
            // Parts absent from the release are marked max, so a release without any of these
            // three shows the tip as soon as Update runs after SetGrowItemInfo.
            if (m_HairGrowMax && m_PantsGrowMax && m_UpperGrowMax && m_TutorialReleaseFish == true)
            {
                // The tip box is reached through its Camera child, which is activated here;
                // GameObject.Find needs Tutorial_TextBox itself to be active.
                GameObject l_Tiutorial_TextBox = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                l_Tiutorial_TextBox.SetActive(true);
                // MoveScene -> Ingame Check; 겹쳐서 사용하는 씬이기 때문에 분기한다.
                if(GameObject.Find("Ingame") != null)
                {
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);

                }
                GlobalFunc.ShowTutorial("47", l_Tiutorial_TextBox.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
                // The max flags stay true on later frames, so clearing this flag is what keeps the
                // alarm hiding and the tip from repeating.
                m_TutorialReleaseFish = false;
            }
            
        }
    }
    // 부위별 게이지를 에니메이션 해주는 함수    
    void StartExpAnimation( GameObject progressObj, GameObject partsObj, float partsCurExp, float partsCurMaxExp, ref int partsLevCnt, ref float aniTime, ref bool partsFlage, ref float partsBeforeExp, ref float partsBeforeMaxExp  )
    {
        // Advances one part's bar by one frame and writes the result to its slider and Label_num.
        // All progress lives in the ref arguments, so it carries over between calls:
        // partsBeforeExp moves up, partsBeforeMaxExp switches to the new max after a completed
        // fill, partsLevCnt counts fills down, and partsFlage is set once the target is reached,
        // which stops Update from calling for that part. The logged ratios use float division, so
        // a zero max gives Infinity or NaN rather than an exception.
        Debug.Log("DEV *** Before:" + ((partsBeforeExp / partsBeforeMaxExp) * 100f) + "% After:" + ((partsCurExp / partsCurMaxExp) * 100f) + "%");
        Debug.Log(" partsBeforeExp:" + partsBeforeExp + " partsCurExp:" + partsCurExp + " partsLevCnt:" + partsLevCnt + " partsFlage:" + partsFlage );
        
        // Update already checks the flag before calling; this check also makes any call after
        // completion do nothing.
        if( partsFlage == false )
        {
            // While fills remain, the step is sized to the old bar, so a fill from empty takes 400
            // calls, one per frame.
            if( partsLevCnt > 0 )
            {
                // Example: previous 300 of 1000, current 200 of 1200, one level gained. Each frame
                // adds 2.5, so after 280 frames the value is 1000, the ratio is 1, and the else
                // branch below resets it to 0 of 1200 with no fills left.
                partsBeforeExp += partsBeforeMaxExp/400.0f;
            }
            else
            {
                // On the last bar the step is one four-hundredth of the new max and the value is
                // clamped at the target. Continuing the example: 3 per frame, and after 67 frames
                // 201 exceeds 200, so the value becomes 200, the flag is set, and the bar is drawn
                // at 200/1200, shown as 16.7.
                partsBeforeExp += partsCurMaxExp/400.0f;
                
                if( partsBeforeExp > partsCurExp )
                {
                    partsBeforeExp = partsCurExp;
                    partsFlage = true;
                }
                
            }
            
            // The ratio uses partsBeforeMaxExp. After a completed fill this holds partsCurMaxExp,
            // so the last bar is measured against the new max; without a level-up it stays the
            // previous max from the release data.
            float tFloatValue = partsBeforeExp/partsBeforeMaxExp;     
            Debug.Log("111 partsBeforeExp:" + partsBeforeExp + " partsBeforeMaxExp:" + partsBeforeMaxExp + "(tFloatValue:" + tFloatValue + " / partsLevCnt:" + partsLevCnt + ")");
            
            // && binds tighter than ||, so this reads as two cases: fills remain and the bar is
            // not yet full, or no fills remain and the value has not passed the target. In both
            // cases only the current ratio is drawn.
            if( partsLevCnt > 0 && tFloatValue < 1 || ( partsLevCnt == 0 && partsBeforeExp <= partsCurExp ) )
            {
                progressObj.GetComponent<UISlider>().sliderValue = tFloatValue;	
                // The label shows one decimal, so a ratio of 0.1667 gives "16.7", while the
                // starting label from SetGrowItemInfo is a whole number.
                partsObj.transform.FindChild("Label_num").GetComponent<UILabel>().text = string.Format( "{0:0.0}",  tFloatValue * 100.0f );
                Debug.Log("text:" + partsObj.transform.FindChild("Label_num").GetComponent<UILabel>().text);
            }
            else
            {
                // Reached when a fill completes, or on the last bar once the value has passed the
                // target; the full state is written only when the ratio has reached 1.
                if( tFloatValue >= 1 )
                {                    
                    progressObj.GetComponent<UISlider>().sliderValue = 100f;
                    partsObj.transform.FindChild("Label_num").GetComponent<UILabel>().text = "100.0";                    
                }
                
                // A completed fill empties the bar and switches it to the new max for the next
                // pass. With two or more levels gained, every fill after the first uses
                // partsCurMaxExp as its full value. With no fills left the part is finished.
                if( partsLevCnt > 0 )
                {
                    partsBeforeExp = 0;
                    partsBeforeMaxExp = partsCurMaxExp;                
                    partsLevCnt -= 1;
                }
                else
                {
                    partsFlage = true;                    
                } 
            }                                                      
        }
    }
    /// <summary>
    /// Handles a press on the release button: stops the rarity loop sound, flags the release in
    /// SharedObject2, reports curFishSeq through SendExecGorwCostome, hides both shop popups and
    /// sets the quest flags. It touches neither the bar animation nor the countdown.
    /// </summary>
    void OnClick()
    {
        GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound((uint)LoopSoundEnum.LOOP_RARITY_EFFECT_SOUND);

        SharedObject2.GetInstance().g_ReleaseFish = true;
        // 방생했을 때 서버에게 어떤 물고기(시퀀스 번호)를 방생했는 지 보낸다.
        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        packetSender.SendExecGorwCostome(SharedObject2.GetInstance().curFishSeq);

        // The popups are reached by walking down from Ingame_Popup through Camera, Anchor and
        // Panel. Transform lookups find them whether they are active or not, but Ingame_Popup
        // itself must be active for GameObject.Find.
        GameObject.Find("Ingame_Popup").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").FindChild("Panel_popup_Bshop").gameObject.SetActive(false);
        GameObject.Find("Ingame_Popup").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").FindChild("Panel_popup_GBshop").gameObject.SetActive(false);
        
        SharedObject2.GetInstance().g_TutorialQuestShow = true;
        SharedObject2.GetInstance().g_NextQuestShowFlage = true;
        Debug.Log("********* DEV Edit for quest skip Button **********");
        SharedObject2.GetInstance().g_NextQuestShowFlage = false;
        
    }
    /// <summary>
    /// Resets all four slots to hidden and max before SetGrowItemInfo fills them, so a part with no
    /// usable entry stays hidden and Update neither animates it nor waits on it.
    /// </summary>
    void InitGrowItemPenal()
    {
        m_AccGrowMax = true;
        m_HairGrowMax = true;
        m_PantsGrowMax = true;
        m_UpperGrowMax = true;
        m_GrowAccObj.SetActive(false);    
        m_GrowHairObj.SetActive(false);    
        m_GrowPantsObj.SetActive(false);    
        m_GrowUpperObj.SetActive(false);            
    }
    /// <summary>
    /// Fills the four slots from m_GrowCostumeDataList and loads each part's experience fields for
    /// StartExpAnimation. For each entry it looks up the icon, skips entries without previous
    /// growth, then dispatches on m_Parts: "5" hair, "6" upper, "7" pants, "8" accessory; any other
    /// code is ignored. If two entries name the same part, the later one overwrites that slot and
    /// its fields. It ends by restarting the start delay.
    /// </summary>
    public void SetGrowItemInfo()
    {
        Hashtable hashList = SharedObject2.GetInstance().HashTableCos;
        List<CostumeInfo> costumeList = SharedObject2.GetInstance().costumeList;
        // The sell cost string goes straight into m_GrowPointObj's label.
        m_GrowPointObj.GetComponent<UILabel>().text = SharedObject2.GetInstance().curFishSellCost;
        InitGrowItemPenal();
        for ( int i = 0; i< m_GrowCostumeDataList.Count; ++i )
        {
            // HashTableCos maps an item ID to an index into costumeList. For a missing key the
            // Hashtable returns null, which Convert.ToInt32 turns into 0, so costumeList[0]'s icon
            // is used. This lookup runs before the skip below, so it also happens for skipped
            // entries.
            int costumeKey = System.Convert.ToInt32(hashList[m_GrowCostumeDataList[i].m_ItemID]);
            string costumePath = costumeList[costumeKey].ItemIcon;
	    
            // An entry with no previous growth is left as InitGrowItemPenal set it: hidden and
            // max.
            if( m_GrowCostumeDataList[i].m_PrevGrowth == string.Empty || m_GrowCostumeDataList[i].m_PrevGrowth == null ) continue;
            switch( m_GrowCostumeDataList[i].m_Parts )
            {
                // 헤어
                case "5":
                    m_GrowHairObj.SetActive(true);
                    m_GrowHairObj.transform.FindChild("ItemHair").gameObject.GetComponent<UISprite>().spriteName = costumePath;
                    m_GrowHairObj.transform.FindChild("Panel_step").FindChild("Label_stepnum").gameObject.GetComponent<UILabel>().text = m_GrowCostumeDataList[i].m_CurrGrowth;
                    // The frame sprite comes from cosSelectInfo's hair grade through
                    // GetGradeSpriteName; an unknown grade gives "noEquip".
                    m_GrowHairObj.transform.FindChild("Sprite (itembox_unique)").gameObject.GetComponent<UISprite>().spriteName = GetGradeSpriteName(cosSelectInfo.m_HairGrade); 
                    m_HairBeforMaxExp = System.Convert.ToSingle(m_GrowCostumeDataList[i].m_PrevMaxExp);
                    m_HairBeforExp = System.Convert.ToSingle(System.Convert.ToInt32(m_GrowCostumeDataList[i].m_PrevExp));
                    m_HairCurMaxExp = System.Convert.ToSingle(System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrMaxExp));
                    m_HairCurExp = System.Convert.ToSingle(System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrExp));
                    // Fills to play are current growth minus previous growth: previous "2" and
                    // current "4" give 2 fills, and equal values give 0.
                    m_HairLevUpCnt = System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrGrowth) - System.Convert.ToInt32(m_GrowCostumeDataList[i].m_PrevGrowth);
                    
                    // The level-up icon shows only when growth went up; otherwise the icon and its
                    // panel are hidden.
                    if( System.Convert.ToInt32(m_GrowCostumeDataList[i].m_PrevGrowth) < System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrGrowth) )
                    {
                        m_GrowHairObj.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
                        m_GrowHairObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.SetActive(true);
                        m_GrowHairObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.GetComponent<UISprite>().spriteName = "icon_levelup";
                    }
                    else
                    {
                        m_GrowHairObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.SetActive(false);
                        m_GrowHairObj.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
                    }

                    // At or past the growth cap the bar is drawn full with Max_text, the number
                    // labels are hidden and the part is flagged max. No animation plays for it,
                    // even if it levelled up in this release.
                    if( System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrGrowth) >= System.Convert.ToInt32(m_GrowCostumeDataList[i].m_MaxGrowth) )
                    {
                        m_GrowHairObj.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
                        m_GrowHairObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.SetActive(false);
                        m_GrowHairProgress.GetComponent<UISlider>().sliderValue = 1;
                        m_GrowHairProgress.transform.FindChild("Max_text").gameObject.SetActive(true);	
                        m_GrowHairObj.transform.FindChild("Label_num").gameObject.SetActive(false);
                        m_GrowHairObj.transform.FindChild("Label_per").gameObject.SetActive(false);
                        m_HairGrowMax = true;
                    }
                    else
                    {
                        m_GrowHairProgress.transform.FindChild("Max_text").gameObject.SetActive(false);	
                        m_GrowHairObj.transform.FindChild("Label_num").gameObject.SetActive(true);
                        m_GrowHairObj.transform.FindChild("Label_per").gameObject.SetActive(true);

                        // Below the cap the bar starts at the previous ratio: 300 of 1000 draws
                        // 0.3 with the label "30". The flag is then cleared so that Update
                        // animates this part.
                        m_GrowHairProgress.GetComponent<UISlider>().sliderValue = m_HairBeforExp/m_HairBeforMaxExp;
                        m_GrowHairProgress.transform.FindChild("Max_text").gameObject.SetActive(false);
                        // Convert.ToInt32 rounds to the nearest integer and sends halves to the
                        // even neighbour, so a percentage of 12.5 shows "12" and 13.5 shows "14".
                        m_GrowHairObj.transform.FindChild("Label_num").GetComponent<UILabel>().text = System.Convert.ToInt32((m_HairBeforExp/m_HairBeforMaxExp)*100).ToString();
                        m_HairGrowMax = false;
                    }
                    break;
                // 상의
                case "6":
                    // Upper slot: the same steps as the hair case, using the upper fields, the
                    // upper grade and the ItemUpper icon.
                    m_GrowUpperObj.SetActive(true);
                    m_GrowUpperObj.transform.FindChild("ItemUpper").gameObject.GetComponent<UISprite>().spriteName = costumePath;
                    m_GrowUpperObj.transform.FindChild("Panel_step").FindChild("Label_stepnum").gameObject.GetComponent<UILabel>().text = m_GrowCostumeDataList[i].m_CurrGrowth;
                    m_GrowUpperObj.transform.FindChild("Sprite (itembox_unique)").gameObject.GetComponent<UISprite>().spriteName = GetGradeSpriteName(cosSelectInfo.m_UpperGrade); 
                    m_UpperBeforMaxExp = System.Convert.ToSingle(m_GrowCostumeDataList[i].m_PrevMaxExp);
                    m_UpperBeforExp = System.Convert.ToSingle(System.Convert.ToInt32(m_GrowCostumeDataList[i].m_PrevExp));
                    m_UpperCurMaxExp = System.Convert.ToSingle(System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrMaxExp));
                    m_UpperCurExp = System.Convert.ToSingle(System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrExp));
                    m_UpperLevUpCnt = System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrGrowth) - System.Convert.ToInt32(m_GrowCostumeDataList[i].m_PrevGrowth);
                    
                    if( System.Convert.ToInt32(m_GrowCostumeDataList[i].m_PrevGrowth) < System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrGrowth) )
                    {
                        m_GrowUpperObj.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
                        m_GrowUpperObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.SetActive(true);
                        m_GrowUpperObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.GetComponent<UISprite>().spriteName = "icon_levelup";
                    }
                    else
                    {
                        m_GrowUpperObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.SetActive(false);
                        m_GrowUpperObj.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
                    }
                    
                    
                    if( System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrGrowth) >= System.Convert.ToInt32(m_GrowCostumeDataList[i].m_MaxGrowth) )
                    {
                        m_GrowUpperObj.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
                        m_GrowUpperProgress.GetComponent<UISlider>().sliderValue = 1;
                        m_GrowUpperProgress.transform.FindChild("Max_text").gameObject.SetActive(true);	
                        m_GrowUpperObj.transform.FindChild("Label_num").gameObject.SetActive(false);
                        m_GrowUpperObj.transform.FindChild("Label_per").gameObject.SetActive(false);
                        m_UpperGrowMax = true;
                    }
                    else
                    {
                        m_GrowUpperProgress.transform.FindChild("Max_text").gameObject.SetActive(false);	
                        m_GrowUpperObj.transform.FindChild("Label_num").gameObject.SetActive(true);
                        m_GrowUpperObj.transform.FindChild("Label_per").gameObject.SetActive(true);
                        
                        m_GrowUpperProgress.GetComponent<UISlider>().sliderValue = m_UpperBeforExp/m_UpperBeforMaxExp;
                        m_GrowUpperObj.transform.FindChild("Label_num").GetComponent<UILabel>().text = System.Convert.ToInt32((m_UpperBeforExp/m_UpperBeforMaxExp)*100).ToString();
                        m_UpperGrowMax = false;
                    }
                    break;
                // 하의
                case "7":
                    // Pants slot: the same steps as the hair case, using the pants fields and
                    // grade.
                    m_GrowPantsObj.SetActive(true);
                    m_GrowPantsObj.transform.FindChild("ItemPants").gameObject.GetComponent<UISprite>().spriteName = costumePath;
                    m_GrowPantsObj.transform.FindChild("Panel_step").FindChild("Label_stepnum").gameObject.GetComponent<UILabel>().text = m_GrowCostumeDataList[i].m_CurrGrowth;
                    m_GrowPantsObj.transform.FindChild("Sprite (itembox_unique)").gameObject.GetComponent<UISprite>().spriteName = GetGradeSpriteName(cosSelectInfo.m_PantsGrade); 
                    m_PantsBeforMaxExp = System.Convert.ToSingle(m_GrowCostumeDataList[i].m_PrevMaxExp);
                    m_PantsBeforExp = System.Convert.ToSingle(System.Convert.ToInt32(m_GrowCostumeDataList[i].m_PrevExp));
                    m_PantsCurMaxExp = System.Convert.ToSingle(System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrMaxExp));
                    m_PantsCurExp = System.Convert.ToSingle(System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrExp));
                    m_PantsLevUpCnt = System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrGrowth) - System.Convert.ToInt32(m_GrowCostumeDataList[i].m_PrevGrowth);
                    
                    if( System.Convert.ToInt32(m_GrowCostumeDataList[i].m_PrevGrowth) < System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrGrowth) )
                    {
                        m_GrowPantsObj.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
                        m_GrowPantsObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.SetActive(true);
                        m_GrowPantsObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.GetComponent<UISprite>().spriteName = "icon_levelup";
                    }
                    else
                    {
                        m_GrowPantsObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.SetActive(false);
                        m_GrowPantsObj.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
                    }                    
                    
                    if( System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrGrowth) >= System.Convert.ToInt32(m_GrowCostumeDataList[i].m_MaxGrowth) )
                    {
                        m_GrowPantsObj.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
                        m_GrowPantsProgress.GetComponent<UISlider>().sliderValue = 1;
                        m_GrowPantsProgress.transform.FindChild("Max_text").gameObject.SetActive(true);	
                        m_GrowPantsObj.transform.FindChild("Label_num").gameObject.SetActive(false);
                        m_GrowPantsObj.transform.FindChild("Label_per").gameObject.SetActive(false);
                        m_PantsGrowMax = true;
                    }
                    else
                    {
                        m_GrowPantsProgress.transform.FindChild("Max_text").gameObject.SetActive(false);	
                        m_GrowPantsObj.transform.FindChild("Label_num").gameObject.SetActive(true);
                        m_GrowPantsObj.transform.FindChild("Label_per").gameObject.SetActive(true);

                        
                        m_GrowPantsProgress.GetComponent<UISlider>().sliderValue = m_PantsBeforExp/m_PantsBeforMaxExp;
                        m_GrowPantsObj.transform.FindChild("Label_num").GetComponent<UILabel>().text = System.Convert.ToInt32((m_PantsBeforExp/m_PantsBeforMaxExp)*100).ToString();
                        m_PantsGrowMax = false;
                    }

                    break;
                // 악세사리
                case "8":
                    // Accessory slot: the same steps again. Here the slider and label are written
                    // before the labels are activated, which ends in the same state.
                    m_GrowAccObj.SetActive(true);
                    m_GrowAccObj.transform.FindChild("ItemAccesory").gameObject.GetComponent<UISprite>().spriteName = costumePath;
                    m_GrowAccObj.transform.FindChild("Panel_step").FindChild("Label_stepnum").gameObject.GetComponent<UILabel>().text = m_GrowCostumeDataList[i].m_CurrGrowth;
                    m_GrowAccObj.transform.FindChild("Sprite (itembox_unique)").gameObject.GetComponent<UISprite>().spriteName = GetGradeSpriteName(cosSelectInfo.m_AccessoryGrade); 
                    m_AccBeforMaxExp = System.Convert.ToSingle(m_GrowCostumeDataList[i].m_PrevMaxExp);    
                    m_AccBeforExp = System.Convert.ToSingle(System.Convert.ToInt32(m_GrowCostumeDataList[i].m_PrevExp));
                    m_AccCurMaxExp = System.Convert.ToSingle(System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrMaxExp));
                    m_AccCurExp = System.Convert.ToSingle(System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrExp));
                    m_AccLevUpCnt = System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrGrowth) - System.Convert.ToInt32(m_GrowCostumeDataList[i].m_PrevGrowth);
                    
                    if( System.Convert.ToInt32(m_GrowCostumeDataList[i].m_PrevGrowth) < System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrGrowth) )
                    {
                        m_GrowAccObj.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
                        m_GrowAccObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.SetActive(true);
                        m_GrowAccObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.GetComponent<UISprite>().spriteName = "icon_levelup";
                    }
                    else
                    {
                        m_GrowAccObj.transform.FindChild("Panel_upgrade").FindChild("Sprite (icon_levelup)" ).gameObject.SetActive(false);
                        m_GrowAccObj.transform.FindChild("Panel_upgrade").gameObject.SetActive(false);
                    }
                    
                    if( System.Convert.ToInt32(m_GrowCostumeDataList[i].m_CurrGrowth) >= System.Convert.ToInt32(m_GrowCostumeDataList[i].m_MaxGrowth) )
                    {
                        m_GrowAccObj.transform.FindChild("Panel_upgrade").gameObject.SetActive(true);
                        m_GrowAccProgress.GetComponent<UISlider>().sliderValue = 1;
                        m_GrowAccProgress.transform.FindChild("Max_text").gameObject.SetActive(true);	
                        m_GrowAccObj.transform.FindChild("Label_num").gameObject.SetActive(false);
                        m_GrowAccObj.transform.FindChild("Label_per").gameObject.SetActive(false);
                        m_AccGrowMax = true;
                    }
                    else
                    {
                        m_GrowAccProgress.transform.FindChild("Max_text").gameObject.SetActive(false);	
                        m_GrowAccProgress.GetComponent<UISlider>().sliderValue = m_AccBeforExp/m_AccBeforMaxExp;
                        m_GrowAccObj.transform.FindChild("Label_num").GetComponent<UILabel>().text = System.Convert.ToInt32((m_AccBeforExp/m_AccBeforMaxExp)*100).ToString();
                        m_GrowAccObj.transform.FindChild("Label_num").gameObject.SetActive(true);
                        m_GrowAccObj.transform.FindChild("Label_per").gameObject.SetActive(true);                        
                        m_AccGrowMax = false;
                    }
                    break;
            }
        }
        
        // Restarting the delay gives each newly loaded release 0.7 seconds before the bars move,
        // provided m_StartExpAni is false at that point.
        delay_startExpAnimCnt = DELAY_START_EXP_ANIM;            
    }

    /// <summary>
    /// Builds the release screen for the current fish from SharedObject2. It hides the result
    /// panel, activates Release, draws the rarity stars, size, grade and name, then calls
    /// SetGrowItemInfo and SetReleaseFishObj in that order.
    /// </summary>
    public void SetReleaseFishScene()
    {
        GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("ResultPanel").gameObject.SetActive(false);
        GameObject release = GameObject.Find("Ingame").transform.FindChild("Release").gameObject;
        release.SetActive(true);
        // 물고기정보정보를들고있는곳던가..
        cFishInfo fishInfo = SharedObject2.GetInstance().m_FishInfo;

        // All five stars are hidden first so a previous fish's stars do not carry over; case N
        // then shows stars 1 to N. A rarity outside 1 to 5 leaves none shown.
        release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_1").gameObject.SetActive(false);
        release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_2").gameObject.SetActive(false);
        release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_3").gameObject.SetActive(false);
        release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_4").gameObject.SetActive(false);
        release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_5").gameObject.SetActive(false);
        switch (fishInfo.m_iRarity)
        {
            case 1:
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_1").gameObject.SetActive(true);
                break;
            case 2:
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_1").gameObject.SetActive(true);
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_2").gameObject.SetActive(true);
                break;
            case 3:
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_1").gameObject.SetActive(true);
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_2").gameObject.SetActive(true);
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_3").gameObject.SetActive(true);
                break;
            case 4:
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_1").gameObject.SetActive(true);
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_2").gameObject.SetActive(true);
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_3").gameObject.SetActive(true);
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_4").gameObject.SetActive(true);
                break;
            case 5:
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_1").gameObject.SetActive(true);
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_2").gameObject.SetActive(true);
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_3").gameObject.SetActive(true);
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_4").gameObject.SetActive(true);
                release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Panel_rarity").FindChild("Icon_full_5").gameObject.SetActive(true);
                break;
        }
        // The size label shows the float's default text, so 42.5 stays "42.5".
        float height = SharedObject2.GetInstance().curFishHeight;
        int myheight = System.Convert.ToInt32(height);

        release.transform.FindChild("UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishsize").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = height.ToString();
        release.transform.FindChild("UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Sprite (grade_s)").gameObject.SetActive(true);
        // Grades 5 to 1 map to the s, a, b, c and d sprites. Any other value keeps whatever sprite
        // name the object already had, though the object is still activated above.
        switch (SharedObject2.GetInstance().curFishGrade)
        {
            case 5:
                release.transform.FindChild("UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_s";
                break;
            case 4:
                release.transform.FindChild("UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_a";
                break;
            case 3:
                release.transform.FindChild("UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_b";
                break;
            case 2:
                release.transform.FindChild("UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_c";
                break;
            case 1:
                release.transform.FindChild("UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_d";
                break;
        }
        // The name label shows m_sKName from SharedObject2's fish info.
        release.transform.FindChild("UI Root (2D)").FindChild("Camera").FindChild("Anchor").FindChild("Panel_fishinfo").FindChild("Label").gameObject.GetComponent<UILabel>().text = fishInfo.m_sKName;
        // SetGrowItemInfo runs first to load the bar state; SetReleaseFishObj then starts the
        // countdown that Update steps.
        SetGrowItemInfo();
        SetReleaseFishObj();
    }
    // 등급별 spriteName 반환해 주는 함수
    string GetGradeSpriteName( string greade )
      {
          // Maps a grade code to an item box frame. A switch on a null string takes the default
          // branch, so null and any unknown code both yield "noEquip".
          string sprite = "noEquip";
        
      switch( greade )
          {
              case "0":
                  sprite = "itembox_normal";
                  break;
              case "1":
                  sprite = "itembox_legend";
                  break;
              case "2":
                  sprite = "itembox_rare";
                  break;
              case "3":
                  sprite = "itembox_unique";
                  break;
              default:
                  sprite = "noEquip";
                  break;
          }
        
      return sprite;
    }

    /// <summary>
    /// Prepares the auto-fishing countdown and the fish model holder. A pending LastBaitRelease
    /// turns auto mode back on and is consumed, so the countdown below starts for it too. It then
    /// shows the countdown when auto is on, calls ReleaseAutoBtn, clears m_ReleaseFishDummy and, in
    /// asset bundle mode, asks AssetBundleLoad to load the fish model by file name.
    /// </summary>
    private void SetReleaseFishObj()
    {
        if (SharedObject2.GetInstance().LastBaitRelease == true)
        {
            SharedObject2.GetInstance().currentAuto = true;
            SharedObject2.GetInstance().LastBaitRelease = false;
        }

        // Clearing the flag first means that when auto mode is off, Update's countdown stays
        // stopped and no new stamp is taken.
        SharedObject2.GetInstance().AutoResultNumberCount = false;

        var Canvas_LevelClear = GameObject.Find("Panel_Autofishing_Ingame");

        Canvas_LevelClear.transform.Find("Panel_TopText").gameObject.SetActive(false);

        if (SharedObject2.GetInstance().currentAuto == true)
        {
            Canvas_LevelClear.transform.Find("Panel_Count").gameObject.SetActive(true);

            // The four lower sprites are hidden and size_5 is shown so the countdown starts from
            // its first image; Update moves one step per second.
            Canvas_LevelClear.transform.Find("Panel_Count").Find("Sprite (size_1)").gameObject.SetActive(false);
            Canvas_LevelClear.transform.Find("Panel_Count").Find("Sprite (size_2)").gameObject.SetActive(false);
            Canvas_LevelClear.transform.Find("Panel_Count").Find("Sprite (size_3)").gameObject.SetActive(false);
            Canvas_LevelClear.transform.Find("Panel_Count").Find("Sprite (size_4)").gameObject.SetActive(false);
            Canvas_LevelClear.transform.Find("Panel_Count").Find("Sprite (size_5)").gameObject.SetActive(true);
            // Update compares Time.time with this stamp and ends the countdown once more than five
            // seconds have passed.
            SharedObject2.GetInstance().AutoResultNumberCountTime = Time.time;
            SharedObject2.GetInstance().AutoResultNumberCount = true;
        }

        else
        {
            Canvas_LevelClear.transform.Find("Panel_Count").gameObject.SetActive(false);
        }

        GameObject.Find("AutoChecker").GetComponent<AutoChecker>().ReleaseAutoBtn();

    
        // This fishInfo comes from XmlDatabase by curFishID, not from SharedObject2's m_FishInfo
        // used in SetReleaseFishScene; only its file name is used here.
        cFishInfo fishInfo = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(SharedObject2.GetInstance().curFishID));
        // Unity's Destroy takes effect at the end of the frame, so childCount and GetChild(i) stay
        // stable while this loop walks the children.
        for (int i = 0; i < m_ReleaseFishDummy.transform.childCount; ++i)
        {
            Destroy(m_ReleaseFishDummy.transform.GetChild(i).gameObject);
        }
        // Outside asset bundle mode nothing is loaded here, and the holder stays empty until
        // SetReleaseFish is given a model.
        if (SharedObject2.GetInstance().m_IsAssetBundle == true)
        {
            GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("fish", fishInfo.m_sFileName, -1, 0);
        }
    }

    /// <summary>
    /// Sizes a fish model by the current fish height, places it under m_ReleaseFishDummy, then
    /// hands it to the shared m_Fish through SetLandingFish.
    /// </summary>
    public void SetReleaseFish(GameObject fish)
    {
        // FishSizeTable turns curFishHeight into one scale factor, which is applied to all three
        // axes.
        float ratio = GameObject.Find("SceneManager").GetComponent<FishSizeTable>().GetFishScale(SharedObject2.GetInstance().curFishHeight);
        fish.transform.localScale = new Vector3(ratio, ratio, ratio);
        // Setting Transform.parent keeps the world transform, so the scale set above is kept in
        // world space and the local scale is adjusted for the holder's own scale. Swapping these
        // two lines changes the result when the holder is scaled.
        fish.transform.parent = m_ReleaseFishDummy.transform;
        GameDataObject.GetInstance().m_Fish.SetLandingFish(fish);
    }

}
