/*
 * Handles the back key (KeyCode.Escape) across scenes, using the SharedObject2 singleton as shared
 * state. OnLevelWasLoaded records the loaded level index and the one before it, and publishes the
 * scene name as currentScene. Each frame, Update runs SystemkeyProcess. It ignores a press while a
 * scene move, loading screen, fish loading or unanswered packet is pending, or within one second
 * of the last accepted press. Otherwise it closes the topmost scene-specific popup, pops a shared
 * back-button stack, or navigates by the current level index to the previous scene or the exit
 * popup.
 */
using UnityEngine;

using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Xml.Schema;

using System.Linq;
using System.Xml.XPath;

public class BackBtnPress : MonoBehaviour {
	
	/// <summary>
	/// Level index of the last distinct scene loaded. The final switch in SystemkeyProcess branches
	/// on it.
	/// </summary>
	public int curlevel;
	/// <summary>
	/// Index of the scene loaded before curlevel. For levels 4, 5, 7, 9, 11, 12, 14, 15 and 16 it
	/// is the default back target.
	/// </summary>
	private int prelevel;
	
	/// <summary>
	/// Time.time of the last accepted Escape press. The one-second debounce in SystemkeyProcess
	/// compares against it.
	/// </summary>
	private float ClickTime;
	
	void OnLevelWasLoaded(int level)
	{		
		// The flag is cleared on every load, including a reload of the same level, so the back key
		// works again. SystemkeyProcess returns at once while it is true.
		SharedObject2.GetInstance().IsSceneMove = false; //씬이동할때 터치제한을 준다. 따라서 씨이동하면 clear할것/.
				
		// Reloading the same level leaves prelevel untouched, so the back target is not
		// overwritten with the current scene.
		if(curlevel == level)
		{
			Debug.Log("curlevel == level");
			return ;
		}
		
		// prelevel must take the old curlevel before curlevel is replaced. Example: going from 13
		// to 9 gives prelevel 13 and curlevel 9.
		prelevel = curlevel;
		Debug.Log("prelevel : "+transNumberToSceneName(prelevel));
		
		curlevel = level;
		Debug.Log("curlevel : "+transNumberToSceneName(curlevel));
		
		// 아쿠아 마스터 정보 보기에서 꼬르륵 거리는 문제로 인하여 스피너 껐음
		GameObject.Find("UnityCom").GetComponent<AndroidComBase>().centerandroidHideSpinner();
		
		// An unmapped index becomes "otherScene", which matches none of the scene-name branches in
		// SystemkeyProcess.
		SharedObject2.GetInstance().currentScene = transNumberToSceneName(level);
		
		SharedObject2.GetInstance().MissionAquaGoalFish = false;
	}
	
    /// <summary>
    /// Maps a level index to a scene name, and names are compared as strings elsewhere. Any
    /// unlisted index, including a prelevel that was never set, returns "otherScene", never an
    /// empty string.
    /// </summary>
    string transNumberToSceneName(int level)
    {
        switch (level) {
	        case  18 :	    return "Scene_Title" ;	            // 재접속시 보이는 화면
	        case  13 :	    return "Scene_main" ;
	        case  10 :	    return "Scene_Ingame" ;
	        case  14 :	    return "Scene_Myinfo_RE" ;
	        case  16 :	    return "Scene_shop_RE" ;
	        case  5  :      return "Scene_Aquarium" ;
	        case  9  :      return "Scene_indexbook" ;          // 도감
            case  11 :      return "Scene_luck" ;
            case  12 :      return "Scene_Mailbox" ;
	        case  4  :      return "friends" ;
            case  15 :      return "Scene_Ranking" ;            // 랭킹
            case  7  :      return "Scene_Frdinfo" ;            // 친구 프로필
	        case  17 :      return "Scene_stage" ;              // 스테이지
	        case  8  :      return "Scene_FriendAquarium" ;     // 친구 어항
            default  :      return "otherScene" ;
        }
    }

    /// <summary>
    /// ClickTime starts at the component's start time, so presses in the first second afterwards
    /// are dropped.
    /// </summary>
    void Start()
	{
		ClickTime = Time.time;
	}
	

