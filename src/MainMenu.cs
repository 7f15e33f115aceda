/*
 * Drives the main menu scene. Start makes the cloud background visible, resets sound, sends the
 * main-menu info requests and a hot-time request, and may show a tutorial tip. SetHottime, a
 * public entry point, fills up to three hot-time labels. OnLevelWasLoaded arms a timer that Update
 * uses to hide the WaitLoading overlay after the table-configured loading time, and Update also
 * scrolls the hot-time labels each frame, wrapping them back to the right.
 */
using UnityEngine;
using System;
using System.Linq; //Enumerable.asc
using System.Security.Cryptography.X509Certificates; // 인증서

public class MainMenu : MonoBehaviour
{

    public GameObject Male;
    public GameObject Female;

    public GameObject m_PanelMainButton;       //상단 버튼이 모여있는 패널
    public GameObject m_PanelOtherBtn;       //상단 버튼이 모여있는 패널    
    public GameObject m_PanelTop;       //상단 버튼이 모여있는 패널    
    public GameObject m_PanelUserData;          // 재화 정보 출력
    public GameObject m_PanelQuest;     // 퀘스트를 출력하는데 요함.

    public GameObject m_Cloude;             // 배경용 구름

    /// <summary>
    /// Set by OnLevelWasLoaded and cleared by Update once the loading overlay is hidden.
    /// </summary>
    private bool m_SceneLoadDone = false;   // 로딩화면 대기를 위함
    /// <summary>
    /// Delay in seconds read from the SettingTable key Loading_Time; m_LoadingTime adds up frame
    /// time toward it.
    /// </summary>
    private float m_LoadingStaticTime;
    private float m_LoadingTime = 0f;

    /// <summary>
    /// Static, so these are shared by every instance and kept across scene loads; isBanners is true
    /// when either the multi or the full banner flag is set.
    /// </summary>
    public static Boolean isFullBanner = false;
    public static Boolean showBanner = false;
    public static Boolean isMultiBanner = false;

    private void Awake()
    {
    }

    Boolean isBanners()
    {
        return isMultiBanner || isFullBanner;
    }

    void OnLevelWasLoaded(int level)
    {
        // Arms the loading-overlay wait that Update checks each frame.
        m_SceneLoadDone = true;
        m_LoadingStaticTime = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetCameraSpeed("Loading_Time");

        // 출전 정보 초기화 (전체 레이드 메뉴 이동시 사용함
        SharedObject2.GetInstance().g_RaidStart = false;
        SharedObject2.GetInstance().AutoNeedle = false;

        // When g_RaidGoBtn was set before this scene loaded, the raid list is reopened through
        // ButtonSuperRaid and the flag cleared so it happens once.
        if (SharedObject2.GetInstance().g_RaidGoBtn)
        {
            // 메인에서 다시 레이드 (주인장 출현) 클릭
            Debug.Log("gogo");
            GameObject raidListBtn = GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_mainbutton/ButtonSuperRaid").gameObject;
            raidListBtn.GetComponent<ClickRaidFishListBtn>().SetRaidListInMenu();
            SharedObject2.GetInstance().g_RaidGoBtn = false;
        }
    }

    void Start()
    {
        // Needs a UnityCom object with AndroidComBase in the scene, or this line throws.
        GameObject.Find("UnityCom").GetComponent<AndroidComBase>().centerandroidHideSpinner();

        if(!m_Cloude.activeSelf)
        {
            Debug.Log("Cloude Active = " + m_Cloude.activeSelf);
            m_Cloude.SetActive(true);
        }
        // If any of the six cloud children is inactive, all six are activated.
        if ( !(m_Cloude.transform.FindChild("cloude01").gameObject.activeSelf &&
            m_Cloude.transform.FindChild("cloude02").gameObject.activeSelf &&
            m_Cloude.transform.FindChild("cloude03").gameObject.activeSelf &&
            m_Cloude.transform.FindChild("cloude04").gameObject.activeSelf &&
            m_Cloude.transform.FindChild("cloude05").gameObject.activeSelf &&
            m_Cloude.transform.FindChild("cloude06").gameObject.activeSelf))
        {
            Debug.Log("Cloude Active0~6");
            m_Cloude.transform.FindChild("cloude01").gameObject.SetActive(true);
            m_Cloude.transform.FindChild("cloude02").gameObject.SetActive(true);
            m_Cloude.transform.FindChild("cloude03").gameObject.SetActive(true);
            m_Cloude.transform.FindChild("cloude04").gameObject.SetActive(true);
            m_Cloude.transform.FindChild("cloude05").gameObject.SetActive(true);
            m_Cloude.transform.FindChild("cloude06").gameObject.SetActive(true);
        }

        //---- 사운드 ----//
        // 사운드 초기화.
        GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().AllStopSound();

        // Every sound is stopped first; Mute(0, false) is then called only when background music
        // is not muted.
        if (!SharedObject2.GetInstance().m_BgmSoundMute)
        {
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().Mute(0, false);
        }

        // A fresh cCharacter replaces the previous one on each entry to the menu, before the info
        // requests go out.
        GameDataObject.GetInstance().m_MyCharacter = new cCharacter();

        //---- 패킷 -------//
        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        // These four requests are sent on every Start; the hot-time request comes last, after the
        // tutorial and button setup.
        packetSender.SendMainInfo(eScene.SCENE_MAIN_MENU);
        packetSender.SendMyEquipInfo(eScene.SCENE_DEFAULT);
        packetSender.SendMainSceneInfo(eScene.SCENE_MAIN_MENU);     // Scene_Main_Append
        packetSender.SendPushConfigInfo();

        // Only tutorial number "3" has a case: it shows tip 48 in the tutorial text box.
        switch (SharedObject2.GetInstance().g_TutorialNum)
        {
            case "3": // 3-1에서 Repeat 했을 경우
                GameObject objCamera2 = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                objCamera2.SetActive(true);
                if (GameObject.Find("Ingame"))
                {
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
                }
                GlobalFunc.ShowTutorial("48", objCamera2.transform.FindChild("Anchor/TutorialTip/Panel_Tip/Label_tip").gameObject);
                break;
            default:
                break;
        }
        // 가루 무료 충전소 버튼 제거
        if (SharedObject2.GetInstance().g_AppleReqYN == "Y")
        {
            transform.FindChild("Camera/Anchor/Panel_OtherBtn/Button_FreeCharge").gameObject.SetActive(false);
        }

        //* 핫타임 *//
        packetSender.SendHottimeInfo();

    }

