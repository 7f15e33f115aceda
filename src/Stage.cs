/*
 * Drives the stage-select screen: it sets up sound, the world-map button, the server request for
 * stage data and tutorial guides on entry, then fills each map's popup with its stage bosses,
 * clear state, collection counts and level locks. ShowStageInfo opens one map's popup and hands
 * the map number to CreateStagePenalFish, which reads the map's four stages from XmlDatabase and
 * each stage's progress from m_RegionInfoList. m_RegionInfoList is read by every filling method,
 * so it must hold an entry for each index they compute before they run. ReCreateStageFish and
 * SetStageFish rebuild or place one stage's boss model, and LoadAniMationInXML attaches clips to
 * each model before playback. SetStageIndexBook lays out collection-book entries two per row,
 * carrying the open row across calls in m_Prev, so entries must arrive in index order starting at
 * an even index.
 */
using UnityEngine;
using System.Collections.Generic;

public class Stage : MonoBehaviour 
{
	/// <summary>
	/// Row created by the last even-indexed SetStageIndexBook call; the next odd-indexed call fills
	/// that row's second button.
	/// </summary>
	GameObject m_Prev;
	GameObject m_oPopupPanel; 

	/// <summary>
	/// Per-stage progress records (boss fish id, clear flags, collection counts), indexed by
	/// zero-based stage number across maps.
	/// </summary>
	public  List<RegionInfo> m_RegionInfoList  = new List<RegionInfo>();
   
	
	void Start () 
	{
        // Stops all looping sound first, then unmutes channel 0 only if the shared BGM mute
        // setting is off, so the screen starts silent when the player muted music.
        GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().AllStopSound();
        GameObject.Find("SceneManager").GetComponent<ChangeBtnImg>().SetWorldMapBtn();


        if (SharedObject2.GetInstance().m_BgmSoundMute == false)
        {
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().Mute(0, false);
        }
        
        // PacketSender is a child of the SceneManager object, so it is reached through that
        // transform rather than a global search.
        PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        ps.SendMainInfo(eScene.SCENE_STAGE_INFO);

        if (SharedObject2.GetInstance().m_IsTutorial == true)
        {
            // During the tutorial the first stage-select guide is turned on here; ShowStageInfo
            // later swaps it for the second guide when map 1 is opened.
            GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_stageselect1").gameObject.SetActive(true);

            GameObject tutorialTextbox = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
            tutorialTextbox.SetActive(true);

            // When an in-game object is present, the alarm popup and its three child indicators
            // are hidden so they don't cover the tutorial text box.
            if (GameObject.Find("Ingame"))
            {
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);

                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
            }   

            // Passes the tutorial id and the tip label object to GlobalFunc.ShowTutorial, which
            // writes the tip into that label.
            GlobalFunc.ShowTutorial("49", tutorialTextbox.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
        }
    }
    	
	
	/// <summary>
	/// Each supported map number opens its own popup (1→popup1, 2→popup7, 3→popup13, 4→popup19,
	/// 5→popup25, 6→popup31, 101→popup101) and then fills it; any other value does nothing.
	/// </summary>
	public void ShowStageInfo(int mapIndex)
    {
        if (mapIndex == 1)		// 맵1일경우 스테이지 정보 팝업 
        {
            GameObject.Find("PopupObj").GetComponent<PopupObj>().popup1.SetActive(true);
            CreateStagePenalFish(1);

            // Only map 1 advances the tutorial: guide 1 is hidden, guide 2 shown, and the next tip
            // shown in the same label used by Start.
            if (SharedObject2.GetInstance().m_IsTutorial == true)
            {
                GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_stageselect1").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_stageselect2").gameObject.SetActive(true);

                GameObject tutorialTextbox = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                tutorialTextbox.SetActive(true);

                if (GameObject.Find("Ingame"))
                {
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);

                    GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
                }

                GlobalFunc.ShowTutorial("50", tutorialTextbox.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
            }
        }
        else if (mapIndex == 2)		// 맵2일경우 스테이지 정보 팝업 
        {
            GameObject.Find("PopupObj").GetComponent<PopupObj>().popup7.SetActive(true);
            CreateStagePenalFish(2);
        }
        else if (mapIndex == 3)		// 맵3일경우 스테이지 정보 팝업 
        {
            GameObject.Find("PopupObj").GetComponent<PopupObj>().popup13.SetActive(true);
            CreateStagePenalFish(3);
        }
        else if (mapIndex == 4)		// 맵4일경우 스테이지 정보 팝업 
        {
            GameObject.Find("PopupObj").GetComponent<PopupObj>().popup19.SetActive(true);
            CreateStagePenalFish(4);
        }
        else if (mapIndex == 5)		// 맵5일경우 스테이지 정보 팝업 
        {
            GameObject.Find("PopupObj").GetComponent<PopupObj>().popup25.SetActive(true);
            CreateStagePenalFish(5);
        }
        else if (mapIndex == 6)		// 맵6일경우 스테이지 정보 팝업 
        {
            GameObject.Find("PopupObj").GetComponent<PopupObj>().popup31.SetActive(true);
            CreateStagePenalFish(6);
        }
        else if (mapIndex == 101)		// 이벤트 맵일경우 스테이지 정보 팝업
        {
            GameObject.Find("PopupObj").GetComponent<PopupObj>().popup101.SetActive(true);
            CreateStagePenalFish(101);
        }
	}


	/**
	 * @param mapNum : 현재 맵 번호 StageNum : 해당 물고기가 어느 스테이지에 위치하고 있니?
	 */
	public void ReCreateStageFish(int mapNum, int StageNum, bool IsRaid)
	{
		// The grid holding this map's Stage_Item children is found by a fixed hierarchy path with
		// the map number appended, e.g. map 3 → "Window Root3/…/UIPanel (Clipped View)3/UIGrid".
		GameObject grid = GameObject.Find ("UI Root (2DStageSelect)").transform.FindChild ("Camera").transform.FindChild ("Anchor - Center").transform.FindChild ("Window Root"+mapNum).transform.FindChild ("Panel").transform.FindChild ("UIPanel (Clipped View)"+mapNum).transform.FindChild ("UIGrid").gameObject;

		
		cMapInfo mapInfo = new cMapInfo();
		mapInfo = XmlDatabase.GetInstance().GetMapInfo (mapNum);
		int FishID = -1;

		// A normal stage takes its boss from the map data for that stage; a raid parses the fish
		// id string stored in the progress record for the same StageNum.
		if (!IsRaid) 
		{
			FishID = mapInfo.m_TimeStageInfo[StageNum].m_iTargetBossFishIndex;
		} 
		else 
		{
			// Convert.ToInt32 throws on non-numeric text, so m_RaidFish must hold a plain integer
			// string.
			FishID = System.Convert.ToInt32(m_RegionInfoList[StageNum].m_RaidFish);
		}

		cFishInfo fishInfo = new cFishInfo();
		fishInfo = XmlDatabase.GetInstance().GetFishInfo (FishID);

		// Stage items are one-based in the hierarchy, so StageNum 0 writes to Stage_Item1.
		grid.transform.FindChild ("Stage_Item"+(StageNum+1)).FindChild ("Label_fishname").gameObject.GetComponent<UILabel> ().text = fishInfo.m_sKName;

		GameObject fish = GLOBAL.GetFishPrefabData (fishInfo.m_sFileName);
		// Clips are added before the model is placed so the CrossFade below can find them by name.
		LoadAniMationInXML (fishInfo.m_sFileName, fish);

		if (fish != null)
		{
			// Normal bosses go under Fish_Dummy1 and raid bosses under Fish_Dummy2; the other
			// holder is deactivated so only one model shows per stage item.
			if(!IsRaid)
			{
				grid.transform.FindChild("Stage_Item"+(StageNum+1)).transform.FindChild("Fish_Dummy2").gameObject.SetActive(false);
				grid.transform.FindChild("Stage_Item"+(StageNum+1)).transform.FindChild("Fish_Dummy1").gameObject.SetActive(true);

				for(int i = 0 ; i < grid.transform.FindChild("Stage_Item"+(StageNum+1)).transform.FindChild("Fish_Dummy1").transform.childCount ; i ++)
				{
					// Destroy is deferred to the end of the frame in Unity, so childCount stays
					// the same during the loop and every existing child is removed.
					Destroy(grid.transform.FindChild("Stage_Item"+(StageNum+1)).transform.FindChild("Fish_Dummy1").transform.GetChild(i).gameObject);
				}
				
				fish.transform.parent = grid.transform.FindChild("Stage_Item"+(StageNum+1)).transform.FindChild("Fish_Dummy1").transform;				
			}

			else
			{
				grid.transform.FindChild("Stage_Item"+(StageNum+1)).transform.FindChild("Fish_Dummy2").gameObject.SetActive(true);
				grid.transform.FindChild("Stage_Item"+(StageNum+1)).transform.FindChild("Fish_Dummy1").gameObject.SetActive(false);

				for(int i = 0 ; i < grid.transform.FindChild("Stage_Item"+(StageNum+1)).transform.FindChild("Fish_Dummy2").transform.childCount ; i ++)
				{
					Destroy(grid.transform.FindChild("Stage_Item"+(StageNum+1)).transform.FindChild("Fish_Dummy2").transform.GetChild(i).gameObject);
				}

				fish.transform.parent = grid.transform.FindChild("Stage_Item"+(StageNum+1)).transform.FindChild("Fish_Dummy2").transform;
			}
						
			// Resetting local rotation, position and scale after reparenting makes the model sit
			// at the holder's origin at the holder's scale.
			fish.transform.localRotation = Quaternion.Euler(0,0,0);
			fish.transform.localPosition =  new Vector3(0,0,0);
			fish.transform.localScale =  new Vector3(1f,1f,1f);
				
			
			//////////////////////////////////////////////////////애니메이션 설정내용 /////////////////
			stAnimation ani = XmlDatabase.GetInstance().GetFishAnimationInfo(0);
			// Animation entry 0 names the clip to play; the clip key is "<fileName>_<animName>",
			// the same key LoadAniMationInXML used when adding it.
			AnimationClip ani_clip = fish.GetComponent<Animation>().GetClip(fishInfo.m_sFileName + "_" +ani.m_sAnimationName[0]);
			fish.GetComponent<Animation>().CrossFade(fishInfo.m_sFileName + "_" +ani.m_sAnimationName[0]);

            // An uncleared stage ("N") paints the model's mesh child, named after the fish file,
            // black so it shows as a silhouette; normal and raid bosses check separate clear
            // flags.
            if (IsRaid == false) // 일반 스테이지 보스의 경우
            {
                if (m_RegionInfoList[StageNum].m_ClearYN == "N")
                {
                    fish.transform.FindChild(fishInfo.m_sFileName).gameObject.renderer.material.color = new Color(0f, 0f, 0f);
                }
            }

            else if (IsRaid == true) // 레이드 보스의 경우
            {
                if (m_RegionInfoList[StageNum].m_RaidClearYN == "N")
                {
                    fish.transform.FindChild(fishInfo.m_sFileName).gameObject.renderer.material.color = new Color(0f, 0f, 0f);
                }
            }
		}

	}

	// 레이드 정보 생성 및 스테이지 정보 생성 
	void CreateStagePenalFish(int mapNum)
	{
		// Same grid lookup as ReCreateStageFish; every popup is expected to have Stage_Item1 to
		// Stage_Item4 under it.
		GameObject grid = GameObject.Find ("UI Root (2DStageSelect)").transform.FindChild ("Camera").transform.FindChild ("Anchor - Center").transform.FindChild ("Window Root"+mapNum).transform.FindChild ("Panel").transform.FindChild ("UIPanel (Clipped View)"+mapNum).transform.FindChild ("UIGrid").gameObject;

		
		cMapInfo mapInfo = new cMapInfo();
		mapInfo = XmlDatabase.GetInstance().GetMapInfo (mapNum);
		// The player's character info on SceneManager supplies the level used to lock or unlock
		// each stage below.
		CharacterInfoEx myInfo = (CharacterInfoEx)GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>(); 
		string mapId = mapInfo.m_iIndex.ToString();

		// Each map has four stages; i is the zero-based slot and i+1 the hierarchy suffix.
		for (int i = 0; i < 4; i++)
		{
			// The progress index is the stage's one-based map index minus one, e.g. a stage with
			// m_iIndex 5 reads m_RegionInfoList[4].
			string key = (mapInfo.m_TimeStageInfo[i].m_iIndex - 1).ToString();
			// The boss shown in this popup is always the raid fish of the record, not the map's
			// time-stage boss.
			int fishID = System.Convert.ToInt32(m_RegionInfoList[System.Convert.ToInt32(key)].m_RaidFish);
			
			cFishInfo fInfo = new cFishInfo();
			fInfo = XmlDatabase.GetInstance().GetFishInfo (fishID);

			grid.transform.FindChild ("Stage_Item"+(i+1)).FindChild ("Label_fishname").gameObject.GetComponent<UILabel> ().text = fInfo.m_sKName;

			// Three clickable parts of each stage item get a MapStageInfo carrying map number and
			// zero-based stage as strings; the raid button and raid item also carry the raid fish
			// id.
			GameObject para = grid.transform.FindChild ("Stage_Item"+(i+1)).FindChild ("Panel_bg").gameObject;
			// AddComponent runs on every call, so reopening the same popup adds another
			// MapStageInfo; GetComponent then returns the first one on the object.
			para.AddComponent<MapStageInfo>();
			para.GetComponent<MapStageInfo>().Map = mapNum.ToString();
			para.GetComponent<MapStageInfo>().Stage = i.ToString();

			GameObject para2 = grid.transform.FindChild ("Stage_Item"+(i+1)).FindChild ("Panel_bg_raid").gameObject;
			para2.AddComponent<MapStageInfo>();
			para2.GetComponent<MapStageInfo>().Map = mapNum.ToString();
			para2.GetComponent<MapStageInfo>().Stage = i.ToString();
			para2.GetComponent<MapStageInfo>().RaidID = m_RegionInfoList[System.Convert.ToInt32(key)].m_RaidFish;

			GameObject para3 = grid.transform.FindChild ("Stage_Item" + (i + 1)).FindChild ("Raid_Item").gameObject;
			
			para3.AddComponent<MapStageInfo>();
			para3.GetComponent<MapStageInfo>().Map = mapNum.ToString();
			para3.GetComponent<MapStageInfo>().Stage = i.ToString();
			para3.GetComponent<MapStageInfo>().RaidID = m_RegionInfoList[System.Convert.ToInt32(key)].m_RaidFish;

            

			GameObject fish = GLOBAL.GetFishPrefabData (fInfo.m_sFileName);
			LoadAniMationInXML (fInfo.m_sFileName, fish);

			// Locked and unlocked images are named per map and slot, e.g. map 2 slot 3 →
			// "dont_enter_2_3" and "stage_3".
			GameObject dont_enter_img = grid.transform.FindChild ("Stage_Item"+(i+1)).FindChild ("dont_enter_"+mapNum+"_"+(i+1)).gameObject;
			GameObject enter_img = grid.transform.FindChild ("Stage_Item"+(i+1)).FindChild ("stage_"+(i+1)).gameObject;

			// The required level comes from the label text already set on the stage item, so that
			// label must contain an integer before this runs.
			string nowLv = grid.transform.FindChild ("Stage_Item"+(i+1)).FindChild ("LabelNowlv").gameObject.GetComponent<UILabel>().text;
		
			
			int iStNowlv = System.Convert.ToInt32(nowLv);
			int userlv = System.Convert.ToInt32(myInfo.lvl);
			
			// The stage is unlocked when the player's level reaches the required level, e.g. label
			// "10" with level 12 shows stage_N and hides the lock image.
			if(userlv >= iStNowlv)
			{
				enter_img.SetActive(true);
				dont_enter_img.SetActive(false);
			}
			
			else
			{
				dont_enter_img.SetActive(true); 
				enter_img.SetActive(false);
			}


			/////////////////////////////////////보스 낚시기 생성//////////////////////////////////////////
			if (fish != null)
			{

				// Here the boss always goes under Fish_Dummy2 and Fish_Dummy1 is hidden,
				// regardless of whether the stage is a raid.
				grid.transform.FindChild("Stage_Item"+(i+1)).transform.FindChild("Fish_Dummy2").gameObject.SetActive(true);
				grid.transform.FindChild("Stage_Item"+(i+1)).transform.FindChild("Fish_Dummy1").gameObject.SetActive(false);

				for(int j = 0 ; j < grid.transform.FindChild("Stage_Item"+(i+1)).transform.FindChild("Fish_Dummy2").transform.childCount ; j ++)
				{
					Destroy(grid.transform.FindChild("Stage_Item"+(i+1)).transform.FindChild("Fish_Dummy2").transform.GetChild(j).gameObject);
				}

				fish.transform.parent = grid.transform.FindChild("Stage_Item"+(i+1)).transform.FindChild("Fish_Dummy2").transform;
				fish.transform.localRotation = Quaternion.Euler(0,0,0);
				fish.transform.localPosition =  new Vector3(0,0,0);
				fish.transform.localScale =  new Vector3(1f,1f,1f);
				
				
				//////////////////////////////////////////////////////애니메이션 설정내용 /////////////////
				stAnimation ani = XmlDatabase.GetInstance().GetFishAnimationInfo(0);
				AnimationClip ani_clip = fish.GetComponent<Animation>().GetClip(fInfo.m_sFileName + "_" +ani.m_sAnimationName[0]);
				fish.GetComponent<Animation>().CrossFade(fInfo.m_sFileName + "_" +ani.m_sAnimationName[0]);

                // Uses the raid clear flag to decide the black silhouette, matching the raid fish
                // chosen above.
                if (m_RegionInfoList[System.Convert.ToInt32(key)].m_RaidClearYN == "N") // 레이드 보스의 경우
                {
                    fish.transform.FindChild(fInfo.m_sFileName).gameObject.renderer.material.color = new Color(0,0,0);
                }
			}


			//////////////////////////////////////////////////////낚기 갯수 설정//////////////////////////////////////////////
			if (mapNum == 1) 
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_00" + (i+1)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_00" + (i+1)).FindChild("Label_IndexNow").gameObject;
				// Max and current collection counts are copied as strings straight from the
				// progress record.
				count.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_CurrCollect;
			}
			
			else if (mapNum == 2) 
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_00" + (i+6)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_00" + (i+6)).FindChild("Label_IndexNow").gameObject;
				count.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_CurrCollect;
			}
			
			else if (mapNum == 3)
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_0" + (i+11)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_0" + (i+11)).FindChild("Label_IndexNow").gameObject;
				count.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_CurrCollect;
			}
						
			else if (mapNum == 4) 
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_0" + (i+16)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_0" + (i+16)).FindChild("Label_IndexNow").gameObject;
				count.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_CurrCollect;
			}

			else if (mapNum == 101) 
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_101_0"+ (i+1)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_101_0"+ (i+1)).FindChild("Label_IndexNow").gameObject;
				
				count.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_CurrCollect;
			}
			
			else if (mapNum == 5) 
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_0" + (i+21)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_0" + (i+21)).FindChild("Label_IndexNow").gameObject;
				count.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_CurrCollect;
			}

			else if (mapNum == 6) 
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_0" + (i+26)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (i+1)).FindChild ("col_0" + (i+26)).FindChild("Label_IndexNow").gameObject;
				count.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[System.Convert.ToInt32(key)].m_CurrCollect;
			}
		}
	}
	
    /** @brief: 도감에 물고기 복제 
     *  @param:  indexNum(몇번째 아이디인지),  fishID(키명칭), fishObj(몬스터나 낚기 오브젝트를 복제), collected(획득 여부) 
     *  
    */
    public void SetStageIndexBook(int indexNum, string fishID, string collected, GameObject fishObj) 
    {
		// Fish data is looked up by the numeric id; Convert.ToInt32 throws if fishID is not an
		// integer string.
		cFishInfo fInfo = new cFishInfo();
		fInfo = XmlDatabase.GetInstance().GetFishInfo (System.Convert.ToInt32(fishID));

		// Entries pair up by index: even indexNum creates a new row and fills Button1, odd
		// indexNum fills Button2 of the row stored in m_Prev, e.g. 0 and 1 share row "_1", 2 and 3
		// share row "_2".
		if(indexNum % 2 == 0)
		{
			GameObject spawnObject = (GameObject)Instantiate(Resources.Load("2D/Prefebs/ScrollStageFishList"));
            m_Prev = spawnObject;
			// The row name is the one-based number of its first entry, so indexNum 4 gives "_5".
			spawnObject.name = "_" + (indexNum + 1).ToString();

            // Grid 안에 Prefab을 복제 생성한다.
			spawnObject.transform.parent = SharedObject2.GetInstance().g_StageIndexBookFishGrid.transform;
            spawnObject.transform.localScale = new Vector3(1f, 1f, 1f);
            spawnObject.transform.localPosition = new Vector3(0, 0, 0);

            // Button1 안에 글씨 이름을 넣어준다. 
            spawnObject.transform.Find("Button1").FindChild("LabelName1").gameObject.GetComponent<UILabel>().text = fInfo.m_sKName;

            // Clears placeholder models in Cube1 before the passed model is inserted; Destroy is
            // deferred, so the loop reaches every child.
            for (int i = 0; i < spawnObject.transform.Find("Button1").FindChild("Cube1").transform.childCount; i++)
            {
                Destroy(spawnObject.transform.FindChild("Button1").FindChild("Cube1").transform.GetChild(i).gameObject);
            }

            // 앞에서 생성된 x몬스터나 x낚시기를 부모로 설정을 한다음 프리팹 안에 박아 넣는다.
            fishObj.transform.parent = spawnObject.transform.Find("Button1").transform.FindChild("Cube1").gameObject.transform;
            fishObj.transform.localRotation = Quaternion.Euler(0, 0, 0);
            fishObj.transform.localPosition = new Vector3(0, 0, 0);
            fishObj.transform.localScale = new Vector3(1f, 1f, 1f);

			// Uncollected fish ("N") get a black material on their mesh child, which must be named
			// after the fish file.
			if(collected == "N")
            {// N 일 경우 검정색으로,
                fishObj.transform.Find(fInfo.m_sFileName).gameObject.renderer.material.color = new Color(0f, 0f, 0f, 1f);
            }
            
            //[EventIndex Check] 
            spawnObject.transform.Find("Button1").gameObject.AddComponent<indexFishComp>();
            spawnObject.transform.Find("Button1").gameObject.GetComponent<indexFishComp>().id = fishID;
            spawnObject.transform.Find("Button1").gameObject.GetComponent<indexFishComp>().collect = collected;
			
			// When the last entry lands on an even index the total count is odd, so Button2 of
			// this row stays empty; it is hidden and the method returns.
			if(indexNum == SharedObject2.GetInstance().g_StageIndexBookFishCnt - 1)
			{// 홀수면 두번째 버튼 숨김.
				spawnObject.transform.Find("Button2").gameObject.SetActive(false);
				spawnObject.transform.Find("Button2").FindChild("LabelName2").gameObject.SetActive(false);
                spawnObject.transform.Find("Button2").FindChild("Cube2").gameObject.SetActive(false);
				return;
			}
		}
		
		else
		{
			// This branch depends on m_Prev from the preceding even call; it writes the name and
			// model into Button2 and its Cube2 the same way Button1 was filled.
			m_Prev.transform.Find("Button2").FindChild("LabelName2").gameObject.GetComponent<UILabel>().text = fInfo.m_sKName;

			for (int i = 0; i < m_Prev.transform.Find("Button2").FindChild("Cube2").transform.childCount; i++)
			{
				Destroy(m_Prev.transform.Find("Button2").FindChild("Cube2").transform.GetChild(i).gameObject);
			}
			
            // 앞에서 생성된 x몬스터나 x낚시기를 부모로 설정을 한다음 프리팹 안에 박아 넣는다.
            fishObj.transform.parent = m_Prev.transform.Find("Button2").transform.FindChild("Cube2").gameObject.transform;
            fishObj.transform.localRotation = Quaternion.Euler(0, 0, 0);
            fishObj.transform.localPosition = new Vector3(0, 0, 0);
            fishObj.transform.localScale = new Vector3(1f, 1f, 1f);
            
            if(collected == "N")
            {// N 일 경우 검정색으로,
                fishObj.transform.Find(fInfo.m_sFileName).gameObject.renderer.material.color = new Color(0f, 0f, 0f, 1f);
            }
			
            //[EventIndex Check] 
            m_Prev.transform.Find("Button2").gameObject.AddComponent<indexFishComp>();
            m_Prev.transform.Find("Button2").gameObject.GetComponent<indexFishComp>().id = fishID;
            m_Prev.transform.Find("Button2").gameObject.GetComponent<indexFishComp>().collect = collected;
		}
       
    }


		
		//이벤트 메뉴 열었을 때 보이는 각 스테이지 별 보스 몬스터 낚시기 생성
		public void SetStageFish(int mapNum, int listIndex, GameObject stageFish)
		{
            // Places a model built by the caller into stage slot listIndex (0–3) of the given map
            // and refreshes that slot's collection counts.
            Debug.Log("listIndex = " + listIndex);
			GameObject grid = GameObject.Find ("UI Root (2DStageSelect)").transform.FindChild ("Camera").transform.FindChild ("Anchor - Center").transform.FindChild ("Window Root"+mapNum).transform.FindChild ("Panel").transform.FindChild ("UIPanel (Clipped View)"+mapNum).transform.FindChild ("UIGrid").gameObject;
			bool didCheck = true;
			
			// The holder is chosen from the MonsterFishCheck flag for this slot: true uses
			// Fish_Dummy2, false Fish_Dummy1; listIndex outside 0–3 keeps the default true.
			if (listIndex == 0) didCheck = GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>()._1Stage;
			else if (listIndex == 1) didCheck = GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>()._2Stage;
			else if (listIndex == 2) didCheck = GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>()._3Stage;
			else if (listIndex == 3) didCheck = GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>()._4Stage;
			
			string parent;
			
			if (didCheck) { parent = "Fish_Dummy2"; }
			else { parent = "Fish_Dummy1"; }
			
			
			// Only the first existing child of the holder is destroyed, so one previous model per
			// call is removed before the new one is attached.
			if(grid.transform.FindChild("Stage_Item"+(listIndex+1)).transform.FindChild(parent).transform.childCount > 0)
				Destroy(grid.transform.FindChild("Stage_Item"+(listIndex+1)).transform.FindChild(parent).transform.GetChild(0).gameObject);
			
			// The model is reparented and reset to the holder's origin, rotation and unit scale.
			stageFish.transform.parent = grid.transform.FindChild("Stage_Item"+(listIndex+1)).transform.FindChild(parent).transform;				
			
			stageFish.transform.localRotation = Quaternion.Euler(0,0,0);
			stageFish.transform.localPosition =  new Vector3(0,0,0);
			stageFish.transform.localScale =  new Vector3(1f,1f,1f);
			
			if(m_RegionInfoList[listIndex].m_ClearYN == "N")
			{
				
			}
			
			// Count labels use the same per-map column naming as CreateStagePenalFish, but index
			// m_RegionInfoList directly by listIndex; map 101 is not handled here, so its counts
			// are left as they are.
			if (mapNum == 1) 
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (listIndex+1)).FindChild ("col_00" + (listIndex+1)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (listIndex+1)).FindChild ("col_00" + (listIndex+1)).FindChild("Label_IndexNow").gameObject;
				count.GetComponent<UILabel>().text = m_RegionInfoList[listIndex].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[listIndex].m_CurrCollect;
			}
			
			
			else if (mapNum == 2) 
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (listIndex+1)).FindChild ("col_00" + (listIndex+6)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (listIndex+1)).FindChild ("col_00" + (listIndex+6)).FindChild("Label_IndexNow").gameObject;
				count.GetComponent<UILabel>().text = m_RegionInfoList[listIndex].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[listIndex].m_CurrCollect;
			}
			
			else if (mapNum == 3) 
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (listIndex+1)).FindChild ("col_0" + (listIndex+11)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (listIndex+1)).FindChild ("col_0" + (listIndex+11)).FindChild("Label_IndexNow").gameObject;
				count.GetComponent<UILabel>().text = m_RegionInfoList[listIndex].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[listIndex].m_CurrCollect;
			}
			
			
			else if (mapNum == 4) 
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (listIndex+1)).FindChild ("col_0" + (listIndex+16)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (listIndex+1)).FindChild ("col_0" + (listIndex+16)).FindChild("Label_IndexNow").gameObject;
				count.GetComponent<UILabel>().text = m_RegionInfoList[listIndex].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[listIndex].m_CurrCollect;
			}
			
			
			else if (mapNum == 5) 
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (listIndex+1)).FindChild ("col_0" + (listIndex+21)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (listIndex+1)).FindChild ("col_0" + (listIndex+21)).FindChild("Label_IndexNow").gameObject;
				count.GetComponent<UILabel>().text = m_RegionInfoList[listIndex].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[listIndex].m_CurrCollect;
			}
			
			else if (mapNum == 6) 
			{
				GameObject count = grid.transform.FindChild ("Stage_Item" + (listIndex+1)).FindChild ("col_0" + (listIndex+26)).FindChild("Label_IndexMax").gameObject;
				GameObject now = grid.transform.FindChild ("Stage_Item" + (listIndex+1)).FindChild ("col_0" + (listIndex+26)).FindChild("Label_IndexNow").gameObject;
				count.GetComponent<UILabel>().text = m_RegionInfoList[listIndex].m_MaxCollect;
				now.GetComponent<UILabel>().text = m_RegionInfoList[listIndex].m_CurrCollect;
			}
		}

		/// <summary>
		/// Attaches every animation listed in XmlDatabase to the fish's Animation component, each
		/// keyed "&lt;fishName&gt;_&lt;animName&gt;", so later CrossFade calls can play them by
		/// that key.
		/// </summary>
		private void LoadAniMationInXML(string fishName, GameObject fish)
		{
			GameObject Ani;
			// The count is read once; each entry's first name string forms the clip key.
			int aniNum = XmlDatabase.GetInstance().GetFishAnimationInfoCount();
			
			for(int i = 0 ; i < aniNum ; i ++)
			{
				stAnimation ani = XmlDatabase.GetInstance().GetFishAnimationInfo(i);
				// Each clip lives in its own prefab named after the fish and animation, e.g. fish
				// "carp" with animation "idle" loads "carp_idle".
				Ani = GLOBAL.GetFishAniPrefabData(fishName + "_" + ani.m_sAnimationName[0]); // 애니메이션 프리팹을 불러온다.
				if (Ani == null)
				{
					// A missing clip prefab is only logged with its expected path and skipped, so
					// the fish keeps whatever clips did load.
					Debug.Log ("Animation File not Found =====>   " + "3D/Animation/Fish/" + fishName + "/" + fishName + "_"+ani.m_sAnimationName[0]);
				}
				else
				{
					bool IsLoop = ani.m_bLoop;	
					// The clip is copied from the loaded prefab's Animation onto the fish under
					// the fish-specific name, which is also the name used to set its wrap mode.
					fish.GetComponent<Animation>().AddClip(Ani.GetComponent<Animation>().clip, fishName + "_" +ani.m_sAnimationName[0]);
					
					if(IsLoop)
					{
						// Looping entries repeat; all others play once and stop.
						fish.GetComponent<Animation>()[fishName + "_" +ani.m_sAnimationName[0]].wrapMode = WrapMode.Loop;
					}
					
					//애니메이션 반복이 안되는 경우
					else
					{
						fish.GetComponent<Animation>()[fishName + "_" +ani.m_sAnimationName[0]].wrapMode = WrapMode.Once;
					}
				}
				// The loaded prefab object is destroyed after its clip is added.
				Destroy(Ani);
			}
		}

	
}
