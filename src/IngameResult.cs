/*
 * Runs the result screen shown after a fish, creep, treasure or raid target is landed.
 * SetLandingInfo reads the current catch from SharedObject2 and uses it to fill labels and buttons
 * and to report quest progress through PacketSender. It also arms a set of flags and timestamps.
 * Update then advances those each frame: a rolling size readout that settles on the real height,
 * the exp bar, a delayed popup pass that waits for two server flags, the grade and record badges
 * with tutorial tips, and, in auto mode, a five-second countdown that closes the result and
 * restarts fishing.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Component whose serialized GameObject fields are wired in the scene to result panel widgets. The
/// per-catch timers and flags that Update reads are rearmed by SetLandingInfo and InitData, so one
/// instance serves every landing in the scene.
/// </summary>
public class IngameResult : MonoBehaviour {
    //---------------------------------------------
    // Public Variable
    //---------------------------------------------

    public GameObject fishsize1 ;
    /// <summary>
    /// The five fishsize objects form the height readout from left to right. SizeAni fills all five
    /// with random digits during the roll, while ShowFishSize writes the real digits from the fifth
    /// slot backward and hides the unused leading slots.
    /// </summary>
    public GameObject fishsize2 ;
    public GameObject fishsize3 ;
    public GameObject fishsize4 ;
    public GameObject fishsize5 ;
    
    /// <summary>
    /// Label that shows SharedObject2.GoldPerHour as a whole number; Update refreshes it on every
    /// frame of the result reveal wait.
    /// </summary>
    public GameObject m_GoldPerHour;
    
    public GameObject m_Panel_DotAndCm1;
    public GameObject m_Panel_DotAndCm2;
    public GameObject m_Panel_DotAndCm3;
    public GameObject m_Panel_DotAndCm4;
    
    /// <summary>
    /// Empty star markers, kept in m_StarEmptyMakList by index; InitData hides them together with
    /// the filled stars.
    /// </summary>
    public GameObject m_StarMakEmpty1;
    public GameObject m_StarMakEmpty2;
    public GameObject m_StarMakEmpty3;
    public GameObject m_StarMakEmpty4;
    public GameObject m_StarMakEmpty5;
    
    /// <summary>
    /// Filled star markers. After InitData hides them, SetLandingInfo turns on the first N in
    /// order, where N is the catch rarity; for example, rarity 3 lights m_StarMak1 to m_StarMak3.
    /// </summary>
    public GameObject m_StarMak1;
    public GameObject m_StarMak2;
    public GameObject m_StarMak3;
    public GameObject m_StarMak4;
    public GameObject m_StarMak5;
    
    /// <summary>
    /// Plus sign beside the gained-exp label; InitData hides it and StartExpAni shows it with
    /// GainExp on its first call.
    /// </summary>
    public GameObject m_ExpPlusMark;    
    
    /// <summary>
    /// Stamp panels shown when the size roll settles: boss for rarity 4, and raid or super raid for
    /// rarity 5. InitData hides boss and raid, but only StempInit hides m_PanelSuperRaid.
    /// </summary>
    public GameObject m_PanelBoss;
    public GameObject m_PanelRaid;
    public GameObject m_PanelSuperRaid;
    /// <summary>
    /// Label for the catch name; SetLandingInfo wraps the name in a color tag chosen by rarity
    /// before writing it.
    /// </summary>
    public GameObject fishname ;
    /// <summary>
    /// Level, gained exp, current exp and total exp labels, all filled by SetExpInfo; GainExp stays
    /// hidden until StartExpAni first runs.
    /// </summary>
    public GameObject Lv ;
    public GameObject GainExp ;
    public GameObject NumericExp ;
    public GameObject TotalExp ;
    /// <summary>
    /// Slider that carries the exp bar; its child Label_exp shows the percent text that StartExpAni
    /// formats.
    /// </summary>
    public GameObject m_ResultExpProgress;
    
    public GameObject Medal ;
    /// <summary>
    /// Grade badge. SetLandingInfo hides it and Update reveals it 1.5 seconds later, with a sprite
    /// picked from curFishGrade.
    /// </summary>
    public GameObject Grade ;
    
    /// <summary>
    /// Buttons toggled by SetReleaseBtn according to curFishType; m_FishReleaseBtn also shows the
    /// sell price on its label_release child.
    /// </summary>
    public GameObject m_FishReleaseBtn;
    public GameObject m_AquaBtn;
    public GameObject m_EventBtn;
    public GameObject m_FishSelectBtn;
    public GameObject m_ItemTakeBtn;
    public GameObject m_ItemBtnOK;
    public GameObject m_ReleaseBtn;
    public GameObject m_ReleaseOffBtn;
    
    public GameObject m_SellBtn;
    
    /// <summary>
    /// Label that SetExpInfo fills with the character id.
    /// </summary>
    public GameObject m_CharNameObj;
    
    /// <summary>
    /// SellCost and the two top-user labels are copied straight from SharedObject2 strings in
    /// SetLandingInfo; the top user's grade sprite is found as a sibling of FirstUserFishHeight.
    /// </summary>
    public GameObject SellCost;
    public GameObject FirstUserID;
    public GameObject FirstUserFishHeight;
    /// <summary>
    /// One badge used for both a new record and a new fish. Its newrecord child sprite decides
    /// which icon shows, and its x position is -129 by default or -182 for catches below rarity 4.
    /// </summary>
    public GameObject NewRecord;

    //---------------------------------------------
    // Private Variable
    //---------------------------------------------
    
    bool bResultShow = false;
    /// <summary>
    /// Time.time when SetLandingInfo ran; once 1.5 seconds have passed since this value, and while
    /// bResultShow is true, Update reveals the grade and badges.
    /// </summary>
    private float fResultStartTime;

    //--------------------------
    // Button Index
    //--------------------------
    private bool m_InitFlage = true;
    /// <summary>
    /// Seconds since the size roll was armed; the random digits begin once this reaches 0.7.
    /// </summary>
    private float m_ExpSizeAniStartTime;
    /// <summary>
    /// Seconds counted only after that 0.7 second delay; at 1.0 the roll stops, so the real height
    /// appears about 1.7 seconds after landing.
    /// </summary>
    private float m_ShowSizeTime;
    /// <summary>
    /// Seconds counted in the popup pass once both server flags are in; compared against
    /// m_ShopPopUpTime and reset when the pass finishes.
    /// </summary>
    private float m_ShowPopupTime;
    /// <summary>
    /// Popup delay in seconds, read in Start from the SettingTable entry Popup_Acitve_Time.
    /// </summary>
    private float m_ShopPopUpTime;
    /// <summary>
    /// m_CurExpAni is a counter that StartExpAni steps by m_ExpAniValue toward m_CurExpBase, the
    /// exp gained from this catch as set by SetExpInfo from curAddExp.
    /// </summary>
    private float m_CurExpAni;
    private float m_CurExpBase;
    /// <summary>
    /// Exp bar fraction already shown, and the target fraction SetExpInfo computes as current exp
    /// over max exp; InitData zeroes the shown value but keeps the target.
    /// </summary>
    private float m_CurExpProgress;
    private float m_CurExpProgreesBase;
    /// <summary>
    /// Values read from the Exp_Ani and Exp_progress settings in Start; m_ExpAniValue is the
    /// increment StartExpAni adds to m_CurExpAni.
    /// </summary>
    private float m_ExpAniValue;
    private float m_ExpProgressValue;
    private int   m_MoveUiIndex;
    
    private bool m_ExpAniFlage = true;
    private bool m_ShowExpSizeFlage;
    /// <summary>
    /// Raised when the real height appears; it lets the popup pass in Update run after the delay,
    /// and the pass clears it again.
    /// </summary>
    private bool m_ShowPopupFlage;
    /// <summary>
    /// Chooses the level-up branch in StartExpAni; SetExpInfo sets it from SharedObject2.levelUp.
    /// </summary>
    private bool m_LevUp;
    /// <summary>
    /// One-frame request to run StartExpAni. The size roll raises it and the top of Update consumes
    /// and clears it on the next frame, so each exp step lags its roll frame by one frame.
    /// </summary>
    private bool m_ExpAni;
    /// <summary>
    /// True while the size readout still shows random digits; it is cleared when ShowFishSize
    /// writes the real digits, which stops both the roll and the exp requests.
    /// </summary>
    private bool m_ShowFishSizeFlage = true;
    /// <summary>
    /// Raised during the popup pass when a level up is handled, so the catch fail popups are
    /// skipped in that pass; cleared when the pass ends.
    /// </summary>
    private bool m_LevFlage;
    /// <summary>
    /// Raised when a rarity 4 or 5 stamp panel is shown, and cleared when a new record badge is
    /// placed on such a catch.
    /// </summary>
    private bool m_StempFlage ;
    
    /// <summary>
    /// Sprite names of the height digits, most significant first with the tenths digit last;
    /// SetLandingInfo clears the list before ShowFishSize appends to it.
    /// </summary>
    private List<string> m_FishHeightList = new List<string>();
    private List<GameObject> m_FishSizeList = new List<GameObject>();
    
    /// <summary>
    /// Filled and empty star objects as parallel lists built in InitData; SetLandingInfo indexes
    /// the filled list by rarity.
    /// </summary>
    private List<GameObject> m_StarMakList = new List<GameObject>();
    private List<GameObject> m_StarEmptyMakList = new List<GameObject>();
    
    /// <summary>
    /// Reads three tuning values once from the SettingTable on the SceneManager object; Update and
    /// StartExpAni use them for every later catch.
    /// </summary>
    void Start()
    {
        m_ExpAniValue = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetValueBySettingName("Exp_Ani");
        m_ExpProgressValue = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetValueBySettingName("Exp_progress");
        m_ShopPopUpTime = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetValueBySettingName("Popup_Acitve_Time");
    }
    
    /// <summary>
    /// Puts the result widgets back into their pre-roll state for a new catch: digit slots and gain
    /// labels hidden, shown exp values zeroed, stars and two stamp panels hidden, and the roll
    /// flags rearmed. SetLandingInfo calls it as one of its last steps.
    /// </summary>
    void InitData()
    {
        // Rebuilt on each call from the five serialized slots in order, which ShowFishSize relies
        // on when it indexes slots 0 to 4.
        m_FishSizeList.Clear();
        m_FishSizeList.Add( fishsize1 );
        m_FishSizeList.Add( fishsize2 );
        m_FishSizeList.Add( fishsize3 );
        m_FishSizeList.Add( fishsize4 );
        m_FishSizeList.Add( fishsize5 );        
        for( int i = 0 ; i < m_FishSizeList.Count ; i ++ )
        {
            m_FishSizeList[i].gameObject.SetActive( false );
        }
        GainExp.SetActive( false );
        m_ExpPlusMark.SetActive( false );
        
        // Zeroing the shown values makes the next StartExpAni calls start from empty instead of
        // from the previous catch.
        m_CurExpAni = 0.0f;
        m_CurExpProgress = 0.0f;
        
        //Stemp
        m_StarMakList.Add( m_StarMak1 );
        m_StarMakList.Add( m_StarMak2 );
        m_StarMakList.Add( m_StarMak3 );
        m_StarMakList.Add( m_StarMak4 );
        m_StarMakList.Add( m_StarMak5 );
        
        m_StarEmptyMakList.Add( m_StarMakEmpty1 );
        m_StarEmptyMakList.Add( m_StarMakEmpty2 );
        m_StarEmptyMakList.Add( m_StarMakEmpty3 );
        m_StarEmptyMakList.Add( m_StarMakEmpty4 );
        m_StarEmptyMakList.Add( m_StarMakEmpty5 );
        
        // Hides each filled star together with its empty partner, paired by shared index.
        for( int i = 0 ; i < m_StarMakList.Count ; i ++ )
        {
            m_StarMakList[i].SetActive( false );
            m_StarEmptyMakList[i].SetActive( false );
        }        
        
        m_PanelBoss.SetActive( false );
        m_PanelRaid.SetActive( false );
        
        // Rearms the roll and the one-time start of loop sound 21 that Update checks.
        m_ShowFishSizeFlage = true;
        m_InitFlage = true;
        
        Debug.Log("IngameResult Init Call");
        // Resets the badge to its default x of -129; Update moves it to -182 for new records on
        // catches below rarity 4.
        NewRecord.transform.localPosition = new Vector3(-129, NewRecord.transform.localPosition.y, NewRecord.transform.localPosition.z);
        Debug.Log("NewRecord.transform.localPosition = " + NewRecord.transform.localPosition);
        
        // While the auto fishing guide is running, auto mode is switched off for this result, so
        // the countdown stage in Update, which needs currentAuto, stays idle.
        if (SharedObject2.GetInstance().g_AutoGuideStart)
        {
            SharedObject2.GetInstance().currentAuto = false;
        }
    }
    
    /// <summary>
    /// Runs five stages each frame, in this order: the auto countdown, the deferred StartExpAni
    /// request, the size roll, the popup pass and the delayed result reveal. Each stage is gated by
    /// its own flags, so stages armed by SetLandingInfo advance side by side. A stage that returns
    /// early skips all the stages below it for that frame.
    /// </summary>
    void Update()
    {
        // Auto countdown. SetLandingInfo stamps AutoResultNumberCountTime and sets
        // AutoResultNumberCount. The else-if chain picks the largest elapsed whole second, so each
        // branch repeats on every frame of its second and setting the same sprites again has no
        // further effect; at 2.5 seconds, for example, the +2 branch swaps size_4 for size_3.
        if(SharedObject2.GetInstance().currentAuto && SharedObject2.GetInstance().AutoResultNumberCount)
        {
            // The panel is looked up on every frame of the countdown, and its counter is kept
            // visible until the shared cleanup at the five-second mark.
            GameObject autoFishingPanel = GameObject.Find("Panel_Autofishing_Ingame");
            autoFishingPanel.transform.Find("Panel_Count").gameObject.SetActive(true);
            Debug.Log("IngameResult.Update().AutoResultNumberCountTime:" + SharedObject2.GetInstance().AutoResultNumberCountTime);
            
            // After five seconds the result is closed in a way that depends on the catch type, and
            // the countdown is then torn down below the switch.
            if(SharedObject2.GetInstance().AutoResultNumberCountTime + 5 < Time.time)
            {
                Debug.Log("IngameResult.Update().curFishType:" + SharedObject2.GetInstance().curFishType);
                // The next cast goes out by itself (Ingame's auto fishing restart) once fishing is
                // ready again.
                GameObject.Find("Ingame").GetComponent<Ingame>().AutoFishingRestart = true;
                GameObject.Find("Ingame").GetComponent<Ingame>().AutoFishingRestartTime = Time.time;
                
                switch(SharedObject2.GetInstance().curFishType)
                {
                    case "fish":
                        // In a tutorial the fish case returns before the shared cleanup below, so
                        // AutoResultNumberCount stays set and this branch is reached again on
                        // later frames.
                        if( SharedObject2.GetInstance().m_IsTutorial )
                        {
                            return;
                        }

                            PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                            
                            // In a friend aquarium the fish is sold and the scene moves to
                            // Scene_FriendAquarium through the loading scene; otherwise it is only
                            // sold. AquaStart is set to 1 in both cases.
                            if(SharedObject2.GetInstance().bFriendAqua)
                            {
                                packetSender.SendSellFish(SharedObject2.GetInstance().curFishSeq);
                                SharedObject2.GetInstance().AquaStart = 1;
                                SharedObject2.GetInstance().FriendAquaBaseInfoSetFlag = true;
                                SharedObject2.GetInstance().NextScene = "Scene_FriendAquarium";
                                SceneManager.GetInstance().MoveLoadingScene(false);
                            }
                            else
                            {
                                SharedObject2.GetInstance().AquaStart = 1;
                                packetSender.SendSellFish(SharedObject2.GetInstance().curFishSeq);
                            }
                    break;
                    // Creeps and raid catches go straight back to the ready state; treasure does
                    // nothing here beyond the shared cleanup.
                    case "creep":
                            GameObject.Find("Ingame").GetComponent<Ingame>().FishingReady(false);
                    break;
                    case "raid":
                    case "riad":
                        Debug.Log("DEV -----------> raid/riad After item Get on Auto state, go to ready state");
                        GameObject.Find("Ingame").GetComponent<Ingame>().FishingReady(false);
                    break;
                    case "treasure":
                    break;
                    // When g_RaidGoBtn is set, m_BeforScene is cleared and the player leaves for
                    // Scene_main; otherwise fishing resumes and loop sound 21 is stopped, which
                    // the shared cleanup does again.
                    case "superRaid":
                        Debug.Log("DEV -----------> superRaid 11111111");
                        if(SharedObject2.GetInstance().g_RaidGoBtn)
                        {
                            Debug.Log("DEV -----------> superRaid 2222222");
                            SharedObject2.GetInstance().m_BeforScene = string.Empty;
                            SharedObject2.GetInstance().NextScene = "Scene_main";
                            SceneManager.GetInstance().MoveLoadingScene( true );
                        }
                        else
                        {
                            Debug.Log("DEV -----------> superRaid 3333333");
                            GameObject.Find("Ingame").GetComponent<Ingame>().FishingReady(false);
                            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(21);
                        }
                    break;
                }
                
                // Stops loop sound 21, the loop the size roll started, for every catch type that
                // reaches this point.
                GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(21);
                
                Ingame ingame = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
                ingame.HideIngamePopup();
                
                // Hiding the counter and clearing AutoResultNumberCount ends this stage until
                // SetLandingInfo arms it again.
                autoFishingPanel.transform.Find("Panel_Count").gameObject.SetActive(false);
                SharedObject2.GetInstance().AutoResultNumberCount = false;
                
                Debug.Log("!!!!!!!!!!!!!! AUTO BUTTON END !!!!!!!!!!!!!!!!");
            }
            else if(SharedObject2.GetInstance().AutoResultNumberCountTime + 4 < Time.time)
            {
                // Fourth second: size_2 goes off and size_1 comes on; together with the lower
                // branches this walks the visible number from size_5 down to size_1.
                autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_2)").gameObject.SetActive(false);
                autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_1)").gameObject.SetActive(true);
            }
            else if(SharedObject2.GetInstance().AutoResultNumberCountTime + 3 < Time.time)
            {
                autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_3)").gameObject.SetActive(false);
                autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_2)").gameObject.SetActive(true);
            }
            else if(SharedObject2.GetInstance().AutoResultNumberCountTime + 2 < Time.time)
            {
                autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_4)").gameObject.SetActive(false);
                autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_3)").gameObject.SetActive(true);
            }
            else if(SharedObject2.GetInstance().AutoResultNumberCountTime + 1 < Time.time)
            {
                autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_5)").gameObject.SetActive(false);
                autoFishingPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_4)").gameObject.SetActive(true);
            }
        }
        
        // Runs the exp step that the size roll requested on the previous frame; clearing the flag
        // afterwards keeps it to one call per request.
        if( m_ExpAni )
        {
            StartExpAni();
            m_ExpAni = false;
        }
        
        // Size roll. Once armed by SetLandingInfo it waits 0.7 seconds, then shows random digits
        // each frame for one more second before settling on the real height.
        if( m_ShowExpSizeFlage )
        {
            m_ExpSizeAniStartTime += Time.deltaTime;
            if ( m_ExpSizeAniStartTime >= 0.7f ) 
            {
                // Starts loop sound 21 only once per catch; SetLandingInfo and InitData rearm
                // m_InitFlage.
                if( m_InitFlage )
                {
                    GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(21, true);
                    m_InitFlage = false;
                }
                
                // Every roll frame redraws random digits and requests another StartExpAni call for
                // the next frame.
                if( m_ShowFishSizeFlage )
                {
                    fishsize1.gameObject.SetActive( true );
                    fishsize2.gameObject.SetActive( true );
                    fishsize3.gameObject.SetActive( true );
                    fishsize4.gameObject.SetActive( true );
                    fishsize5.gameObject.SetActive( true );
                    
                    SizeAni();
                    
                    m_ExpAni = true;
                }
                
                m_ShowSizeTime += Time.deltaTime;
                // When this threshold is crossed, SizeAni has already run in the same frame, so
                // ShowFishSize overwrites the random digits before they are drawn.
                if( m_ShowSizeTime >= 1.0f )
                {
                    if( m_ShowFishSizeFlage )
                    {
                        // Clearing both flags ends the roll for this catch and hands control to
                        // the popup pass.
                        ShowFishSize();
                        m_ShowFishSizeFlage = false;
                        m_ShowExpSizeFlage = false;
                        m_ShowPopupFlage = true;
                        
                        //Stemp
                        int fishGrade = SharedObject2.GetInstance().curFishRarity;
                        
                        // Stamp by rarity: 4 shows the boss stamp, while 5 shows the super raid
                        // stamp for superRaid catches (hiding the dark backdrop) or the raid stamp
                        // otherwise. Lower rarities show no stamp.
                        switch ( fishGrade )
                        {
                            case 4:
                                m_StempFlage = true;
                                m_PanelBoss.SetActive( true );
                            break;
                            case 5:
                                m_StempFlage = true;
                                
                                if ( SharedObject2.GetInstance().curFishType == "superRaid" )
                                {
                                    GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("ResultPanel").FindChild("Sprite (blank)").gameObject.SetActive( false );
                                    m_PanelSuperRaid.SetActive( true );
                                }
                                else
                                {
                                    m_PanelRaid.SetActive( true );
                                } 
                            break;
                        }
                            
                    }
                }
            }
        }        
        
        // Popup pass. It runs only after the size roll and once both g_LandingPacketDone and
        // g_MainInfoIngameDone are true, then waits m_ShopPopUpTime more seconds.
        if( m_ShowPopupFlage && SharedObject2.GetInstance().g_LandingPacketDone && SharedObject2.GetInstance().g_MainInfoIngameDone )
        {
            m_ShowPopupTime += Time.deltaTime;
            
            // After the delay, the work below runs in a single frame and ends by clearing its own
            // gating flags, unless the tutorial check returns first.
            if( m_ShowPopupTime >= m_ShopPopUpTime )
            {
                // 팝업 창들은 우선 순위 체크를 하지 않고 해당 플래그가 True 면 무조건 Open 해준다.
                // 우선 순위 체크는 레벨업, 퀘스트 완료, 낚시 성공/실패, 레벨 업 샵 이다.
                if( SharedObject2.GetInstance().m_PopupList.Count != 0 )
                {
                    // Only a Quest entry at the head of the list is handled here. It is removed
                    // whether or not the quest popup opens, and g_QuestComPupUp is raised in both
                    // cases.
                    if( SharedObject2.GetInstance().m_PopupList[0] == "Quest" )
                    {
                        if( SharedObject2.GetInstance().QuestCompPopup )
                        {
                            Debug.Log("Add Quest PopUp");
                            // Opens the quest popup camera and window, then ResetGrid is applied
                            // to the quest grid before the entry is removed.
                            GameObject.Find("Popup_Quest").transform.Find("Camera").gameObject.SetActive( true );
                            GameObject.Find("Popup_Quest").transform.Find("Camera").FindChild("Anchor").FindChild("popup_mainbasic").gameObject.SetActive( true );

                            GameObject QuestGrid = GameObject.Find("Popup_Quest").transform.Find("Camera").FindChild("Anchor").FindChild("popup_mainbasic").FindChild("Window Root").FindChild("UIPanel (Clipped View)").FindChild("UIGrid_Quest").gameObject;
                            SharedObject2.GetInstance().ResetGrid( QuestGrid );
                            SharedObject2.GetInstance().m_PopupList.Remove( "Quest" );
                        }
                        else
                        {
                            SharedObject2.GetInstance().m_PopupList.Remove( "Quest" );                            
                        }

                        SharedObject2.GetInstance().g_QuestComPupUp = true;
                    }
                }
                else if( SharedObject2.GetInstance().levelUp )
                {
                    // With no queued popups, a level up opens the level popup directly and clears
                    // levelUp, which keeps the block below from queuing it a second time.
                    CharacterInfoEx charInfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
                    GlobalFunc.NewStagePopup(System.Convert.ToInt32(charInfo.lvl));
                    GLOBAL.iLevelUpValue = System.Convert.ToInt32(charInfo.lvl);
                    GlobalFunc.ShowLevelPopUp( true );    
                    
                    m_LevFlage = true;
                    SharedObject2.GetInstance().levelUp = false;
                    
                    // Levels 5, 10 and 20 each send one named event; charInfo.lvl is compared as a
                    // string, so other levels send nothing.
                    switch( charInfo.lvl )
                    {
                        case "5":
                            Partytrack.sendEvent( "lv_5" );
                        break;
                        case "10":
                            Partytrack.sendEvent( "lv_10" );
                        break;
                        case "20":
                            Partytrack.sendEvent( "lv_20" );
                        break;
                    }
                }
                
                // Level Up Pop Up 이 뜨면 해당 함수는 타지 않음으로 Panel_Level_Pop 함수의 Call 함수를 추가해줌   
                if( SharedObject2.GetInstance().levelUp )
                {
                    // Reached only when the popup list was not empty, because the branch above
                    // clears levelUp otherwise; the level popup is then queued as LevUpPopUp
                    // instead of being opened.
                    Debug.Log("AddLevUpPopup");
                    
                    m_LevFlage = true;
                    CharacterInfoEx charInfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
                    GlobalFunc.NewStagePopup(System.Convert.ToInt32(charInfo.lvl));
                    GLOBAL.iLevelUpValue = System.Convert.ToInt32(charInfo.lvl);
                    SharedObject2.GetInstance().m_PopupList.Add( "LevUpPopUp" );
                }

                // The level shop is appended behind any queued entries, and its request flag is
                // cleared so it is queued only once.
                if( SharedObject2.GetInstance().m_ShowLevShop )
                {
                    Debug.Log("Add LevShop");
                    SharedObject2.GetInstance().m_PopupList.Add( "LevShop" );
                    SharedObject2.GetInstance().m_ShowLevShop = false;
                }
                
                // 레벨 체크 및 낚시 성공/실패 팝업 체크
                // 레벨업
                // 낚시 성공/실패
                
                
                // 시나리오 진행시 낚시 여부 팝업을 띄우지 않는다.
                bool isRarity = false;
                // Catches of rarity 4 and 5 never get the fail popups; the rarity is compared in
                // its string form.
                switch( SharedObject2.GetInstance().curFishRarity.ToString() )
                {
                    case "4":
                    case "5":
                        isRarity = true;
                    break;
                }
                
                if( isRarity == false && m_LevFlage == false )
                {
                    // During tutorial steps 6, 7 and 8 the pass returns here, before the flag
                    // resets below, so the whole pass runs again on each later frame while those
                    // steps last.
                    if( SharedObject2.GetInstance().g_CurTutorialIndex == "6" ||
                        SharedObject2.GetInstance().g_CurTutorialIndex == "7" ||
                        SharedObject2.GetInstance().g_CurTutorialIndex == "8" )
                    {
                        return;
                    }
                    // A failed target catch shows the TargetFish popup unless g_StageBait is set;
                    // the fail flag is cleared either way, so the popup appears at most once.
                    if( SharedObject2.GetInstance().TargetFishFail )
                    {       
                        if( ! SharedObject2.GetInstance().g_StageBait )
                        {
                            Ingame ingame = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
                            ingame.ShowFishPopup( "TargetFish" );
                        }
                        
                        SharedObject2.GetInstance().TargetFishFail = false;
                    }
                    else if( SharedObject2.GetInstance().GreadFishFail )
                    {
                        // The GreadFish popup is shown for rarities other than 4 and 5, and the
                        // flag is cleared afterwards.
                        switch( SharedObject2.GetInstance().curFishRarity )
                        {
                            case 4:
                            case 5:
                            break;
                            default:
                                Ingame ingame = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
                                ingame.ShowFishPopup( "GreadFish" );
                            break;
                        }
                        
                        SharedObject2.GetInstance().GreadFishFail = false;
                    }
                }
                
                
                // Resetting these makes the pass one-shot per catch; both server flags must be
                // raised again before it can repeat.
                m_ShowPopupFlage = false;
                m_LevFlage = false;
                SharedObject2.GetInstance().g_LandingPacketDone = false;
                SharedObject2.GetInstance().g_MainInfoIngameDone = false;
                m_ShowPopupTime = 0.0f;
                
                // 레벨 업 팝업, 레벨 업 샵, 퀘스트 완료 를 출력 했을 경우에
                // 검은 배경을 보이고 하지 않는다.
                if( SharedObject2.GetInstance().QuestCompPopup == false )
                {
                    // Without a completed quest popup, the dark backdrop of the result panel is
                    // hidden now; with one, it is hidden here only if the quest exit button has
                    // already been clicked.
                    GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("ResultPanel").FindChild("Sprite (blank)").gameObject.SetActive( false );
                }
                else
                {
                    // 서브 퀘스트 인 경우에는
                    // 검은 배경을 계속 보이게 한다.
                    // 서브 퀘스트 Exit Btn 버튼을 누르면
                    // ClickSubQuestRecvItem() 함수에서 처리해준다.
                    if( SharedObject2.GetInstance().g_ClickQuestExitBtn )
                    {
                        GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("ResultPanel").FindChild("Sprite (blank)").gameObject.SetActive( false );
                    }
                }
                
            }
        }
        
        // Result reveal. SetLandingInfo arms it with fResultStartTime; after 1.5 seconds its body
        // runs once and clears bResultShow.
        if( bResultShow )
        {
            // Refreshed on every frame of the wait. The string is converted to a float and
            // truncated, so 1234.9 shows as 1234; a null or empty value leaves the label as it
            // was.
            if( SharedObject2.GetInstance().GoldPerHour != null &&
                SharedObject2.GetInstance().GoldPerHour != string.Empty )
            {
                float goldPerHour = System.Convert.ToSingle( SharedObject2.GetInstance().GoldPerHour );
                m_GoldPerHour.GetComponent<UILabel>().text = System.Convert.ToString( (int)goldPerHour );
            }
            
            if( fResultStartTime + 1.5f < Time.time )
            {
                Grade.SetActive(true);
            
                // Grade from curFishGrade: 5 is ss, 4 is s, 3 is a, 2 is b and 1 is c. Any other
                // value keeps the sprite name the badge already had.
                int fishGrade = SharedObject2.GetInstance().curFishGrade;
                switch( fishGrade )
                {
                    case 5:
                        Grade.GetComponent<UISprite>().spriteName = "grade_ss";
                        break;
                    case 4:
                        Grade.GetComponent<UISprite>().spriteName = "grade_s";
                        break;
                    case 3:
                        Grade.GetComponent<UISprite>().spriteName = "grade_a";
                        break;
                    case 2:
                        Grade.GetComponent<UISprite>().spriteName = "grade_b";
                        break;
                    case 1:
                        Grade.GetComponent<UISprite>().spriteName = "grade_c";
                        break;
                }

                // For a new record on a rarity 4 or 5 catch, the badge stays at x -129 and
                // m_StempFlage is cleared; other rarities move it to -182.
                if( SharedObject2.GetInstance().bNewRecord )
                {
                    if( SharedObject2.GetInstance().curFishRarity == 4 ||
                        SharedObject2.GetInstance().curFishRarity == 5 )
                    {
                        NewRecord.transform.localPosition = new Vector3(-129, NewRecord.transform.localPosition.y, NewRecord.transform.localPosition.z);
                        m_StempFlage = false;
                    }
                    else
                    {
                        NewRecord.transform.localPosition = new Vector3(-182, NewRecord.transform.localPosition.y, NewRecord.transform.localPosition.z);
                    }
                    NewRecord.SetActive( true );
                    NewRecord.transform.Find("newrecord").gameObject.GetComponent<UISprite>().spriteName = "icon_newrecord";
                }

                // Checked after the record case, so a catch that is both a new fish and a record
                // ends up showing the new fish icon.
                if( SharedObject2.GetInstance().bNewFish )
                {
                    NewRecord.SetActive( true );
                    NewRecord.transform.Find("newrecord").gameObject.GetComponent<UISprite>().spriteName = "icon_newfish";
                }
                bResultShow = false;
                
                SharedObject2.GetInstance().m_FishDone = false;
                    
                Debug.Log("SharedObject2.GetInstance().g_AutoGuideStart = " + SharedObject2.GetInstance().g_AutoGuideStart);
                // Auto fishing guide: shows tip 74 in the tutorial text box, hides the in-game
                // alarm popups when an Ingame object exists, hides the auto countdown panel, and
                // ends the guide by clearing g_AutoGuideStart.
                if (SharedObject2.GetInstance().g_AutoGuideStart)
                {
                    GameObject TutoMsg = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                    TutoMsg.SetActive( true );
                    
                    if ( GameObject.Find("Ingame") )
                    {
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive( false );
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive( false );
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive( false );
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive( false );
                    }
                    
                            Debug.Log("TutorialTextPupUp = 74");
                            GlobalFunc.ShowTutorial( "74", TutoMsg.transform.FindChild("Anchor/TutorialTip/Panel_Tip/Label_tip").gameObject );
                        
                    GameObject countPanel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/Panel_Autofishing_Ingame/Panel_Count").gameObject;
                    countPanel.SetActive(false);
                    
                    Debug.Log("autoGuideStart False");
                    SharedObject2.GetInstance().g_AutoGuideStart = false;
                }
                
                // Bait guide: swaps the tip character sprites, hides the alarm popups, shows tip
                // 78, and clears g_GBaitGuideStart so this runs once.
                if (SharedObject2.GetInstance().g_GBaitGuideStart)
                {
                    GameObject TutoMsg = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                    GameObject FishTutorialChar = TutoMsg.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Chunhyang").gameObject;
                    
                    FishTutorialChar.SetActive( false );
                    TutoMsg.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Laban").gameObject.SetActive( true );
                    TutoMsg.SetActive( true );
                    
                    if ( GameObject.Find("Ingame") )
                    {
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive( false );
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive( false );
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive( false );
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive( false );
                    }
                    
                    GlobalFunc.ShowTutorial( "78", TutoMsg.transform.FindChild("Anchor/TutorialTip/Panel_Tip/Label_tip").gameObject );
                    
                    SharedObject2.GetInstance().g_GBaitGuideStart = false;
                }
                
                // Super raid guide: the same character swap and alarm cleanup as the bait guide,
                // then the dark backdrop is hidden and tip 81 shown; g_SuperRaidGuide is left
                // unchanged here.
                if (SharedObject2.GetInstance().g_SuperRaidGuide)
                {
                    GameObject TutoMsg = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                    GameObject FishTutorialChar = TutoMsg.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Chunhyang").gameObject;
                    
                    FishTutorialChar.SetActive( false );
                    TutoMsg.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Laban").gameObject.SetActive( true );
                    TutoMsg.SetActive( true );
                    
                    if ( GameObject.Find("Ingame") )
                    {
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive( false );
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive( false );
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive( false );
                        GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive( false );
                    }
                    
                    GameObject ResultPanel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("ResultPanel").FindChild("Sprite (blank)").gameObject;
                    ResultPanel.SetActive( false );
                    GlobalFunc.ShowTutorial( "81", TutoMsg.transform.FindChild("Anchor/TutorialTip/Panel_Tip/Label_tip").gameObject );
                }
        
                // Tutorial catches pick a tip by g_TutorialNum: 3 shows tip 44, 2 shows tip 37 and
                // any other value shows tip 18. The last two also set m_TutorialAquaBtn.
                if (SharedObject2.GetInstance().m_IsTutorial)
                {
                    GameObject TutoMsg = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                    GameObject TutoCharObj = TutoMsg.transform.FindChild("Anchor").transform.FindChild("TutorialTip").gameObject;
                    TutoMsg.SetActive( true );

                    if ( SharedObject2.GetInstance().g_TutorialNum == "3" )
                    {
                        GlobalFunc.ShowTutorial( "44", TutoMsg.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject );
                        
                    }
                    else if ( SharedObject2.GetInstance().g_TutorialNum == "2" )
                    {
                        GlobalFunc.ShowTutorial( "37", TutoMsg.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject );
                        SharedObject2.GetInstance().m_TutorialAquaBtn = true;
                    }
                    else 
                    {
                        GlobalFunc.ShowTutorial( "18", TutoMsg.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject );
                        SharedObject2.GetInstance().m_TutorialAquaBtn = true;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Hides all three stamp panels and the record badge; it is the only method here that hides
    /// m_PanelSuperRaid.
    /// </summary>
    public void StempInit()
    {
        m_PanelBoss.SetActive( false );
        m_PanelRaid.SetActive( false );
        m_PanelSuperRaid.SetActive( false );
        NewRecord.SetActive( false );
    }
    
    // 서브 퀘스트 Exec
    public void FishLandingSubQuest( cFishInfo fishInfo , int FishGrade )
    {
        // Checks this catch against every enabled sub quest not yet marked success Y. The quest's
        // comp_type selects the rule and comp_cond holds its value as text. Each match is sent
        // with SendSubQuestExec using quest_seq and region_stage, and one catch can send several
        // quests.
        for( int i = 0 ; i < QuestInfos.EnableSubQuestlist.Count ; i ++ )
        {
            SubQuestInfo info = QuestInfos.EnableSubQuestlist[i];
            
            if( info.success == "Y" )
            {
                continue;
            }
            
            // 특정 물고기를 지정
            if( info.comp_type == "8" )
            {
                // Type 8: NULL means any fish counts; otherwise comp_cond must equal the fish
                // index as text.
                if( info.comp_cond == "NULL" )
                {
                    Debug.Log( string.Format( "Quest Exec : {0}", info.quest_id ) );                                 
                    
                    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    packetSender.SendSubQuestExec( System.Convert.ToInt32( info.quest_seq ), info.region_stage );     
                }
                else if( info.comp_cond == fishInfo.m_iIndex.ToString() )
                {
                    Debug.Log( string.Format( "Quest Exec : {0}", info.quest_id ) );                                 
                    
                    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    packetSender.SendSubQuestExec( System.Convert.ToInt32( info.quest_seq ), info.region_stage );                     
                }
            }
            // 지정 물고기 종류
            else if( info.comp_type == "9" )
            {
                // ★,신,바닷,강,호수
                // 0,1,2,3,4

                // 튜토리얼에서는 적용되지 않는 조건들
                // 0 ★
                // 1 신
                // 3 강
                // 4 호수
                Debug.Log( "landing comp_cond : " + info.comp_cond );
                
                // Type 9: the fish category enum is cast to uint and compared as text; for
                // example, category value 2 matches comp_cond "2".
                uint ctg = (uint)fishInfo.m_eCategoty;
                Debug.Log( "ctg : " + ctg );

                if( info.comp_cond == ctg.ToString() )
                {
                    Debug.Log( string.Format( "Quest Exec : {0}", info.quest_id ) );                                 
                    
                    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    packetSender.SendSubQuestExec( System.Convert.ToInt32( info.quest_seq ), info.region_stage );                     
                }
            }
            // 지정 물고기 그레이드
            else if( info.comp_type == "10" )
            {
                // 튜토리얼에서는 적용되지 않는 조건들
                // 0 C
                // 1 A
                // 2 B
                // 3 S
                // 4 SS
                int grade = FishGrade;

                // Type 10: NULL means any grade; otherwise comp_cond is a minimum, so "3" accepts
                // grade 3 or higher and rejects grade 2.
                if( info.comp_cond.CompareTo( "NULL" ) == 0 )
                {
                    Debug.Log( string.Format( "Quest Exec : {0}", info.quest_id ) );                                 
             
                    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    packetSender.SendSubQuestExec( System.Convert.ToInt32( info.quest_seq ), info.region_stage );
                }
                else
                {
                    int questGrade = System.Convert.ToInt32( info.comp_cond );
                    if( questGrade <= grade )
                    { 
                        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        packetSender.SendSubQuestExec( System.Convert.ToInt32( info.quest_seq ), info.region_stage );
                    }
                }
            }
            // 지정 물고기 등급
            else if( info.comp_type == "11" )
            {
                // 튜토리얼에서는 적용되지 않는 조건들
                // 0 태풍
                // 1 돌풍
                // 2 일반
                // 3 레어
                // 4 슈퍼레어

                Debug.Log( "landing comp_cond : " + info.comp_cond );
                
                int rarity = fishInfo.m_iRarity;
                Debug.Log( "rarity : " + rarity );

                // Type 11: comp_cond is read as an integer minimum rarity, so "3" accepts rarity 3
                // or higher.
                int questRarity = System.Convert.ToInt32( info.comp_cond );
                if( questRarity <= rarity )
                {
                    Debug.Log( string.Format( "Quest Exec : {0}", info.quest_id ) );                                 
                    
                    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    packetSender.SendSubQuestExec( System.Convert.ToInt32( info.quest_seq ), info.region_stage );
                }
            }
            // 낚시중 날씨 조건
            else if( info.comp_type == "12" )
            {
                // Type 12: the current stage's weather string must equal comp_cond.
                string iWeather = GameDataObject.GetInstance().m_strStageWeather;
                if ( info.comp_cond == iWeather )
                {
                    Debug.Log( string.Format( "Quest Exec : {0}", info.quest_id ) );                                 
                    
                    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    packetSender.SendSubQuestExec( System.Convert.ToInt32( info.quest_seq ), info.region_stage );                     
                }
            }
            // 특정 포인트에서 낚시
            else if( info.comp_type == "13" )
            {
                string iWorldStage = info.comp_cond;               
                // Type 13: comp_cond is a map and a stage joined by an underscore, so "2_5"
                // matches map 2, stage 5.
                string[] splitValue = iWorldStage.Split('_');
                
                if( GameDataObject.GetInstance().m_iMapID.ToString() == splitValue[0] 
                && GameDataObject.GetInstance().m_iSelectedStage.ToString() == splitValue[1] )
                {
                    Debug.Log( string.Format( "Quest Exec : world: {0} stage : {1} quest : {2}", splitValue[0], splitValue[1], info.quest_id ) );                                 
                    
                    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    packetSender.SendSubQuestExec( System.Convert.ToInt32( info.quest_seq ), info.region_stage );                     
                }
            }
        }
    }
    
    /// <summary>
    /// Applies the same rules as FishLandingSubQuest, but to enabled main quests and with no
    /// success filter. For types 8 to 12 the current map and stage must equal the quest's region_id
    /// and stage_id, and the condition comes from GetMainQuestInfo, not from the list entry, whose
    /// comp_cond is only logged. Matches are sent through SendQuestExec with the quest id and a
    /// region_stage string.
    /// </summary>
    public void FishLandingQuest( cFishInfo fishInfo , int FishGrade )
    {
        for( int i = 0 ; i < QuestInfos.EnableQuestlist.Count ; i ++ )
        {
            EnableQuestInfo info = QuestInfos.EnableQuestlist[i];
            
            // 특정 물고기를 지정
            if( info.comp_type == "8" )
            {
                // Gate: the player must be fishing the quest's own map and stage, compared as
                // text.
                if(GameDataObject.GetInstance().m_iMapID.ToString() == info.region_id && GameDataObject.GetInstance().m_iSelectedStage.ToString() == info.stage_id )
                {               
                    Debug.Log( "landing comp_cond : " + info.comp_cond );
                    
                    QuestInfos questInfoObj = GameObject.Find("SceneManager").GetComponent<QuestInfos>();
                    QuestInfo questInfo = questInfoObj.GetMainQuestInfo( info.region_id, info.stage_id , info.quest_num );

                    if( questInfo.comp_cond == "NULL" )
                    {
                        Debug.Log( string.Format( "Quest Exec : world: {0} stage : {1} quest : {2}", info.region_id, info.stage_id, info.quest_id ) );                                                
                        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        // Example: region_id "3" and stage_id "2" are sent as "3_2".
                        string strWorldStage = info.region_id + "_" + info.stage_id;
                        packetSender.SendQuestExec( eScene.SCENE_QUEST_INFO, System.Convert.ToInt32( info.quest_id ) , strWorldStage );     
                    }
                    else
                    {
                        Debug.Log( "fish idx: " + fishInfo.m_iIndex.ToString() );
                        if( questInfo.comp_cond == fishInfo.m_iIndex.ToString() )
                        {
                            Debug.Log( string.Format( "Quest Exec : world: {0} stage : {1} quest : {2}", info.region_id, info.stage_id, info.quest_id ) );                                                
                            PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                            string strWorldStage = info.region_id + "_" + info.stage_id;
                            packetSender.SendQuestExec( eScene.SCENE_QUEST_INFO, System.Convert.ToInt32( info.quest_id ) , strWorldStage );             
                        }
                    }
                }            
            }
            // 지정 물고기 종류
            else if( info.comp_type == "9" )
            {
                // ★,신,바닷,강,호수
                // 0,1,2,3,4

                // 튜토리얼에서는 적용되지 않는 조건들
                // 0 ★
                // 1 신
                // 3 강
                // 4 호수
                if(GameDataObject.GetInstance().m_iMapID.ToString() == info.region_id && GameDataObject.GetInstance().m_iSelectedStage.ToString() == info.stage_id )
                {
                    Debug.Log( "landing comp_cond : " + info.comp_cond );
                    
                    uint ctg = (uint)fishInfo.m_eCategoty;
                    Debug.Log( "ctg : " + ctg );

                    QuestInfos questInfoObj = GameObject.Find("SceneManager").GetComponent<QuestInfos>();
                    QuestInfo questInfo = questInfoObj.GetMainQuestInfo( info.region_id, info.stage_id , info.quest_num );
                    
                    if( questInfo.comp_cond == ctg.ToString() )
                    {
                        Debug.Log( string.Format( "Quest Exec : world: {0} stage : {1} quest : {2}", info.region_id, info.stage_id, info.quest_id ) );                                                
                        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        string strWorldStage = info.region_id + "_" + info.stage_id;
                        packetSender.SendQuestExec( eScene.SCENE_QUEST_INFO, System.Convert.ToInt32( info.quest_id ) , strWorldStage );     
                    }
                }
            }
            // 지정 물고기 그레이드
            else if( info.comp_type == "10" )
            {
                // 튜토리얼에서는 적용되지 않는 조건들
                // 0 C
                // 1 A
                // 2 B
                // 3 S
                // 4 SS
                if(GameDataObject.GetInstance().m_iMapID.ToString() == info.region_id && GameDataObject.GetInstance().m_iSelectedStage.ToString() == info.stage_id )
                {
                    Debug.Log( "landing comp_cond : " + info.comp_cond );
                    
                    int grade = FishGrade;
                    Debug.Log( "grade : " + grade );

                    QuestInfos questInfoObj = GameObject.Find("SceneManager").GetComponent<QuestInfos>();
                    QuestInfo questInfo = questInfoObj.GetMainQuestInfo( info.region_id, info.stage_id , info.quest_num );
                    // The looked-up condition is a minimum grade, so "2" accepts grade 2 and
                    // above.
                    int questGrade = System.Convert.ToInt32( questInfo.comp_cond );
                    
                    if( questGrade <= grade )
                    {
                        Debug.Log( string.Format( "Quest Exec : world: {0} stage : {1} quest : {2}", info.region_id, info.stage_id, info.quest_id ) );                                                
                        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        string strWorldStage = info.region_id + "_" + info.stage_id;
                        packetSender.SendQuestExec( eScene.SCENE_QUEST_INFO, System.Convert.ToInt32( info.quest_id ) , strWorldStage );     
                    }
                }
            }
            // 지정 물고기 등급
            else if( info.comp_type == "11" )
            {
                // 튜토리얼에서는 적용되지 않는 조건들
                // 0 태풍
                // 1 돌풍
                // 2 일반
                // 3 레어
                // 4 슈퍼레어
                
                if( GameDataObject.GetInstance().m_iMapID.ToString() == info.region_id && GameDataObject.GetInstance().m_iSelectedStage.ToString() == info.stage_id )
                {
                    Debug.Log( "landing comp_cond : " + info.comp_cond );
                    
                    int rarity = fishInfo.m_iRarity;
                    Debug.Log( "rarity : " + rarity );

                    QuestInfos questInfoObj = GameObject.Find("SceneManager").GetComponent<QuestInfos>();
                    QuestInfo questInfo = questInfoObj.GetMainQuestInfo( info.region_id, info.stage_id , info.quest_num );
                    // The same minimum test, applied to the fish rarity.
                    int questRarity = System.Convert.ToInt32( questInfo.comp_cond );

                    if( questRarity <= rarity )
                    {
                        Debug.Log( string.Format( "Quest Exec : world: {0} stage : {1} quest : {2}", info.region_id, info.stage_id, info.quest_id ) );                                                
                        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        string strWorldStage = info.region_id + "_" + info.stage_id;
                        packetSender.SendQuestExec( eScene.SCENE_QUEST_INFO, System.Convert.ToInt32( info.quest_id ) , strWorldStage );     
                    }
                }
            }
            // 낚시중 날씨 조건
            else if( info.comp_type == "12" )
            {
                if( GameDataObject.GetInstance().m_iMapID.ToString() == info.region_id && GameDataObject.GetInstance().m_iSelectedStage.ToString() == info.stage_id )
                {
                    // 현재 낚시 Stage의 Weather 정보
                    string iWeather = GameDataObject.GetInstance().m_strStageWeather;
                    Debug.Log( "iWeather : " + iWeather );
                    
                    // Quest Load시 기록된 Quest 정보
                    QuestInfos questInfoObj = GameObject.Find("SceneManager").GetComponent<QuestInfos>();
                    QuestInfo questInfo = questInfoObj.GetMainQuestInfo( info.region_id, info.stage_id , info.quest_num );

                    // 낚시중 날씨 조건이 퀘스트일 경우
                    if ( questInfo.comp_cond == iWeather )
                    {
                        Debug.Log( string.Format( "Quest Exec : world: {0} stage : {1} quest : {2}", info.region_id, info.stage_id, info.quest_id ) );                                                
                        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        string strWorldStage = info.region_id + "_" + info.stage_id;
                        packetSender.SendQuestExec( eScene.SCENE_QUEST_INFO, System.Convert.ToInt32( info.quest_id ) , strWorldStage );                     
                    }
                }
            }
            // 특정 포인트에서 낚시
            else if( info.comp_type == "13" )
            {
                // Type 13 has no region gate, because the looked-up condition names the map and
                // stage itself; the packet still carries the quest's own region_id and stage_id.
                QuestInfos questInfoObj = GameObject.Find("SceneManager").GetComponent<QuestInfos>();
                QuestInfo questInfo = questInfoObj.GetMainQuestInfo( info.region_id, info.stage_id , info.quest_num );

                string iWorldStage = questInfo.comp_cond;                
                string[] splitValue = iWorldStage.Split('_');
                
                if( GameDataObject.GetInstance().m_iMapID.ToString() == splitValue[0] 
                && GameDataObject.GetInstance().m_iSelectedStage.ToString() == splitValue[1] )
                {
                    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    string strWorldStage = info.region_id + "_" + info.stage_id;
                    packetSender.SendQuestExec( eScene.SCENE_QUEST_INFO, System.Convert.ToInt32( info.quest_id ) , strWorldStage );                     
                }
            }
        }        
    }
    
    /// <summary>
    /// Replaces the landing quest reporters when fishing in a friend aquarium, and acts only on
    /// comp_type 18. Main quests are checked against the looked-up condition with no map or stage
    /// gate. Sub quests skip those marked success Y and are sent with their quest_id.
    /// </summary>
    public void FriendFishLandingQuest( cFishInfo fishInfo , int FishGrade )
    {
        for( int i = 0 ; i < QuestInfos.EnableQuestlist.Count ; i ++ )
        {
            EnableQuestInfo info = QuestInfos.EnableQuestlist[i];
            
            // 물고기 판매
            Debug.Log( "info.comp_type" + info.comp_type );
            if( info.comp_type == "18" )
            {
                // 특정 물고기 판매
                Debug.Log( "landing comp_cond : " + info.comp_cond );
                
                    QuestInfos questInfoObj = GameObject.Find("SceneManager").GetComponent<QuestInfos>();
                    QuestInfo questInfo = questInfoObj.GetMainQuestInfo( info.region_id, info.stage_id , info.quest_num );

                    // NULL accepts any fish; otherwise the looked-up condition must equal the fish
                    // index as text.
                    if( questInfo.comp_cond == "NULL" )
                    {
                        Debug.Log( string.Format( "Quest Exec : world: {0} stage : {1} quest : {2}", info.region_id, info.stage_id, info.quest_id ) );                                                
                        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        string strWorldStage = info.region_id + "_" + info.stage_id;
                        packetSender.SendQuestExec( eScene.SCENE_QUEST_INFO, System.Convert.ToInt32( info.quest_id ) , strWorldStage );     
                    }
                    else
                    {
                        Debug.Log( "fish idx: " + fishInfo.m_iIndex.ToString() );
                        if( questInfo.comp_cond == fishInfo.m_iIndex.ToString() )
                        {
                            Debug.Log( string.Format( "Quest Exec : world: {0} stage : {1} quest : {2}", info.region_id, info.stage_id, info.quest_id ) );                                                
                            PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                            string strWorldStage = info.region_id + "_" + info.stage_id;
                            packetSender.SendQuestExec( eScene.SCENE_QUEST_INFO, System.Convert.ToInt32( info.quest_id ) , strWorldStage );             
                        }
                    }
            }
        }
        
        for( int i = 0 ; i < QuestInfos.EnableSubQuestlist.Count ; i ++ )
        {
            SubQuestInfo info = QuestInfos.EnableSubQuestlist[i];
            
            if( info.success == "Y" )
            {
                continue;
            }
            
            // 물고기 판매
            Debug.Log( "info.comp_type" + info.comp_type );
            if( info.comp_type == "18" )
            {
                // 특정 물고기 판매
                Debug.Log( "landing comp_cond : " + info.comp_cond );
                
                if( info.comp_cond == "NULL" )
                {
                    Debug.Log( string.Format( "Quest Exec : {0}", info.quest_id ) );                                 
                    
                    PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                    packetSender.SendSubQuestExec( System.Convert.ToInt32( info.quest_id ), info.region_stage );     
                }
                else
                {
                    Debug.Log( "fish idx: " + fishInfo.m_iIndex.ToString() );
                    if( info.comp_cond == fishInfo.m_iIndex.ToString() )
                    {
                        Debug.Log( string.Format( "Quest Exec : {0}", info.quest_id ) );                                 
                        
                        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        packetSender.SendSubQuestExec( System.Convert.ToInt32( info.quest_id ), info.region_stage );             
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Prepares the result screen for the catch described in SharedObject2: event button, auto
    /// countdown, result buttons, quest reports, labels and exp info, and last the flags and timers
    /// the Update stages wait on. It also resolves the fish record from curFishID through
    /// XmlDatabase and stores it, with the grade, back into SharedObject2.
    /// </summary>
    public void SetLandingInfo()
    {
        // An event point value of "0" hides the event button. Any other value shows it, except for
        // raid catches, and writes the value to its Label_num child.
        if (SharedObject2.GetInstance().eventFishpt == "0")
        {
            GameObject.Find ("Ingame").GetComponent<Ingame>().eventBtn.SetActive(false);
        } else {
            if (SharedObject2.GetInstance().curFishType != "raid")
            {
                GameObject.Find ("Ingame").GetComponent<Ingame>().eventBtn.SetActive(true);
            }
            
            GameObject.Find ("Ingame").GetComponent<Ingame>().eventBtn.transform.Find("Label_num").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().eventFishpt;
        }
        
        // The countdown is cleared first, so the Update countdown stage stays idle unless the auto
        // check below arms it again.
        SharedObject2.GetInstance().AutoResultNumberCount = false;
        
        // When the last bait was used, auto mode is turned on for this result, LastBaitRelease is
        // raised and LastBait is consumed.
        if( SharedObject2.GetInstance().LastBait )
        {
            SharedObject2.GetInstance().currentAuto = true;
            Debug.Log("==================== auto true 7");
            SharedObject2.GetInstance().LastBaitRelease = true;
            SharedObject2.GetInstance().LastBait = false;
        }
        
        GameObject autoFishingPanel = GameObject.Find("Panel_Autofishing_Ingame");
        // The auto on and off buttons and the top text are hidden while the result is shown.
        autoFishingPanel.transform.Find("Button_off").gameObject.SetActive(false);
        autoFishingPanel.transform.Find("Button_on").gameObject.SetActive(false);
        autoFishingPanel.transform.Find("Panel_TopText").gameObject.SetActive(false);
        
        // The countdown arms only when an auto bait is equipped, auto mode is on and the catch is
        // neither treasure nor raid. It starts with only size_5 visible and the current time
        // stamped.
        if( GameObject.Find("Ingame").GetComponent<Ingame>().GetAutoBaitEquip() 
        && SharedObject2.GetInstance().curFishType != "treasure" 
        && SharedObject2.GetInstance().curFishType != "raid"
        && SharedObject2.GetInstance().currentAuto )
        {
            GameObject countdownAutoPanel = GameObject.Find("Panel_Autofishing_Ingame");            
            countdownAutoPanel.transform.Find("Panel_Count").gameObject.SetActive(true);
            countdownAutoPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_1)").gameObject.SetActive(false);
            countdownAutoPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_2)").gameObject.SetActive(false);
            countdownAutoPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_3)").gameObject.SetActive(false);
            countdownAutoPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_4)").gameObject.SetActive(false);
            countdownAutoPanel.transform.Find("Panel_Count").transform.Find("Sprite (size_5)").gameObject.SetActive(true);
            
            SharedObject2.GetInstance().AutoResultNumberCountTime = Time.time;
            SharedObject2.GetInstance().AutoResultNumberCount = true;
        }
        
        // Hides the stage time limit panel and marks the player as no longer on the in-game
        // screen.
        GameObject.Find ("Panel_1").transform.Find("Panel_TimeLimit").gameObject.SetActive(false);
        SharedObject2.GetInstance().InGameScreen = false;
        
        // curFishID is a string, converted to an int for the XmlDatabase lookup.
        cFishInfo fis = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32( SharedObject2.GetInstance().curFishID ) );
        SharedObject2.GetInstance().CurLandingFish = fis;
        
        // A pending raid button request overrides the type switch: only OK is shown and the event
        // button is hidden, and the request is cleared so it applies to one result.
        if ( SharedObject2.GetInstance().g_RaidBtnSetFlage )
        {
            Debug.Log("SharedObject2.GetInstance().curFishType = " + SharedObject2.GetInstance().curFishType);
            
            GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Aqua").gameObject.SetActive(false);
            GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Item Take").gameObject.SetActive(false);
            GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_OK").gameObject.SetActive(true);
            GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_sell").gameObject.SetActive(false);
            GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_release").gameObject.SetActive(false);
            
            GameObject.Find("Ingame").GetComponent<Ingame>().eventBtn.SetActive(false);
            SharedObject2.GetInstance().g_RaidBtnSetFlage = false;
        }
        else
        {
            Debug.Log("SharedObject2.GetInstance().curFishType = " + SharedObject2.GetInstance().curFishType);
            // Result buttons per type: fish gets aqua, sell and release; creep gets only OK;
            // treasure and raid get item take. raid leaves the release button as it was, and types
            // not listed, such as superRaid, keep whatever the buttons showed before.
            switch( SharedObject2.GetInstance().curFishType )
            {
                case "fish":
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Aqua").gameObject.SetActive(true);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Item Take").gameObject.SetActive(false);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_OK").gameObject.SetActive(false);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_sell").gameObject.SetActive(true);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_release").gameObject.SetActive(true);
                    
                    // Repeats the event point check, so a fish result shows the event button
                    // whenever its points are not "0".
                    if (SharedObject2.GetInstance().eventFishpt != "0")
                    {
                        GameObject.Find ("Ingame").GetComponent<Ingame>().eventBtn.SetActive(true);
                    }
                    
                break;
                case "creep":
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Aqua").gameObject.SetActive(false);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Item Take").gameObject.SetActive(false);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_OK").gameObject.SetActive(true);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_sell").gameObject.SetActive(false);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_release").gameObject.SetActive(false);
                    
                    GameObject.Find("Ingame").GetComponent<Ingame>().eventBtn.SetActive(false);
                break;
                case "treasure":
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Aqua").gameObject.SetActive(false);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Item Take").gameObject.SetActive(true);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_OK").gameObject.SetActive(false);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_sell").gameObject.SetActive(false);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_release").gameObject.SetActive(false);
                break;
                case "raid":
                case "riad":
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Aqua").gameObject.SetActive(false);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_Item Take").gameObject.SetActive(true);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_OK").gameObject.SetActive(false);
                    GameObject.Find("ResultPanel").transform.Find("Result_btn").transform.Find("Button_sell").gameObject.SetActive(false);
                    
                    // Clears raidFishItemGet for the new raid result.
                    SharedObject2.GetInstance().raidFishItemGet = false;
                    
                    GameObject.Find("Ingame").GetComponent<Ingame>().eventBtn.SetActive(false);
                break;
            }
        }
        
        Debug.Log("SharedObject2.GetInstance().g_RaidGoBtn = " + SharedObject2.GetInstance().g_RaidGoBtn);
        
        int fishGrade = SharedObject2.GetInstance().curFishGrade;
        SharedObject2.GetInstance().CurLandingFishGrade = fishGrade;
        
        Ingame ingame = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
        ingame.fishtabbox.SetActive(true);
        
        //퀘스트 관련 업데이트
        if(SharedObject2.GetInstance().bFriendAqua)
        {
            // Quest reporting: friend aquarium catches go to FriendFishLandingQuest; otherwise sub
            // quests and then main quests are reported, except during the tutorial. The friend
            // widgets are shown or hidden to match.
            FriendFishLandingQuest(fis, fishGrade);
            GameObject.Find("FriendAquaObj").GetComponent<FriendAquaObj>().friend.SetActive(true);
            GameObject.Find("FriendAquaObj").GetComponent<FriendAquaObj>().Btn.SetActive(true);
        }
        else
        {
            if( ! SharedObject2.GetInstance().m_IsTutorial )
            {
                FishLandingSubQuest(fis, fishGrade);
                FishLandingQuest(fis, fishGrade);
            }
            
            GameObject.Find("FriendAquaObj").GetComponent<FriendAquaObj>().friend.SetActive(false);
            GameObject.Find("FriendAquaObj").GetComponent<FriendAquaObj>().Btn.SetActive(false);
        }
        // Hidden here; Update shows it again only for a new record or a new fish.
        NewRecord.SetActive( false );
        
        SellCost.GetComponent<UILabel>().text = SharedObject2.GetInstance().curFishSellCost;
        FirstUserID.GetComponent<UILabel>().text = SharedObject2.GetInstance().topUserID;
        FirstUserFishHeight.GetComponent<UILabel>().text = SharedObject2.GetInstance().topUserFishHeight;
        // The top user grade arrives as a string and maps from "1" to c up to "5" to ss; any other
        // string leaves the sprite unchanged.
        GameObject topUserGradeSprite = FirstUserFishHeight.transform.parent.FindChild("Sprite (grade_s)").gameObject;
        string str = SharedObject2.GetInstance().topUserGrade;
        switch (str)
        {
            case "1":
                topUserGradeSprite.GetComponent<UISprite>().spriteName = "grade_c";
            break;
            case "2":
                topUserGradeSprite.GetComponent<UISprite>().spriteName = "grade_b";
            break;
            case "3":
                topUserGradeSprite.GetComponent<UISprite>().spriteName = "grade_a";
            break;
            case "4":
                topUserGradeSprite.GetComponent<UISprite>().spriteName = "grade_s";
            break;
            case "5":
                topUserGradeSprite.GetComponent<UISprite>().spriteName = "grade_ss";
            break;
        }
        
        Grade.SetActive(false);
        
        CharacterInfoEx charInfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
        
        // fisname 을 출력할 때 fish Rarity 붙인다.
        int rarity = SharedObject2.GetInstance().curFishRarity;
        // The name is wrapped in an NGUI color tag by rarity; rarity 4, for example, gives
        // [ffcc00]name[-]. A rarity outside 1 to 5 keeps the plain name.
        string fname = fis.m_sKName;
        switch ( rarity )
        {
            case 1:
            case 2:
            case 3:
                fname = "[f6f6f6]" + fis.m_sKName + "[-]";
            break;                    
            case 4:
                fname = "[ffcc00]" + fis.m_sKName + "[-]";
            break;                    
            case 5:
                fname = "[d800ff]" + fis.m_sKName + "[-]";
            break;            
        }
        fishname.GetComponent<UILabel>().text = fname ;
        
        // Rank points are written only when Panel_right_bg exists in the scene.
        if ( GameObject.Find("Panel_right_bg") )
        {
            GameObject.Find("Panel_right_bg").transform.FindChild("Label_fishpt").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().g_UserRankPoint;
        }
        
        // SetExpInfo can run before InitData because InitData zeroes only the shown exp values and
        // keeps the targets computed here.
        SetExpInfo();
        
        // appear GradeSize Information
        bResultShow = true;
        // From here Update counts toward the 1.5 second reveal and, with the flags below, the size
        // roll.
        fResultStartTime = Time.time;

            
        //--------------------------
        // Init Data
        //--------------------------
        m_ExpSizeAniStartTime = 0.0f;
        m_ShowSizeTime = 0;
        m_InitFlage = true;
        m_ShowExpSizeFlage = true;
        
        m_PanelBoss.SetActive( false );
        m_PanelRaid.SetActive( false );
        
        // Cleared so ShowFishSize builds the digit list for this catch only.
        m_FishHeightList.Clear();
        
        InitData();
        
        // Lights the first N filled stars, where N is the rarity, after InitData has hidden them
        // all.
        for( int i = 0 ; i < rarity ; i ++ )
        {
            m_StarMakList[ i ].SetActive( true );
        }
        
        // 물고기 판정
        GameDataObject.GetInstance().m_MyCharacter.PlayAnimation( 0 );
    }
    
    /// <summary>
    /// Fills the level, character id and exp labels, and sets the exp bar targets that StartExpAni
    /// uses. The target fraction is current exp divided by max exp, so 300 of 1200 gives 0.25, and
    /// the gain comes from curAddExp. Both branches compute the same values and differ only in the
    /// m_LevUp flag they leave for StartExpAni.
    /// </summary>
    public void SetExpInfo()
    {
        // Set Exp Info
        float curExp;
        float maxExp;
        
        // Set Label
        CharacterInfoEx charInfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
        
        // The bar starts empty, so StartExpAni shows the jump to the target.
        m_ResultExpProgress.GetComponent<UISlider>().sliderValue = 0.0f;

        if( SharedObject2.GetInstance().levelUp )
        {
            Lv.GetComponent<UILabel>().text = charInfo.lvl;
            curExp = System.Convert.ToSingle( charInfo.exp );
            maxExp = System.Convert.ToSingle( charInfo.m_MaxExp );
            
            m_CurExpBase = System.Convert.ToSingle( SharedObject2.GetInstance().curAddExp );
            m_CurExpProgreesBase = curExp / maxExp;
            
            m_LevUp = true;

        }
        else
        {
            Lv.GetComponent<UILabel>().text = charInfo.lvl;
            
            curExp = System.Convert.ToSingle( charInfo.exp );
            maxExp = System.Convert.ToSingle( GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().m_MaxExp );
            
            m_CurExpBase = System.Convert.ToSingle( SharedObject2.GetInstance().curAddExp );
            m_CurExpProgreesBase = curExp / maxExp;

            m_LevUp = false;
        }
        
        m_CharNameObj.GetComponent<UILabel>().text = charInfo.char_id;
        NumericExp.GetComponent<UILabel>().text = curExp.ToString();
        // The total label comes from ExpTable for the current level, not from m_MaxExp.
        TotalExp.GetComponent<UILabel>().text = GameObject.Find (  "SceneManager" ).GetComponent<ExpTable>().GetMaxExp( System.Convert.ToInt32( charInfo.lvl ) );        
    }
    
    /// <summary>
    /// One step of the exp display, run by Update once per roll frame. On the first call the gain
    /// label shows its full value, and the bar jumps straight to the target fraction, with its
    /// percent text clamped at 100.00; for example, 0.256 shows as 25.60.
    /// </summary>
    public void StartExpAni()
    {
        GainExp.SetActive( true );
        
        m_ExpPlusMark.SetActive( true );
        
        if( m_LevUp )
        {
            // m_CurExpAni advances by the Exp_Ani step while it is at or below the gain, but the
            // label always shows the full gain.
            if( m_CurExpAni <= m_CurExpBase )
            {
                m_CurExpAni += m_ExpAniValue;
                GainExp.GetComponent<UILabel>().text = m_CurExpBase.ToString();
            }
            
            if( m_CurExpProgress	<= m_CurExpProgreesBase )
            {
                m_CurExpProgress = m_CurExpProgreesBase;
                m_ResultExpProgress.GetComponent<UISlider>().sliderValue = m_CurExpProgress;
                string perNumString = "";
                float perNum = 0.0f;
                
                // Percent with two decimals, clamped so that a fraction above 1 never reads more
                // than 100.00.
                perNum = (m_CurExpProgress * 100.0f);

                if( 100.0f < perNum )
                {
                    perNum = 100.0f;
                }

                perNumString = string.Format("{0:0.00}",  perNum);

                m_ResultExpProgress.transform.FindChild("Label_exp").gameObject.GetComponent<UILabel>().text = perNumString ;

            }
            else
            {
                m_ExpAni = false;
            }
            
            // In the level-up branch, a full bar resets itself to empty, reloads the level label,
            // recomputes the targets from the character info and zeroes the shown values, so that
            // later calls fill the bar again.
            if( m_ResultExpProgress.GetComponent<UISlider>().sliderValue >= 1.0f )
            {   
                CharacterInfoEx charInfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
                            
                Lv.GetComponent<UILabel>().text = System.Convert.ToInt32( charInfo.lvl ).ToString();
                m_ResultExpProgress.GetComponent<UISlider>().sliderValue = 0.0f;
                
                float curExp = System.Convert.ToSingle( charInfo.exp ) + System.Convert.ToSingle( SharedObject2.GetInstance().curAddExp );
                float maxExp = System.Convert.ToSingle( GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().m_MaxExp );
                
                m_CurExpBase = System.Convert.ToSingle( SharedObject2.GetInstance().curAddExp );
                m_CurExpProgreesBase = ( curExp + m_CurExpBase ) / maxExp;
                
                m_CurExpAni = 0.0f;
                m_CurExpProgress = 0.0f;
            }

        }
        else
        {
            if( m_CurExpAni <= m_CurExpBase )
            {
                m_CurExpAni += m_ExpAniValue;
                GainExp.GetComponent<UILabel>().text = m_CurExpBase.ToString();
            }
            
            if( m_CurExpProgress <= m_CurExpProgreesBase )
            {
                // Non-level-up path: the bar jumps to the target and its percent text is set the
                // same way as above.
                m_CurExpProgress = m_CurExpProgreesBase;
                
                string perNumString = "";
                float perNum = 0.0f;

                perNum = (m_CurExpProgress * 100.0f);

                if( 100.0f < perNum )
                {
                    perNum = 100.0f;
                }
                
                perNumString = string.Format("{0:0.00}",  perNum );
                
                m_ResultExpProgress.transform.FindChild("Label_exp").gameObject.GetComponent<UILabel>().text = perNumString ;
                
                m_ResultExpProgress.GetComponent<UISlider>().sliderValue = m_CurExpProgress;
            }
            else
            {
                // Otherwise the Exp_Bonus and Gold_Bonus badges under Panel_Bonus follow
                // g_ExpBonus and g_GoldBonus, and the request is cleared.
                GameObject ExpBonusObj = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/ResultPanel/Panel_Bonus").gameObject;
                
                if( SharedObject2.GetInstance().g_ExpBonus )
                {    
                    ExpBonusObj.transform.FindChild("Exp_Bonus").gameObject.SetActive( true );
                }
                else 
                {
                    ExpBonusObj.transform.FindChild("Exp_Bonus").gameObject.SetActive( false );
                }
                
                if( SharedObject2.GetInstance().g_GoldBonus )
                {
                    ExpBonusObj.transform.FindChild("Gold_Bonus").gameObject.SetActive( true );
                }
                else
                {
                    ExpBonusObj.transform.FindChild("Gold_Bonus").gameObject.SetActive( false );
                }                        
                
                m_ExpAni = false;
            }
            
        }
    }
    
    /// <summary>
    /// Shows all eight result buttons and puts the sell price on the release button, then hides
    /// buttons by catch type. creep keeps only m_ItemBtnOK, while treasure and raid keep
    /// m_FishReleaseBtn and m_ItemTakeBtn; fish and any other type keep all eight.
    /// </summary>
    public void SetReleaseBtn()
    {
        // Reset
        m_FishReleaseBtn.SetActive( true );
        m_AquaBtn.SetActive( true );
        m_EventBtn.SetActive( true );
        m_ItemTakeBtn.SetActive( true );
        m_ItemBtnOK.SetActive( true );
        m_ReleaseBtn.SetActive( true );
        m_ReleaseOffBtn.SetActive( true );
        m_SellBtn.SetActive( true );
        
        // Set Label
        m_FishReleaseBtn.transform.FindChild( "label_release" ).gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().curFishSellCost;
        
        switch( SharedObject2.GetInstance().curFishType )
        {
            case "creep":
                m_FishReleaseBtn.SetActive( false );
                m_AquaBtn.SetActive( false );
                m_EventBtn.SetActive( false );
                m_ItemTakeBtn.SetActive( false );
                m_ReleaseBtn.SetActive( false );
                m_ReleaseOffBtn.SetActive( false );
                m_SellBtn.SetActive( false );
            break;
            case "treasure": 
            case "raid":
            case "riad":
                m_AquaBtn.SetActive( false );
                m_EventBtn.SetActive( false );
                m_ItemBtnOK.SetActive( false );
                m_ReleaseBtn.SetActive( false );
                m_ReleaseOffBtn.SetActive( false );
                m_SellBtn.SetActive( false );
                break;
        }
    }
    
    
    
    //--------------------------
    // Size Ani
    //--------------------------
    private void SizeAni()
    {
        // Sets each of the five digit slots to a random sprite. Random.Range with int bounds
        // excludes the upper bound, so digits 1 to 9 appear during the roll and 0 never does.
        int final_size = UnityEngine.Random.Range( 1 , 10 ) ;
        fishsize1.GetComponent<UISprite>().spriteName = "num_fish_" + final_size.ToString() ;
        
        final_size = UnityEngine.Random.Range( 1 , 10 ) ;
        fishsize2.GetComponent<UISprite>().spriteName = "num_fish_" + final_size.ToString() ;
        
        final_size = UnityEngine.Random.Range( 1 , 10 ) ;
        fishsize3.GetComponent<UISprite>().spriteName = "num_fish_" + final_size.ToString() ;
        
        final_size = UnityEngine.Random.Range( 1 , 10 ) ;
        fishsize4.GetComponent<UISprite>().spriteName = "num_fish_" + final_size.ToString() ;

        final_size = UnityEngine.Random.Range( 1 , 10 ) ;
        fishsize5.GetComponent<UISprite>().spriteName = "num_fish_" + final_size.ToString() ;
    }

    /// <summary>
    /// Replaces the rolled digits with the real height from curFishHeight. The integer part is
    /// split into digits and the first decimal digit is appended; the result is then right-aligned
    /// into the five slots, with unused leading slots hidden. It also stops loop sound 21, which
    /// started when the roll began.
    /// </summary>
    private void ShowFishSize()
    {
        GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(21);
        
        bool NextRack = false;
        float FinalValue = SharedObject2.GetInstance().curFishHeight ;
        
        // The cast truncates toward zero, so 57.5 gives 57 and the fraction 0.5 is kept for the
        // tenths digit.
        int fintint = (int)FinalValue;
        
        //천단위 값 존재 유무
        if(fintint / 1000 != 0)
        {
            // A thousands entry is added only when the height is at least 1000; NextRack records
            // that a higher digit was written.
            m_FishHeightList.Add("num_fish_"+(fintint/1000).ToString());
            NextRack = true;
        }
        else
        {
            NextRack = false;
        }
        //백단위 값 존재 유무
        if(fintint / 100 != 0)
        {
            // A hundreds entry is added when the height is at least 100; for example, 205 adds 2.
            m_FishHeightList.Add("num_fish_"+(fintint/100).ToString());
            NextRack = true;
        }
        else
        {
            if(NextRack)
            {
                m_FishHeightList.Add("num_fish_"+(fintint/100).ToString());
            }
            NextRack = false;
        }
        //십단위 값 존재 유무
        if(fintint / 10 != 0)
        {
            // The tens value is reduced modulo 10 once it reaches two digits, so 205 gives 20 and
            // then 0.
            int tenNum = fintint / 10;
            if(tenNum >= 10)
            {
                tenNum = tenNum % 10;
            }
            m_FishHeightList.Add("num_fish_"+tenNum.ToString());
            NextRack = true;
        }
        else
        {
            if(NextRack)
            {
                m_FishHeightList.Add("num_fish_"+(fintint/10).ToString());
            }
            NextRack = false;
        }
        
         //일단위 항상 표시
       m_FishHeightList.Add("num_fish_"+(fintint%10).ToString());
       
       //소수점 첫째 자리수
       int afterPoint = (int)((FinalValue - fintint)*10);
       // The ones digit goes in just above, and the tenths digit comes from the fractional part,
       // truncated: 57.5 gives 5, so the list for 57.5 is [5, 7, 5].
       m_FishHeightList.Add("num_fish_"+afterPoint.ToString());

        int heightCount = m_FishHeightList.Count;
        // Number of leading slots left empty: the three entries for 57.5 leave two.
        int sumHeightSize = 5 - heightCount;

        for(int i=0; i<m_FishHeightList.Count; i++)
        {
            Debug.Log("m_FishHeightList[ m_FishHeightList.Count - 1 ] = " + m_FishHeightList[ i ] );
            Debug.Log("( heightCount - 1 ) - i = " + (( heightCount - 1 ) - i) );
            // Fills from the last slot backward: for [5, 7, 5], slot 4 gets the tenths digit 5,
            // slot 3 gets 7 and slot 2 gets 5.
            m_FishSizeList[ 4 - i ].GetComponent<UISprite>().spriteName = m_FishHeightList[ ( heightCount - 1 ) - i ] ;
        }
        
        // Hides the leading slots the roll had shown, which for 57.5 are slots 0 and 1.
        for( int i = 0 ; i < sumHeightSize ; i ++ )
        {
            m_FishSizeList[ i ].SetActive( false );
        }        
        
    }
}
