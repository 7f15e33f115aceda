/*
 * Bootstraps the app on Start. It stores the inspector's server, asset bundle source and account
 * choices in GLOBAL and SharedObject2, then initialises GLOBAL and registers Partytrack events.
 * Next it reads the Resolution_Trans table and forces the screen to the mapped resolution when the
 * native size is listed. It ends by queuing five startup steps on GLOBAL.mgrRes, which the logo
 * scene's Launcher continues. The object survives scene loads, and OnGUI draws a banner while the
 * test server is selected.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResolutionSelector : MonoBehaviour
{
    // 서버
    public eJOINSERVER JoinServer;

    // 번들에서 얻기
    public eABPATH AssetBundlePath = eABPATH.CDNServer;

    // 로컬 서버 디렉토리
    public string strLocalAbPath = "file:///D:/svn/FishingHeroTW/AssetBundles/";

	// 캐시 정리
	public bool m_bCleanCache;

    // PC 로그인 시, 이 아이디로 접속함
    public string PC_AccountID = "1234";

    // 메뉴 스킨 설정
    public GUISkin menuskin;

    private float updateInterval = 0.5f;
    private float accum = 0; // FPS accumulated over the interval
    private int frames = 0; // Frames drawn over the interval
    private float timeleft; // Left time for current interval

    CSVReader resolution_script = new CSVReader();
    public static List<ResolutionInfo> Resolutionlist = new List<ResolutionInfo>();

    // Use this for initialization
    void Start()
	{
        EvreVioSDKHelper.Instance.ActivateAndroidApp();

		//캐시 정리
		if(m_bCleanCache == true)
			Caching.CleanCache();

        // 계정, 싱글톤 인스턴스 안에 다 때려 박자.
        SharedObject2.GetInstance().AccountID = PC_AccountID;

		// 번들 데이터
        GLOBAL.strLocalABPath = strLocalAbPath;
        // These GLOBAL fields are assigned before GLOBAL.Initialize is called below.
        GLOBAL.enum_JoinServer = JoinServer;
        GLOBAL.enum_ABPath = AssetBundlePath;

		// 전역 변수 초기화
		GLOBAL.Initialize();
		// 리소스 매니져의 큐는 로고 씬의 Launcher 가 이어서 쓴다.
		DontDestroyOnLoad(gameObject);

        // 슬립모드 방지
        Screen.sleepTimeout = -1;

        // 기본 해상도 설정
        int width = 48;
        int height = 2;
        string idx = GameDataObject.GetInstance().m_sLastPlayID;

        Partytrack.openDebugInfo(); // デバック情報出力場所 開発中使用
        Partytrack.start(0, "PARTYTRACK_APP_KEY");

        Partytrack.setConfigure("nru_kakao_registered", "16122"); //페이스북 회원가입
        Partytrack.setConfigure("character_created", "16123"); //캐릭터 생성
        Partytrack.setConfigure("mgm_10", "16124"); //mgm  친구10명 리워드
        Partytrack.setConfigure("mgm_20", "16125"); //mgm 20
        Partytrack.setConfigure("mgm_30", "16126"); //30
        Partytrack.setConfigure("mgm_40", "16127"); //40
        Partytrack.setConfigure("lv_5", "16128"); //5레벨
        Partytrack.setConfigure("lv_10", "16129"); //10레벨
        Partytrack.setConfigure("lv_20", "16130"); //20레벨
        Partytrack.setConfigure("stage_1_1_clear", "16131"); //스테이지 1.1
        Partytrack.setConfigure("stage_1_2_clear", "16132"); //스테이지 1.2
        Partytrack.setConfigure("stage_1_3_clear", "16133"); //스테이지 1.3
        Partytrack.setConfigure("stage_1_4_clear", "16134"); //스테이지 1.4

        int Screen_w = Screen.width;
        int Screen_h = Screen.height;

        int AspectRatio_w = Screen_w;
        int AspectRatio_h = Screen_h;

        // For 1080x1920 the gcd is 120, so res_w:res_h becomes 9:16.
        int div = gcd(AspectRatio_w, AspectRatio_h); //가로세로의 최대공약수


        int res_w = AspectRatio_w / div; //최대공약수로 가로의 비율 나누기
        int res_h = AspectRatio_h / div; //최대공약수로 세로의 비율 나누기

        Debug.Log(" gcd = " + Screen_w + " x " + Screen_h +" / " + res_w + " : " + res_h );

        // The ratios 2:3, 3:4, 3:5, 9:16 and 5:8 each get a width paired with height 960. Any
        // other ratio, such as 16:9 from 1920x1080, falls through to 800x480.
        if (res_w == 2 && res_h == 3)
        {
            width = 640;
            height = 960;
        }
        else if (res_w == 3 && res_h == 4)
        {
            width = 720;
            height = 960;
        }
        else if (res_w == 3 && res_h == 5)
        {
            width = 577; 
            height = 960;
        }
        else if (res_w == 9 && res_h == 16)
        {
            width = 540;
            height = 960;
        }
        else if (res_w == 5 && res_h == 8)
        {
            width = 600;
            height = 960;
        }
        else // 램이 좋지 않은 문제로, 타블렛일 경우
        {
            width = 800;
            height = 480;
        }

        TextAsset ta = Resources.Load("Documents/Resolution_Trans") as TextAsset;
        resolution_script.parse(ta, false);
        // Row 0 holds the column names. Each other row becomes one ResolutionInfo, with columns 0
        // to 4 read as idx, source width and height, and destination width and height.
        for (int row = 0; row < resolution_script.row; row++)
        {
            ResolutionInfo res_info;
            if (row == 0) continue; //첫줄 컬럼명 제거
            res_info = new ResolutionInfo();

            for (int colum = 0; colum < resolution_script.column; colum++)
            {
                string str_data = resolution_script.get_row_array(row)[colum];
                switch (colum)
                {
                    case 0:
                        res_info.idx = str_data;
                        break;
                    case 1:
                        res_info.s_width = str_data;
                        break;
                    case 2:
                        res_info.s_height = str_data;
                        break;
                    case 3:
                        res_info.d_width = str_data;
                        break;
                    case 4:
                        res_info.d_height = str_data;
                        break;
                }
            }
            Resolutionlist.Add(res_info);
        }
        // The native size is stored here and overwritten below by the mapped size.
        SharedObject2.GetInstance().m_OriPhoneWidth = Screen_w;
        SharedObject2.GetInstance().m_OriPhoneHeight = Screen_h;

        // 강제로 대상 기기의 해상도 변경
        string dst_width = Screen_w.ToString();
        string dst_height = Screen_h.ToString();
        
        // The native size is compared as decimal strings, so a table cell must match it exactly,
        // with no spaces or decimals. The loop does not stop at a match, so the last matching row
        // wins. With no match, the native size is kept.
        for (int i = 0; i < Resolutionlist.Count; i++)
        {
            if (Screen_w.ToString() == Resolutionlist[i].s_width && Screen_h.ToString() == Resolutionlist[i].s_height)
            {
                dst_width = Resolutionlist[i].d_width;
                dst_height = Resolutionlist[i].d_height;
                Debug.LogWarning("Resolution Change (" + Screen_w + ":" + Screen_h + ")->(" + dst_width + ":" + dst_height+ ")");
            }
        }
        Debug.Log(" Resolution = " + Screen_w + " x " + Screen_h + " / " + dst_width + " : " + dst_height);

        // Convert.ToInt32 throws if a matched destination cell is not an integer.
        SharedObject2.GetInstance().m_OriPhoneWidth = System.Convert.ToInt32(dst_width);
        SharedObject2.GetInstance().m_OriPhoneHeight = System.Convert.ToInt32(dst_height);

        // The third argument requests full-screen mode.
        Screen.SetResolution(SharedObject2.GetInstance().m_OriPhoneWidth , SharedObject2.GetInstance().m_OriPhoneHeight , true );

        // The steps are queued in this order: server status, local bundle version, CDN config,
        // documents, and then the logo scene.
        GLOBAL.mgrRes.uc_add(SCENEUCIDs.CheckServerStatus);
        GLOBAL.mgrRes.uc_add(SCENEUCIDs.CheckLocalABVersion);
        GLOBAL.mgrRes.uc_add(SCENEUCIDs.CheckCDNConfig);
        GLOBAL.mgrRes.uc_add(SCENEUCIDs.CheckDocuments);
        GLOBAL.mgrRes.uc_add(SCENEUCIDs.StartLogoScene);

    }

    /// <summary>
    /// Uses Euclid's method. For example, gcd(1080, 1920) becomes gcd(1920, 1080), then gcd(1080,
    /// 840), gcd(840, 240), gcd(240, 120) and gcd(120, 0), which returns 120.
    /// </summary>
    public int gcd(int p, int q){
        
        if(q == 0)
        return p;
        
        return gcd( q, p % q );
    }

    private void OnGUI()
    {
        // 테스트 서버일 경우, 테스트 서버 접속 중이라는 것을 표시한다
        if (JoinServer == eJOINSERVER.TestServer)
        {
            GUI.skin = menuskin;
            // The button is redrawn at the top-left on each OnGUI pass as a visible marker, and
            // its return value is ignored.
            GUI.RepeatButton(new Rect(0, 0, 230, 20), "Test Server Connecting...");
        }


    }
}
