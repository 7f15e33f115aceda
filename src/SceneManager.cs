/*
 * Keeps one game controller alive across scene loads: on wake it loads XML and fish data, then
 * starts the async load of the Android title scene. Each frame it forces the time scale to 1, asks
 * SharedObject2 to check its grid, shows at most one queued quest-completion popup, and, while the
 * shared SetParts flag is set, animates the character and requests asset-bundle loads for rod,
 * hair, upper and pants. Scene changes go through MoveLoadingScene, which clears back-button
 * stacks and stored part names before loading NextScene with the "_Android" suffix or resetting
 * the fake loading screen. Most state lives on SharedObject2, and UI is reached by GameObject.Find
 * on fixed names, so those objects must be active in the current scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Reach the instance through GetInstance; Awake does not assign s_Instance, so the first
/// GetInstance call fills it by searching the scene.
/// </summary>
public class SceneManager : MonoBehaviour
{
	/// <summary>
	/// Holds the last scene name passed to SetNewScene, already carrying the "_Android" suffix; the
	/// starting value has no suffix and is not loaded by this class.
	/// </summary>
	private string m_sCurScene = "Scene_Logo";
	
	private string					m_LogText;
	private int						m_iLogClickCount = 0;
	private bool					m_bLog = true;
	/// <summary>
	/// Lines added to m_LogText since the last reset; LogText empties the buffer when this reaches
	/// 30.
	/// </summary>
	private int						m_LogCount = 0;
	
	private GameObject              m_MusicSound;
	/// <summary>
	/// Found by name in Start; PlayEffectSound plays clips through this object's AudioSource.
	/// </summary>
	private GameObject              m_EffectSound;

	/// <summary>
	/// Looked up on the first MoveLoadingScene call and reused by later calls.
	/// </summary>
	private Touch_Block_Check Script_TouchBlock;
	
	/// <summary>
	/// Unity's overloaded null check also treats a destroyed component as null, so after
	/// destruction GetInstance searches again instead of returning the dead reference.
	/// </summary>
	private static SceneManager s_Instance = null;
	
	// Use this for initialization
	void Awake()
	{
		  // 전역 객체: 씬이 바껴도 파괴되지 않는다 (GetInstance 참고).
		  DontDestroyOnLoad(gameObject);

		  // Data is loaded in Awake so it is in place before this object's Start requests the
		  // title scene; the male fish file is read before the female one.
		  XmlDatabase.GetInstance( ).InitXmlData( );

          LoadingFishInfo.LoadingFishInfoFileM();
          LoadingFishInfo.LoadingFishInfoFileF();
	}
	
	public static SceneManager GetInstance()
	{
		// 전역, 정적 객체 - 씬이 바껴도 파괴되지 않는다.
		if( s_Instance == null )
		{
			// Lookup order is the cached field, then any active SceneManager in the loaded scenes,
			// then a newly created object.
			s_Instance = FindObjectOfType( typeof( SceneManager ) ) as SceneManager;			
		}	

		// 그래도 인스턴스가 없는 경우 빈 객체를 만든다.
		if( s_Instance == null )
		{
			GameObject obj 		= new GameObject( "SceneManager" );
			// AddComponent runs Awake right away on the new active object, so it marks itself
			// persistent and loads the XML and fish data before this returns.
			s_Instance 			= obj.AddComponent( typeof( SceneManager ) ) as SceneManager;
		}
		
		return s_Instance;
	}
	
	
	// 초기화	
	void Start( )
	{
	  SharedObject2.GetInstance( ).loadingidx = 1;

		m_MusicSound 	= GameObject.Find( "MusicSound" );
		m_EffectSound 	= GameObject.Find( "EffectSound" );
		
		// The title is loaded by its full name with the "_Android" suffix already attached, the
		// same form SetNewScene builds; IsSceneMove is raised right after the load is requested.
		Application.LoadLevelAsync( "Scene_Title_Android" );
		SharedObject2.GetInstance( ).IsSceneMove = true;
	}
	
	public static string GetGameObjectPath(GameObject obj) 
	{
  		// The path is built from the object upward, prepending one segment per level: Btn under
  		// Panel under UI Root gives "/UI Root/Panel/Btn". Reassigning the parameter while walking
  		// does not change the caller's reference.
  		string path = "/" + obj.name;
  		while (obj.transform.parent != null)
		{
    		obj = obj.transform.parent.gameObject;
    		path = "/" + obj.name + path;
  		}
  		return path;
	}
	
	
	#region Complete Quest Success Action
	// ===================================================================================================
	void MainQ(CompQuestInfo questinfo)
	{
        // Fills the main quest popup for one completed quest: it finds the matching QuestInfo in
        // the QuestInfos list, copies its texts, reward and NPC into GlobalQuestPopup fields, then
        // stores the quest id and adds "Quest" to the shared popup list.
        SharedObject2.GetInstance().prevQuestList = "main";

        int worldidx = questinfo.worldidx;
        int stageidx = questinfo.stageidx;
        int num = questinfo.questnum;

        //퀘스트 팝업배경
        //==================================================================================================================
        //퀘스트 팝업배경 등록
        List<QuestInfo> main_quests = GameObject.Find("SceneManager").GetComponent<QuestInfos>().GetQuestList();

        //현재 SetActive되지 않은 퀘스트 카메라를 활성화
        if (SharedObject2.GetInstance().m_FishDone == false) {
           // The popup camera is turned on only when m_FishDone is false; every field below is
           // filled in either case.
           GameObject.Find("Popup_Quest").transform.Find("Camera").gameObject.SetActive(true);
        }

        QuestInfo scriptinfo = null;
        // Matching compares strings, so worldidx 2 matches a world of "2" but not "02"; the loop
        // never stops early, so when several entries match, the last one is used.
        for (int i = 0; i < main_quests.Count; i++) {
            if (main_quests[i].world.CompareTo(worldidx.ToString()) != 0)
                continue;

            if (main_quests[i].stage.CompareTo(stageidx.ToString()) != 0)
                continue;

            if (main_quests[i].num.CompareTo(num.ToString()) != 0)
                continue;

            scriptinfo = main_quests[i];
        }

        //퀘스트 팝업화면 등록
        //퀘스트
        GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Title.GetComponent<UILabel>().text = scriptinfo.name;
        //조건
        GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Condition.GetComponent<UILabel>().text = scriptinfo.condition;
        GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Icon.GetComponent<UISprite>().spriteName = scriptinfo.condition_icon;
        // Now and Max both get comp_num, so the popup shows the condition as fully met, such as
        // 5/5.
        GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Now.GetComponent<UILabel>().text = scriptinfo.comp_num;
        GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Max.GetComponent<UILabel>().text = scriptinfo.comp_num;
        //설명
        GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Desc.GetComponent<UILabel>().text = scriptinfo.AC;
        //보상
        string temp = scriptinfo.exp;
        GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Exp.GetComponent<UILabel>().text = temp;
        GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().GradeBack.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(scriptinfo.m_RewardItemGrade);
        //돈
        if (questinfo.m_RewardCash == "0")
        {
            GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Gold.GetComponent<UILabel>().text = questinfo.m_RewardGold;
            GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Panel_money.transform.FindChild("Sprite (icon_cash)").gameObject.SetActive(false);
            GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Panel_money.transform.FindChild("Sprite (icon_gold)").gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Gold.GetComponent<UILabel>().text = questinfo.m_RewardCash;
            GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Panel_money.transform.FindChild("Sprite (icon_cash)").gameObject.SetActive(true);
            GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Panel_money.transform.FindChild("Sprite (icon_gold)").gameObject.SetActive(false);
        }
		//스킬 오픈일때는 숨김
		GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().m_SkilValue.SetActive(false);

        //NPC
        GameObject NPC = GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Npc;
        GameObject goSky = null;
        // NPC names are grouped onto six shared sprite slots; the matched slot takes the NPC's
        // sprite name. An unlisted name leaves goSky null, and no sprite name is set.
        switch (scriptinfo.npcname)
        {
            case "npc_lorina":
            case "npc_clala":
                goSky = NPC.transform.Find("Sprite (npc)").gameObject;
                NPC.transform.Find("Sprite (npc)").gameObject.SetActive(true);
                NPC.transform.Find("Sprite (npc)2").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)3").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)4").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)5").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)6").gameObject.SetActive(false);
                break;
            case "npc_captain":
            case "npc_elin":
            case "npc_laban":
                goSky = NPC.transform.Find("Sprite (npc)2").gameObject;
                NPC.transform.Find("Sprite (npc)").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)2").gameObject.SetActive(true);
                NPC.transform.Find("Sprite (npc)3").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)4").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)5").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)6").gameObject.SetActive(false);
                break;
            case "npc_alice":
            case "npc_jeff":
            case "npc_luis":
                goSky = NPC.transform.Find("Sprite (npc)3").gameObject;
                NPC.transform.Find("Sprite (npc)").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)2").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)3").gameObject.SetActive(true);
                NPC.transform.Find("Sprite (npc)4").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)5").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)6").gameObject.SetActive(false);
                break;
            case "npc_carrol":
                goSky = NPC.transform.Find("Sprite (npc)4").gameObject;
                NPC.transform.Find("Sprite (npc)").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)2").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)3").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)4").gameObject.SetActive(true);
                NPC.transform.Find("Sprite (npc)5").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)6").gameObject.SetActive(false);
                break;
            case "npc_Anna":
            case "npc_Amy":
                goSky = NPC.transform.Find("Sprite (npc)5").gameObject;
                NPC.transform.Find("Sprite (npc)").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)2").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)3").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)4").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)5").gameObject.SetActive(true);
                NPC.transform.Find("Sprite (npc)6").gameObject.SetActive(false);
                break;
            case "npc_Bell":
            case "npc_Sieg":
                goSky = NPC.transform.Find("Sprite (npc)6").gameObject;
                NPC.transform.Find("Sprite (npc)").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)2").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)3").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)4").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)5").gameObject.SetActive(false);
                NPC.transform.Find("Sprite (npc)6").gameObject.SetActive(true);
                break;
        }
        if (goSky != null)
            goSky.GetComponent<UISprite>().spriteName = scriptinfo.npcname;

        // These nine name-specific children are hidden for every quest; the NPC is shown only
        // through the numbered slots handled above.
        NPC.transform.Find("npc_alice").gameObject.SetActive(false);
        NPC.transform.Find("npc_captain").gameObject.SetActive(false);
        NPC.transform.Find("npc_carrol").gameObject.SetActive(false);
        NPC.transform.Find("npc_clala").gameObject.SetActive(false);
        NPC.transform.Find("npc_elin").gameObject.SetActive(false);
        NPC.transform.Find("npc_jeff").gameObject.SetActive(false);
        NPC.transform.Find("npc_laban").gameObject.SetActive(false);
        NPC.transform.Find("npc_lorina").gameObject.SetActive(false);
        NPC.transform.Find("npc_luis").gameObject.SetActive(false);

        GameObject Item = GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Item;
        GameObject pnlLabel = GameObject.Find("Popup_Quest").transform.FindChild("Camera/Anchor/popup_mainbasic/Panel_background/Label_Reward").gameObject;

        // The reward label uses the coupon ID's item name when the coupon ID is not empty and
        // falls back to rewarditem when it is; the icon set below always uses rewarditem.
        if (scriptinfo.m_RewardCoponID == string.Empty)
            pnlLabel.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(scriptinfo.rewarditem);
        else
        {
            if (scriptinfo.m_RewardCoponID != string.Empty)
                pnlLabel.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(scriptinfo.m_RewardCoponID);
            else if (scriptinfo.rewarditem != string.Empty)
                pnlLabel.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(scriptinfo.rewarditem);
        }

        GameObject pnlItemCnt = GameObject.Find("Popup_Quest").transform.FindChild("Camera/Anchor/popup_mainbasic/Panel_reward/Panel_item/Label_ItemCnt").gameObject;

        // The count label appears only when the count is not "1": "3" shows 3, while "1" hides the
        // label.
        if (scriptinfo.m_RewardItemCnt != "1")
        {
            pnlItemCnt.GetComponent<UILabel>().text = scriptinfo.m_RewardItemCnt;
            pnlItemCnt.SetActive(true);
        }
        else
        {
            pnlItemCnt.SetActive(false);
        }
        Debug.Log("scriptinfo.rewarditem = " + scriptinfo.rewarditem);

        GlobalFunc.SetIcon(Item, scriptinfo.rewarditem, "0");

        // 현재 완료된 퀘스트 아이디 저장. -> stageNum에 쓰일 수 있음.
        SharedObject2.GetInstance().SelectedQuestID = questinfo.quest_id;

        Debug.Log("Add Quest!!!!");
        // The popup list entry is added only after every popup field has been set.
        SharedObject2.GetInstance().m_PopupList.Add("Quest");  // 사라지지 않는 팝업.
    }

    /// <summary>
    /// Shows the daily quest popup: it hides the main popup body, turns on the sub popup camera and
    /// fills it from the DailyQuests entry for squest_id. Unlike MainQ, gold and exp come from the
    /// QuestInfo, quest_seq rather than quest_id is stored, and nothing is added to m_PopupList.
    /// </summary>
    void SubQ(CompQuestInfo questinfo)
    {
        SharedObject2.GetInstance().prevQuestList = "daily";

        // Only the popup_mainbasic child is hidden, so Popup_Quest itself stays active and
        // GameObject.Find can still reach it when CheckCompQuest sets its buttons.
        GameObject.Find("Popup_Quest").transform.Find( "Camera" ).FindChild( "Anchor" ).FindChild( "popup_mainbasic" ).gameObject.SetActive( false );
        GameObject.Find("Popup_SubQuest").transform.Find("Camera").gameObject.SetActive(true);

        // Daily Quest --------
        QuestInfo scriptinfo = null;

        scriptinfo = GameObject.Find("SceneManager").GetComponent<DailyQuests>().GetQuestInfo(questinfo.squest_id);
		
        GameObject.Find("Popup_SubQuest").GetComponent<GlobalQuestPopup>().Title.GetComponent<UILabel>().text = scriptinfo.name;
        GameObject.Find("Popup_SubQuest").GetComponent<GlobalQuestPopup>().Condition.GetComponent<UILabel>().text = scriptinfo.condition;
        GameObject.Find("Popup_SubQuest").GetComponent<GlobalQuestPopup>().Icon.GetComponent<UISprite>().spriteName = scriptinfo.condition_icon;
        GameObject.Find("Popup_SubQuest").GetComponent<GlobalQuestPopup>().Now.GetComponent<UILabel>().text = scriptinfo.comp_num;
        GameObject.Find("Popup_SubQuest").GetComponent<GlobalQuestPopup>().Max.GetComponent<UILabel>().text = scriptinfo.comp_num;
        GameObject.Find("Popup_SubQuest").GetComponent<GlobalQuestPopup>().Desc.GetComponent<UILabel>().text = scriptinfo.AC;

        GameObject.Find("Popup_SubQuest").GetComponent<GlobalQuestPopup>().Gold.GetComponent<UILabel>().text = scriptinfo.gold;
        GameObject.Find("Popup_SubQuest").GetComponent<GlobalQuestPopup>().Exp.GetComponent<UILabel>().text = scriptinfo.exp;
		
        SharedObject2.GetInstance().SelectedQuestSeq = questinfo.quest_seq;

        Debug.Log("Sub Complete !!!");
    }
    #endregion Complete Quest Success Action

	void CheckCompQuest( )
	{
		// A quest is taken only when the queue is not empty and no completion popup is up, so
		// queued quests show one per frame at most and one at a time in queue order; the next one
		// waits until QuestCompPopup is false again.
		if( SharedObject2.GetInstance( ).compQuestQue.Count > 0 && !SharedObject2.GetInstance( ).QuestCompPopup )
		{
			CompQuestInfo compQuest = SharedObject2.GetInstance( ).compQuestQue[0];

			// main_yn must be exactly "Y" for a main quest; any other value, including "y" or an
			// empty string, goes to SubQ.
			if( compQuest.main_yn == "Y" )
				MainQ( compQuest );
			else
				SubQ( compQuest );
			SharedObject2.GetInstance( ).QuestCompPopup = true;
			
			// Removed after MainQ/SubQ, so an exception there leaves the quest queued and it is
			// retried next frame.
			SharedObject2.GetInstance( ).compQuestQue.Remove( compQuest );		

            // These buttons on the main popup are set after either path, including a sub quest.
            GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Btn_reward.SetActive(true);
            GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Btn_skip.SetActive(false);
		}
	}

	void Update( )
	{
		// The time scale is forced back to 1 every frame, so a change made to timeScale elsewhere
		// lasts only until this Update runs.
		if( 1 != Time.timeScale )
			Time.timeScale = 1;
		
		SharedObject2.GetInstance( ).CheckGrid( );
		
		CheckCompQuest( );
		
		// The flag stays raised until SetParts finds the character, so this call repeats every
		// frame until then.
		if( true == SharedObject2.GetInstance( ).SetParts )
		{
			SetParts( );
		}
	}

    //ActorObjMake.cs Set3DAc 함수에서도 비슷하게 사용하고 있어서 바꿀 경우 같이 바꿀 필요가 있습니다.
	void SetParts( )
	{
		GameObject ins_actor = null;
		stAnimation info = null;
		
		// Only "M" and "F" pick an actor; any other gender leaves ins_actor null and returns
		// below.
		if( "M" == SharedObject2.GetInstance( ).CharacterGender )
		{
			ins_actor = GameObject.Find( "base_m" );
			// Comparing a GameObject with true uses Unity's object-to-bool conversion, which is
			// false for a missing or destroyed object.
			if( true == ins_actor )
			{
				info = XmlDatabase.GetInstance( ).GetAnimationInfo( 0 );
				// Animation entry 0 holds one name per gender: index 0 plays on the male base,
				// index 1 on the female base.
				ins_actor.GetComponent<Animation>( ).Play( info.m_sAnimationName[0] );
			}
		}
		else if( "F" == SharedObject2.GetInstance( ).CharacterGender )
		{
			ins_actor = GameObject.Find( "base_w" );
			if( true == ins_actor )
			{
				info = XmlDatabase.GetInstance( ).GetAnimationInfo( 0 );
				ins_actor.GetComponent<Animation>( ).Play( info.m_sAnimationName[1] );
			}
		}
		
		if( null == ins_actor )
		{
			Debug.Log( "=====================================================> return RecvMyEquipOK3" );
			// Returning before the flag is cleared leaves SetParts true, so Update calls this
			// again next frame until the actor exists.
			return;
		}
		
		// Cleared only after the actor is found, so each raise of the flag sends the part requests
		// below just once.
		SharedObject2.GetInstance( ).SetParts = false;
		
		string rod = SharedObject2.GetInstance( ).rod_ID;
		
		// An empty ID skips its part; rod, hair, upper and pants are each checked this way, and no
		// request is made when m_IsAssetBundle is false.
		if( rod == string.Empty )
		{
			// 20131205 - 15인치 갤탭에서 첫번째 Empty때 재진입...
		}
		else
		{
			if( true == SharedObject2.GetInstance( ).m_IsAssetBundle )
			{
                CTotalLoad javascript = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
                string sTexName = javascript.Get3DEquip(equipSelectInfo.mRodID);
                // selectBodyPart and ins_actor on the shared object are overwritten before each
                // request; when all four parts are requested they end as Pants and this actor.
                SharedObject2.GetInstance().selectBodyPart = BodyPart.Rod;
                SharedObject2.GetInstance().ins_actor = ins_actor;
                GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", sTexName, -1, 0);
			}
		}
		
		string _hair = SharedObject2.GetInstance( ).hair_ID;
		string _upper = SharedObject2.GetInstance( ).upper_ID;
		string _pants = SharedObject2.GetInstance( ).pants_ID;
		Hashtable _costume_tex = SharedObject2.GetInstance( ).HashTableCos;
		List<CostumeInfo> _costume_list = SharedObject2.GetInstance( ).costumeList;
		string _Gen = SharedObject2.GetInstance( ).CharacterGender;
		
		if( _hair == string.Empty )
		{
			// 20131205 - 15인치 갤탭에서 첫번째 Empty때 재진입...
		}
		else
		{
			if( _Gen == "M" )
			{
				if( true == SharedObject2.GetInstance( ).m_IsAssetBundle )
				{
                    CTotalLoad javascript = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
                    // hair_ID only decides whether this branch runs; the texture name comes from
                    // cosSelectInfo.mHairName. The M and F branches send the same request, as they
                    // do for upper and pants.
                    string sTexName = javascript.Get3DCostume(cosSelectInfo.mHairName);
                    SharedObject2.GetInstance().selectBodyPart = BodyPart.Hair;
                    SharedObject2.GetInstance().ins_actor = ins_actor;
                    GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", sTexName, -1, 0);
				}
			}
			else
			{
				if( true == SharedObject2.GetInstance( ).m_IsAssetBundle )
				{
                    CTotalLoad javascript = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
                    string sTexName = javascript.Get3DCostume(cosSelectInfo.mHairName);
                    SharedObject2.GetInstance().selectBodyPart = BodyPart.Hair;
                    SharedObject2.GetInstance().ins_actor = ins_actor;
                    GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", sTexName, -1, 0);
				}
			}
		}
		
		if( _upper == string.Empty )
		{
			// 20131205 - 15인치 갤탭에서 첫번째 Empty때 재진입...
		}
		else
		{
			if( _Gen == "M" )
			{
				if( true == SharedObject2.GetInstance( ).m_IsAssetBundle )
				{
                    CTotalLoad javascript = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
                    string sTexName = javascript.Get3DCostume(cosSelectInfo.mUpperName);
                    SharedObject2.GetInstance().selectBodyPart = BodyPart.Upper;
                    SharedObject2.GetInstance().ins_actor = ins_actor;
                    GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", sTexName, -1, 0);
				}
			}
			else
			{
				if( true == SharedObject2.GetInstance( ).m_IsAssetBundle )
				{
                    CTotalLoad javascript = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
                    string sTexName = javascript.Get3DCostume(cosSelectInfo.mUpperName);
                    SharedObject2.GetInstance().selectBodyPart = BodyPart.Upper;
                    SharedObject2.GetInstance().ins_actor = ins_actor;
                    GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", sTexName, -1, 0);
				}
			}
		}
		
		if( _pants == string.Empty )
		{
			// 20131205 - 15인치 갤탭에서 첫번째 Empty때 재진입...
		}
		else
		{
			if( _Gen == "M" )
			{
				if( true == SharedObject2.GetInstance( ).m_IsAssetBundle )
				{
                    CTotalLoad javascript = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
                    string sTexName = javascript.Get3DCostume(cosSelectInfo.mPantsName);
                    SharedObject2.GetInstance().selectBodyPart = BodyPart.Pants;
                    SharedObject2.GetInstance().ins_actor = ins_actor;
                    GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", sTexName, -1, 0);
				}
			}
			else
			{
				if( true == SharedObject2.GetInstance( ).m_IsAssetBundle )
				{
                    CTotalLoad javascript = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
                    string sTexName = javascript.Get3DCostume(cosSelectInfo.mPantsName);
                    SharedObject2.GetInstance().selectBodyPart = BodyPart.Pants;
                    SharedObject2.GetInstance().ins_actor = ins_actor;
                    GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character", sTexName, -1, 0);
				}
			}
		}
	}
	
	public void LogText(string text)
	{
		m_LogText = m_LogText + text + "\n";
		m_LogCount ++;
		
		if(m_LogCount >= 30)
			ResetLogText();
	}
	
	public void ResetLogText()
	{
		m_LogText = string.Empty;
		m_LogCount = 0;
	}

	public void MoveLoadingScene(bool Loading)
	{
        Debug.Log("=========================> MoveLoadingScene : " + SharedObject2.GetInstance().NextScene);

        // The Touch_Block object must be active in the scene on the first call, since
        // GameObject.Find only returns active objects.
        if (Script_TouchBlock == null)
			Script_TouchBlock = GameObject.Find( "Touch_Block" ).GetComponent<Touch_Block_Check>();

		Script_TouchBlock.CheckBlock( );

		// ==================================================
		AssetBundleLoad.prevRod = string.Empty;
		AssetBundleLoad.prevHair = string.Empty;
		AssetBundleLoad.prevUpper = string.Empty;
		AssetBundleLoad.prevPants = string.Empty;
		
		// Stored part names and back-button stacks are reset before leaving the scene, so none of
		// this scene's entries remain for the next one.
		SharedObject2.GetInstance( ).BackBtnUsePopupStack.Clear( );
		SharedObject2.GetInstance( ).BackBtnHideObjStack.Clear( );
		SharedObject2.GetInstance( ).BackBtnShowObjStack.Clear( );
		GameObject.Find( "UnityCom" ).GetComponent<AndroidComBase>().centerandroidShowSpinner( );

        // With Loading true no scene is loaded here and only FakeLoading is reset; with false,
        // NextScene is loaded at once.
        if( Loading )
		{
			GameObject.Find( "WaitLoading" ).GetComponent<FakeLoading>( ).ResetFakeLoading();
		}
		else
		{
			SetNewScene( SharedObject2.GetInstance( ).NextScene );
		}		
	}

	private void SetNewScene( string sScene )
	{
		// Callers pass names without the platform suffix: NextScene "Scene_Title" loads
		// "Scene_Title_Android", the same scene Start loads.
		sScene += "_Android";
		
		m_sCurScene = sScene;
		Application.LoadLevelAsync( m_sCurScene );
		SharedObject2.GetInstance( ).IsSceneMove = true;
	}
	
	//========================================= Sound Function ====================================================
	public void PlayEffectSound(string sname)
	{
		// When effects are muted, no clip lookup happens and nothing plays.
		if( false == SharedObject2.GetInstance( ).m_EffectSoundMute )
		{
			AudioClip buttonsound = XmlDatabase.GetInstance().GetSoundClip( sname ).m_AudioClip;
			
			// A missing clip is only logged; the PlayOneShot call below still runs.
			if( buttonsound == null )
			{
				Debug.Log( string.Format( "SOUND Name    {0} is Not Found", sname ) );
			}
			
			// 사운드 이름 확인용.
            Debug.Log("PlayEffectSound Name : " + sname);
			m_EffectSound.audio.PlayOneShot( buttonsound );
		}
	}
	
	/// <summary>
	/// Works like the string overload, but looks the clip up by its index in XmlDatabase and writes
	/// no log.
	/// </summary>
	public void PlayEffectSound(int iIndex)
	{
		if( false == SharedObject2.GetInstance( ).m_EffectSoundMute )
		{
			AudioClip buttonsound;

            string sName = XmlDatabase.GetInstance().GetSoundNameByIndex(iIndex);
			
            buttonsound = XmlDatabase.GetInstance().GetSoundClip(iIndex).m_AudioClip;

			m_EffectSound.audio.PlayOneShot( buttonsound );
		}
	}
	
	public void Setting( )
	{
		// SoundScript on LoopSoundManager is looked up on each call, and both mute flags are
		// applied every time, so calling this after changing either flag brings both in line.
		if( true == SharedObject2.GetInstance( ).m_BgmSoundMute )
		{
			GameObject.Find( "LoopSoundManager" ).GetComponent<SoundScript>( ).MuteBgm( true );
		}
		else
		{
			GameObject.Find( "LoopSoundManager" ).GetComponent<SoundScript>( ).MuteBgm( false );
		}
		
		if( true == SharedObject2.GetInstance( ).m_EffectSoundMute )
		{
			GameObject.Find( "LoopSoundManager" ).GetComponent<SoundScript>( ).MuteEffect( true );
		}
		else
		{
			GameObject.Find( "LoopSoundManager" ).GetComponent<SoundScript>( ).MuteEffect( false );
		}
	}
	
	private void CheckViewRot()
	{
		// Only the two landscape device orientations change the screen; portrait, face-up or
		// unknown readings keep the current orientation, and the inequality check avoids setting
		// an orientation already in place.
		if( DeviceOrientation.LandscapeLeft == Input.deviceOrientation && 
	    	Screen.orientation != ScreenOrientation.LandscapeLeft)
	    {
	        Screen.orientation = ScreenOrientation.LandscapeLeft;	
	    }
	    else if( DeviceOrientation.LandscapeRight == Input.deviceOrientation && 
	    	 Screen.orientation != ScreenOrientation.LandscapeRight)
	    {
	        Screen.orientation = ScreenOrientation.LandscapeRight;	
	    }
	}
	
	
	
}