	void Update()
	{
		SystemkeyProcess();		
	}	
    
    
    /// <summary>
    /// Gates run in order: scene move, loading back screen, key press, fish loading, debounce. Only
    /// a press that passes them all reaches the popup and navigation handling.
    /// </summary>
    void SystemkeyProcess()
    {
		if (SharedObject2.GetInstance().IsSceneMove)
			return;

		if(SharedObject2.GetInstance().showwaitloadingback == true)
		{
			return;
		}

        if (Input.GetKeyDown (KeyCode.Escape))
        {
			if(SharedObject2.GetInstance().AquaFishLoading)
				return;

			// Example: with ClickTime 10.0, a press at 10.6 is ignored because 11.0 > 10.6, and a
			// press at 11.2 is accepted.
			if(ClickTime + 1 > Time.time) // 1초간은 무시
				return ;
				
			// ClickTime is refreshed before the scene-move and packet checks, so a press those
			// checks reject still restarts the one-second window.
			ClickTime = Time.time;
							
			SharedObject2.GetInstance().g_OptingSecond = true;
			SharedObject2.GetInstance().g_OptionFirst = true;
			
			// A non-empty NextScene that differs from currentScene means a move is in progress, so
			// the press is dropped.
			if(SharedObject2.GetInstance().NextScene  != string.Empty && SharedObject2.GetInstance().currentScene != SharedObject2.GetInstance().NextScene) // 씬이동중일때
				return ;

			// Back is held off while any sent packet is still awaiting its reply.
			if(SharedObject2.GetInstance().m_SendPacketList.Count > 0) // 패킷이 아직 안돌아왔다면 돌아올때까지 대기
				return;
							
			//---------------------- 특정 페이지 진입시 예외처리
			if(GameObject.Find("Popup_Basic/Camera/Anchor/popup_a-1") != null)
			{
				return;
			}
			
			// A visible basic popup swallows the press above. Only one scene branch below runs.
			// The Luck, Mailbox, Ingame, indexbook, Myinfo and shop branches fall through to the
			// general handling when they find nothing. The FriendAquarium and Frdinfo branches
			// always return.
			if(SharedObject2.GetInstance().currentScene == "Scene_luck")
    		{										
				if( SharedObject2.GetInstance().m_LuckPlayFlage ) // 로컬에서 운세정보 보는것이 끝나기 전까지 "뒤로가기 버튼"을 처리하지 않는다
					return;
			}
			
			//---------------------- 특정 페이지 진입시 예외처리
			else if(SharedObject2.GetInstance().currentScene == "Scene_Mailbox")
			{
    			// The popup is closed by sending OnClick to its own exit button, so that button's
    			// handler does the cleanup.
    			if(GameObject.Find("UI Root (2D)/Camera/Anchor/Panel_popup/Panel_FriendsList/Button_exit") != null)
    			{
	    			GameObject.Find("UI Root (2D)/Camera/Anchor/Panel_popup/Panel_FriendsList/Button_exit").SendMessage("OnClick");
    				return;
    			}

			}
			//---------------------- 특정 페이지 진입시 예외처리
			else if( SharedObject2.GetInstance().currentScene == "Scene_Ingame")
			{
    			if(GameObject.Find("UI Root (2D)/Camera_ui/Anchor/Myinfo_UpgradeDetail/Button_exit") != null)
    			{
	    			GameObject.Find("UI Root (2D)/Camera_ui/Anchor/Myinfo_UpgradeDetail/Button_exit").SendMessage("OnClick");
    				return;
    			}
			}
			
			//---------------------- 특정 페이지 진입시 예외처리
			else if(SharedObject2.GetInstance().currentScene == "Scene_indexbook")
			{
    			// The first found of fish info, fish list and the top-right btn3 is clicked, in
    			// that order, so the innermost view closes first.
    			if(GameObject.Find("BackGround/Camera/IndexAnchor/PopupFishInfo/PanelExit/ButtonExit") != null)
    			{
	    			GameObject.Find("BackGround/Camera/IndexAnchor/PopupFishInfo/PanelExit/ButtonExit").SendMessage("OnClick");
    				return;
    			}	
    			if(GameObject.Find("BackGround/Camera/IndexAnchor/PopupFishlist/Button_before") != null)
    			{
	    			GameObject.Find("BackGround/Camera/IndexAnchor/PopupFishlist/Button_before").SendMessage("OnClick");
    				return;
    			}
    	        if (GameObject.Find("BackGround/Camera/IndexAnchor/Panel_back/Panel_topright_btn/btn3") != null)
    	        {
    	        	GameObject.Find("BackGround/Camera/IndexAnchor/Panel_back/Panel_topright_btn/btn3").SendMessage("OnClick");
    		        return;
    	        }
			}
			
			else if(SharedObject2.GetInstance().currentScene == "Scene_Myinfo_RE")
			{
				// If any listed MyInfo popup or panel is open, the press is swallowed without
				// closing it.
				string[] NameList = {	"Panel_nocoupon", 	"Panel_popupBuy1", 		"Panel_popupBuy2", 	"Panel_popupFail", 	"Panel_popupFail2", 	"Panel_popupFail3",
										"Panel_popupSell1", 	"Panel_popupSell2", 	"PanelAllRepair1", 	"PanelAllrepaor2", 	"PanelRepair1", 		"Panelrepaor2",
										"popup_Enchant_fail","popup_Enchant_fail2","popup_Enchant_Item","popup_Enchant_success"    };
				string aPathStr = "MyInfoUIPopup/Camera/Anchor/Panel/MyInfoPopup/";

		        for(int n = 0; n < NameList.Length; n++)
		        {
			        if (GameObject.Find(aPathStr+NameList[n]) != null)
			        {
				        return;
			        }
		        }
		        if(GameObject.Find("UI/Camera/PanelpopupSkill") != null)
		        {
			        return;
		        }
		        if(GameObject.Find("UI/Camera/Anchor/Panel_Stat_Ex(Clone)") != null) 
		        {
			        return;
		        }
		        if(	GameObject.Find("UI/Camera/Anchor/Panel_Synth") != null || 
			        GameObject.Find("UI/Camera/Anchor/Panel_Trans") != null)
		        {
			        return;
		        }
			}

			//---------------------- 특정 페이지 진입시 예외처리
			else if(SharedObject2.GetInstance().currentScene == "Scene_shop_RE")
			{
	    		// These shop popups block the back key, while the package popups in the loop below
	    		// are hidden directly.
	    		string[] NameList = {	"Popup_BuyAsk/Camera/Anchor/popup_BuyAsk", 	"Popup_Basic_TwoBtn/Camera/Anchor/Panel_popupBuy1",	"Popup_BuyCash/Camera",			    "Popup_BuyGold/Camera", 			"UI/Panel_popup1", 			"UI/Panel_popup2"};
				foreach(string aName in NameList)
				{
	    			if(GameObject.Find(aName) != null)
	    			{
	    				return;
	    			}
				}
	    		string[] NameList1 = {	"Panel_Package_popup", 	"Panel_Package_popup2",	"Panel_Package_popup3"};
	    		string aPackDefaultPanelName = "UI/PanelItemList/";

				// The bound of 3 matches the length of NameList1. The first active package popup
				// found is deactivated.
				for(int n = 0; n < 3; n++)
				{
	    			if(GameObject.Find(aPackDefaultPanelName + NameList1[n]) != null)
	    			{
						GameObject.Find(aPackDefaultPanelName + NameList1[n]).SetActive(false);
	    				return;
	    			}
				}
			}
			else if ( SharedObject2.GetInstance().currentScene == "Scene_FriendAquarium" )
			{
				// From a friend's aquarium, back always leads to the friend profile scene.
				SharedObject2.GetInstance().NextScene = "Scene_Frdinfo";
				SceneManager.GetInstance().MoveLoadingScene(false);
				return;
			}
			//---------------------- 특정 페이지 진입시 예외처리
			
    		else if(SharedObject2.GetInstance().currentScene == "Scene_Frdinfo") // 랭킹 & 도감에서 넘어왔을때의 처리
    		{
    			// The first press removes an open stat panel. A later press returns to the friends
    			// scene, with m_BeforScene set to main.
    			if(GameObject.Find("UI/Camera/Anchor/Panel_Stat_Ex(Clone)") != null) 
    			{
    				GameObject.Destroy(GameObject.Find("UI/Camera/Anchor/Panel_Stat_Ex(Clone)"));
    			}
    			else
    			{
    				SharedObject2.GetInstance().m_BeforScene = "Scene_main";  // 메인으로 돌아간다
    				SharedObject2.GetInstance().NextScene = "friends";
					SceneManager.GetInstance().MoveLoadingScene(false);
    			}
	    		
    			return;
    		}
			//---------------------- 특정 페이지 진입시 예외처리

			// 튜토리얼 진행중일때 팝업창을 체크안하면 문제가 생기므로 튜토리얼이 진행중일때는 다른 팝업이 실행되지 않도록한다.
			if(SharedObject2.GetInstance().g_CurTutorialIndex != string.Empty)
			{
				Debug.Log("current tutorial excute : "+SharedObject2.GetInstance().g_CurTutorialIndex);
				if(GameObject.Find("MainScene") != null)
				{
					GameObject targetObj = GameObject.Find("Popup_Exit").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild ("popup_a-1").gameObject;
					GameObject.Find("Popup_Exit").transform.FindChild("Camera").gameObject.SetActive(true);
				}
			}
			else
			{
				Debug.Log("current tutorial not excute : ");
				// 모든 페이지에 대하여 보이는 순서대로 사라지게함
				if(SharedObject2.GetInstance().BackBtnUsePopupStack.Count > 0)
				{
					GameObject gameObj = SharedObject2.GetInstance().BackBtnUsePopupStack.Pop();
					gameObj.SetActive(false);
					Debug.Log ("BackBtn Object ItemCount : " + SharedObject2.GetInstance().BackBtnUsePopupStack.Count);
					return;
				}
				else if(SharedObject2.GetInstance().BackBtnHideObjStack.Count > 0)
				{
					GameObject hideObj = SharedObject2.GetInstance().BackBtnHideObjStack.Pop();
					hideObj.SetActive(false);
					
					GameObject showObj = SharedObject2.GetInstance().BackBtnShowObjStack.Pop();
					showObj.SetActive(true);
					
					Debug.Log ("BackBtn Object ItemCount : " + SharedObject2.GetInstance().BackBtnHideObjStack.Count);
					return;
				}
				
				// 아쿠아 리움이면서 어항에 물고기를 산 경우 꽉찼다는 내용이 표시된다.
				if(GameObject.Find("AquaManager") != null)
				{
					Debug.Log("==================> AddToAquaFail : "+SharedObject2.GetInstance().AddToAquaFail);
					Debug.Log("==================> AddToAquaFailFish : "+SharedObject2.GetInstance().AddToAquaFailFish);
					if(SharedObject2.GetInstance().AddToAquaFail)
					{
						if(SharedObject2.GetInstance().AddToAquaFailFish != string.Empty)
						{
							GameObject.Find("Aquarium_Popup").transform.FindChild("Camera/Anchor/Panel/Panel_aquafull_exit").gameObject.SetActive(true);
							GameObject.Find("Aquarium_Popup").transform.FindChild("Camera/Anchor/Panel/Panel_aquafull_exit/Label_name").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().AddToAquaFailFishName;
							GameObject.Find("Aquarium_Popup").transform.FindChild("Camera/Anchor/Panel/Panel_aquafull_exit/Label_price").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().AddToAquaFailFishCost;
						}
						return ;
					}
				}
				
				// Navigation by level index: most content scenes go back, main and title open the
				// exit popup, and ingame defers to BackBtn.
				switch (curlevel)
				{		
					// 이전 페이지로 이동해야 하는 페이지
					case 4: // 친구(at 랭킹팝업겸용씬)
					case 5: // 어항
					case 7: // 친구 프로필
					case 9: // 도감
					case 11: // 운세
					case 12: // 메일
					case 14: // 내정보(at 마이페이지겸용씬)
					case 15: // 랭킹
					case 16: // 샵(at 마이페이지겸용씬)
						// The back target is the previous level's name, replaced by "Scene_main"
						// when m_BeforScene is main. Example: 13 then 9 then 15 gives prelevel 9,
						// so NextScene is "Scene_indexbook" unless m_BeforScene is "Scene_main".
						string sName = transNumberToSceneName(prelevel);
						Debug.Log ("===================> prev Scene : " + sName); 
						if(sName == string.Empty)
						{
							Debug.Log("Invalid SceneName");
							return;
						}
						
						if( SharedObject2.GetInstance().m_BeforScene == "Scene_main" )
						{
							sName = "Scene_main";
						}
						// The friend list's camera is hidden before the loading scene starts.
						if( 4 == curlevel )
						{
							GameObject.Find("SceneManager_friendList").transform.FindChild("Camera").gameObject.SetActive(false);
						}
						SharedObject2.GetInstance().NextScene = sName;
						SceneManager.GetInstance().MoveLoadingScene(false);
					break;
					// 나갈 건지 물어보는 팝업이 뜨는 페이지
					case 13: // 메인화면 일때
					case 18: // 재접속이 필요한 상황일때 같음.
						// The exit confirmation is shown by activating the Camera child of
						// Popup_Exit.
						GameObject targetObject = GameObject.Find("Popup_Exit").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild ("popup_a-1").gameObject;
						GameObject.Find("Popup_Exit").transform.FindChild("Camera").gameObject.SetActive(true);
					break;
				
					case 10: // 인게임 팝업
						// Only in the Ready state with PanelItem active does the press open
						// BackBtn's popup; other in-game states ignore it.
						if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Ready)
						{
							Debug.LogWarning("!!!!! Find Pause Menu Bug !!!!!!");
							
							if(GameObject.Find("UI Root (2D)/Camera_ui/Anchor/PanelItem") != null && GameObject.Find("UI Root (2D)/Camera_ui/Anchor/PanelItem").activeInHierarchy == true)
							{
								GameObject.Find("BackBtn").GetComponent<BackBtn>().ShowBackBtnPopup();
							}
						}
						break;
				}
			}
        }
    }
}