    //* 핫타임 *//
    const float SPEED_MOVE_HOTTIME =-0.3f ;

    /// <summary>
    /// Looked up on each SetHottime call; Update reads Obj_Hottime only up to hottimeCount, which
    /// stays 0 until SetHottime has filled these.
    /// </summary>
    GameObject Obj_Hottime_Bg;
    GameObject[] Obj_Hottime = new GameObject[3];

    public void SetHottime(string[] hottimeList)
    {
        Obj_Hottime_Bg = transform.FindChild("Camera/Anchor/Panel_HotTimeEvent/Panel_HotTimeBg").gameObject;
        Obj_Hottime[0] = transform.FindChild("Camera/Anchor/Panel_HotTimeEvent/HotTime_1st/Label_HotTimeTitle").gameObject;
        Obj_Hottime[1] = transform.FindChild("Camera/Anchor/Panel_HotTimeEvent/HotTime_1st/Label_HotTimeTitle2").gameObject;
        Obj_Hottime[2] = transform.FindChild("Camera/Anchor/Panel_HotTimeEvent/HotTime_1st/Label_HotTimeTitle3").gameObject;
        Obj_Hottime_Bg.SetActive(false);
        Obj_Hottime[0].SetActive(false);
        Obj_Hottime[1].SetActive(false);
        Obj_Hottime[2].SetActive(false);



        // Null counts as zero, and more than three entries are cut to three since only three
        // labels exist; e.g. five entries show the first three.
        hottimeCount = hottimeList != null ? hottimeList.Length : 0;
        if (hottimeCount > 3)
            hottimeCount = 3;

        if (hottimeList != null && hottimeCount > 0)
        {
            Obj_Hottime_Bg.SetActive(true);
            for (int i = 0; i < hottimeCount; i++)
            {
                Obj_Hottime[i].SetActive(true);
                // Labels start off to the right, 1200 apart: x is 600, 1800 and 3000 for three
                // entries.
                Obj_Hottime[i].transform.localPosition = new Vector3(600 + i * 1200, -10.5f, -39); 
                Obj_Hottime[i].GetComponent<UILabel>().text = hottimeList[i];
            }
        }
    }

    /// <summary>
    /// Starts at 0, which keeps Update from touching the hot-time labels before SetHottime runs.
    /// </summary>
    int hottimeCount = 0;
    // Update is called once per frame
    void Update()
    {
        // 로딩화면 대기
        if (m_SceneLoadDone == true && SharedObject2.GetInstance().g_FakeLoadingFlag == false)
        {
            // Skipped while g_FakeLoadingFlag is set; e.g. with Loading_Time 2, the overlay hides
            // on the first frame whose summed time reaches 2.
            m_LoadingTime += Time.deltaTime;

            if (m_LoadingStaticTime <= m_LoadingTime)
            {
                GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(false);
                SharedObject2.GetInstance().showwaitloadingback = false;
                GameObject.Find("UnityCom").GetComponent<AndroidComBase>().HideAndroidIndicator();
                // Resetting both fields lets the next OnLevelWasLoaded start a fresh wait.
                m_SceneLoadDone = false;
                m_LoadingTime = 0f;
            }
        }

        //* 핫타임 *//
        if (hottimeCount > 0)
        {
            for (int i = 0; i < hottimeCount; i++)
            {
                // Each label moves left by SPEED_MOVE_HOTTIME times the frame time until its x
                // reaches -1030 or less, then jumps to 600 + hottimeCount * 800, e.g. 2200 for two
                // labels.
                if (Obj_Hottime[i].transform.localPosition.x > -1030)
                    Obj_Hottime[i].transform.Translate(new Vector3(SPEED_MOVE_HOTTIME * Time.deltaTime, 0, 0));
                else {
                    Obj_Hottime[i].transform.localPosition = new Vector3(600 + hottimeCount * 800, -10.5f, -39); 
                }
            }
        }

    }

    private void ResetUIPos()
    {
    }
}
