/*
 * Handles server replies for the fishing game's friend aquariums, landing, retry, casting, stage
 * entry and login. Each Recv method parses its packet with LitJson's JsonMapper into a reply type,
 * writes the results into the SharedObject2 and GameDataObject singletons, and drives scene
 * objects it finds by name. The handlers return nothing; later scenes and components read the
 * flags and values they leave behind, such as m_FishDone, curFisHp or NextScene.
 * RecvFriendAquariumListOK stores the base aquarium id in FriendAquaID, and
 * RecvFriendAquariumFishListOK later reads it to choose the background. Every scene change sets
 * NextScene first and then calls SceneManager.MoveLoadingScene.
 */
using UnityEngine;
using LitJson;

public partial class PacketAnalyzer_fishing : MonoBehaviour
{
	/// <summary>
	/// Rebuilds the friend's aquarium list. It empties the grid, adds one entry per aquarium in the
	/// reply, and for the base aquarium also records its id, requests that aquarium's info by seq
	/// and fills the top labels. It finishes by resetting the scroll panel and asking the grid to
	/// lay itself out again.
	/// </summary>
	private void RecvFriendAquariumListOK(string newpacket)
	{
		FriendAquariumListOK j = JsonMapper.ToObject<FriendAquariumListOK>(newpacket);
		FriendAquariumManager friendaquariummanager = GameObject.Find("AquaManager").GetComponent<FriendAquariumManager>();
		
		// Object.Destroy takes effect at the end of the frame, so childCount stays the same while
		// this loop runs and GetChild(i) reaches every old child.
		for(int i=0; i<friendaquariummanager.AquariumGrid.transform.childCount; i++)
		{
			Transform grandson = friendaquariummanager.AquariumGrid.transform.GetChild(i);
			Object.Destroy(grandson.gameObject);
		}
		
		friendaquariummanager.AquariumGrid.SetActive(false);
		friendaquariummanager.AquariumGrid.SetActive(true);
		
		for (int i = 0; i < j.aquarium_list.Count; i++)
		{
			AquariumInfo info = new AquariumInfo();
			
			info.aquarium_id = j.aquarium_list[i].aquarium_id;
			info.aquarium_nm = j.aquarium_list[i].aquarium_nm;
			info.max_fish_cnt = j.aquarium_list[i].max_fish_cnt;
			info.max_gold = j.aquarium_list[i].max_gold;
			info.aquarium_seq = j.aquarium_list[i].aquarium_seq;
			info.curr_fish_cnt = j.aquarium_list[i].curr_fish_cnt;
			info.aquarium_id = j.aquarium_list[i].aquarium_id;
			info.curr_gold = j.aquarium_list[i].curr_gold;
			info.gold_per_sec = j.aquarium_list[i].gold_per_sec;
			info.base_yn = j.aquarium_list[i].base_yn;
			info.sell_cost = j.aquarium_list[i].sell_cost;
			
			friendaquariummanager.AddAquarium(info);
			
			// If more than one aquarium is marked "Y", each one sends a request, and the last one
			// decides FriendAquaID and the labels.
			if(info.base_yn == "Y")
			{
				SharedObject2.GetInstance().FriendAquaID = info.aquarium_id;
				PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
				ps.SendFriendAquariumInfo(info.aquarium_seq);			
				
				// The max-fish label takes the raw reply field, which holds the same value already
				// copied into info.max_fish_cnt.
				friendaquariummanager.normalAquaFishTop.transform.Find("Label_Max_Fish").gameObject.GetComponent<UILabel>().text = j.aquarium_list[i].max_fish_cnt;
				friendaquariummanager.normalAquaFishTop.transform.Find("Label_Aqua_Title").gameObject.GetComponent<UILabel>().text = info.aquarium_nm;	
			}
		}
		// ResetPosition scrolls the parent draggable panel back, and repositionNow makes UIGrid
		// lay out the newly added children on its next update.
		friendaquariummanager.AquariumGrid.transform.parent.gameObject.GetComponent<UIDraggablePanel>().ResetPosition();
		friendaquariummanager.AquariumGrid.GetComponent<UIGrid>().repositionNow = true;
	}
	
	/// <summary>
	/// Loads the fish of the friend aquarium whose id is in FriendAquaID. It first shows that
	/// aquarium's background, then either clears everything when there are no fish or rebuilds the
	/// fish grid and the 3D fish. In both cases it hides the wait-loading camera when done.
	/// </summary>
	private void RecvFriendAquariumFishListOK(string newpacket)
	{
		FriendAquariumManager friendaquariummanager = GameObject.Find("AquaManager").GetComponent<FriendAquariumManager>();
		AquariumFishInfoOK j = JsonMapper.ToObject<AquariumFishInfoOK>(newpacket);
		
		string curaqua = SharedObject2.GetInstance().FriendAquaID;
		
		bool bAquaChk = false;
		
		AquaBackInfo info = null;
		// This is a linear search of AquaBackTable for the current id. After the loop, info holds
		// the last entry checked even when nothing matched, so bAquaChk, not info, tells whether a
		// match was found; with an empty table info stays null.
		for(int i = 0; i < AquaBackTable.AquaBacklist.Count; i++)
		{
			info = AquaBackTable.AquaBacklist[i];
			
			if(info.ID == curaqua)
			{
				bAquaChk = true;
				break;
			}
		}
		
		if(bAquaChk)
		{
			GameObject cameraobj = GameObject.Find("AquaManager").GetComponent<FriendAquariumManager>().AquaUICamera;
			
			// All four background objects are hidden before the matching one is shown. info.Back
			// must name a child of the camera, because Transform.Find returns null for an unknown
			// name and reading gameObject from null throws.
			cameraobj.transform.Find("AquaEvent").gameObject.SetActive(false);
			cameraobj.transform.Find("Aqua1").gameObject.SetActive(false);
			cameraobj.transform.Find("Aqua2").gameObject.SetActive(false);
			cameraobj.transform.Find("Aqua3").gameObject.SetActive(false);
			cameraobj.transform.Find(info.Back).gameObject.SetActive(true);
			
			// AssetBundle
			if(SharedObject2.GetInstance().m_IsAssetBundle)
			{
				// With asset bundles, the matching background under fish_list is also shown, and
				// its name and the AquaFishLoading flag are stored in SharedObject2 for the code
				// that loads it.
				GameObject.Find("fish_list").transform.FindChild("Camera/Anchor - Center").transform.FindChild(info.Back).gameObject.SetActive(true);
				SharedObject2.GetInstance().LoadingBackName = info.Back;
				SharedObject2.GetInstance().AquaFishLoading = true;
			}
		}
		
		// The loading count is set to the number of fish before any branch runs, so it becomes 0
		// for an empty aquarium.
		SharedObject2.GetInstance().AquaFishLoadingCount = j.aquarium_fish_list.Count;
		
		// For an empty aquarium, the fish grid and FishCrowd are cleared, the loading screen is
		// hidden and the fish_list background named by info is switched off. The method then
		// returns without clearing pathlist or updating the fish-count label.
		if(j.aquarium_fish_list.Count == 0)
		{
			for(int i=0; i<friendaquariummanager.FishGrid.transform.childCount; i++)
			{
				Transform grandson = friendaquariummanager.FishGrid.transform.GetChild(i);
				Object.Destroy(grandson.gameObject);
			}
			
			GameObject objFishCrowd = GameObject.Find("FishCrowd");
			
			for(int i=0; i<objFishCrowd.transform.childCount; i++)
			{
				Transform grandson = objFishCrowd.transform.GetChild(i);
				Object.Destroy(grandson.gameObject);
			}
			
			GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(false);
			SharedObject2.GetInstance().showwaitloadingback = false;
			
			GameObject.Find("fish_list").transform.FindChild("Camera/Anchor - Center").transform.FindChild(info.Back).gameObject.SetActive(false);
			
			return;
		}
		
		
		// The non-empty path clears the old fish entries in the same way as above, relying on
		// Destroy being deferred.
		for(int i=0; i<friendaquariummanager.FishGrid.transform.childCount; i++)
		{
			Transform grandson = friendaquariummanager.FishGrid.transform.GetChild(i);
			Object.Destroy(grandson.gameObject);
		}
		
		friendaquariummanager.FishGrid.SetActive(false);
		friendaquariummanager.FishGrid.SetActive(true);
		
		/////// 캐릭터 이펙트도 전부 삭제한다.
		GameObject objFishCrowd2 = GameObject.Find("FishCrowd");
		
		for(int i=0; i<objFishCrowd2.transform.childCount; i++)
		{
			Transform grandson = objFishCrowd2.transform.GetChild(i);
			Object.Destroy(grandson.gameObject);
		}
		
		// pathlist is static and shared, so it is emptied before Add3DFish adds paths for the new
		// fish. m_AquaFishCnt records how many fish are expected.
		FriendAquariumManager.pathlist.Clear();
		SharedObject2.GetInstance().m_AquaFishCnt = j.aquarium_fish_list.Count;
		
		for (int i = 0; i < j.aquarium_fish_list.Count; i++)
		{
			// info2 is used without new, so AquaFishRecvInfo must be a value type whose fields are
			// all assigned before it is passed on. Adding a field to it means adding an assignment
			// here.
			AquaFishRecvInfo info2;
			
			info2.seq = j.aquarium_fish_list[i].fishing_seq;
			info2.ID = j.aquarium_fish_list[i].fish_id;
			info2.fishname = j.aquarium_fish_list[i].k_name;
			info2.weight = j.aquarium_fish_list[i].weight;
			info2.clear_dt = j.aquarium_fish_list[i].clear_dt;
			info2.base_cost = j.aquarium_fish_list[i].base_cost;
			info2.rarity = j.aquarium_fish_list[i].rarity;
			info2.sell_cost = j.aquarium_fish_list[i].sell_cost;
			info2.height = j.aquarium_fish_list[i].height;
			info2.ex_cost = j.aquarium_fish_list[i].ex_cost;
			info2.grade = j.aquarium_fish_list[i].grade;
			info2.max_clone_qty = j.aquarium_fish_list[i].max_clone_qty;
			info2.curr_clone_qty = j.aquarium_fish_list[i].curr_clone_qty;
			info2.gold_per_hour = j.aquarium_fish_list[i].gold_per_hour;
			
			// The loop index i goes along with seq and height. The fish id is parsed with
			// Convert.ToInt32, which throws on non-numeric text.
			friendaquariummanager.Add3DFish(info2.seq, System.Convert.ToInt32(info2.ID), i, info2.height);
			friendaquariummanager.AddFishInfoPrefab(info2);				
		}
		
		// The current-fish label shows the number of fish received, for example "3" for three
		// entries.
		friendaquariummanager.normalAquaFishTop.transform.Find("Label_Now_Fish").gameObject.GetComponent<UILabel>().text = j.aquarium_fish_list.Count.ToString();	
		
		friendaquariummanager.FishGrid.GetComponent<UIGrid>().repositionNow = true;
		
		// ResetGrid runs after repositionNow is set, and the wait-loading camera and its flag are
		// cleared only after every fish has been added.
		SharedObject2.GetInstance().ResetGrid(friendaquariummanager.FishGrid);
		
		GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(false);
		SharedObject2.GetInstance().showwaitloadingback = false;
	}
	
	/// <summary>
	/// Applies the landing result. It always enters the Landing state and stores the
	/// fail-to-aquarium cost and any super raid alert. Only when FishingDoneSuccess is not "N" does
	/// it also store rewards and result flags and notify the result UI.
	/// </summary>
	private void RecvLandingOK(string newpacket)
	{
		Debug.Log("DEV *** PacketAnalyzer.RecvLandingOK( string newpacket ) **********");
		SharedObject2.GetInstance().superraidautocancel = false;
		
		cStage.GetInstance().m_eGameState = eIngameState.eIngameState_Landing;
		
		SharedObject2.GetInstance().g_RetryBtnClick = false;
		
		//////////////////////////////////////////////
		
		FishingDoneOK my = JsonMapper.ToObject<FishingDoneOK>(newpacket);
        
		// The cost is copied before the early return below, so it is set even for a failed
		// landing; it pairs with AddToAquaFailFishName, which the casting handler sets.
		SharedObject2.GetInstance().AddToAquaFailFishCost = SharedObject2.GetInstance().curFishSellCost;

		// A super raid alert is recorded whether or not the landing succeeded. superraidautocancel
		// was reset to false at the top and becomes true only here.
		if (my.super_raid_appear_yn.ToString().CompareTo("Y") == 0)
		{
			SharedObject2.GetInstance().g_RaidAlarmFlage = true;

			SharedObject2.GetInstance().g_IsSuperRaid = true;
			///자동출현
			SharedObject2.GetInstance().g_RaidGiveUpBtn = true;
			SharedObject2.GetInstance().superraidautocancel = true;
		}
			
		// When FishingDoneSuccess is "N", nothing below runs: m_FishDone, the rewards and
		// g_LandingPacketDone are left untouched.
		if (SharedObject2.GetInstance().FishingDoneSuccess == "N")
			return;
		
		/////////////////////
		// 이벤트 낚시터!!
		// 여기서는 이벤트 포인트만 갱신해준다.
		SharedObject2.GetInstance().eventFishpt = my.event_aqua_pt;
		
		
		CharacterInfoEx cinfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
		
		string exp = my.reward.exp;
		string rankpoint = my.reward.rank_point;
		
		Debug.Log("exp : " + exp);
		Debug.Log("rank_point : " + rankpoint);
		
		// Exp and rank point are stored as strings, as the reply gives them.
		SharedObject2.GetInstance().curAddExp = my.reward.exp.ToString();
		
		SharedObject2.GetInstance().g_UserRankPoint = my.reward.rank_point.ToString();
			
		// 결과창이 나와도 된다는 플래그 설정한다
		SharedObject2.GetInstance().m_FishDone = true;
		
		// 레벨업
		if (my.lvl_up.ToString() == "Y")
		{
			// levelUp, m_NewQuest and m_ShowLevShop are only ever set here, never cleared, while
			// bNewFish, bNewRecord and m_GrowItemExistence are set to true or false on every
			// successful landing.
			SharedObject2.GetInstance().levelUp = true;
		}
		
		// 1등
		SharedObject2.GetInstance().topUserID = my.top_record.char_id.ToString();
		SharedObject2.GetInstance().topUserFishHeight = my.top_record.height.ToString();
		SharedObject2.GetInstance().topUserGrade = my.top_record.grade.ToString();
		
		// 신규어종 습득 유무
		if( my.new_fish.ToString().CompareTo("Y") == 0 )
			SharedObject2.GetInstance().bNewFish = true;
		else
			SharedObject2.GetInstance().bNewFish = false;	
		
		// 신규기록 획득유무
		if( my.new_record.ToString().CompareTo("Y") == 0 )
			SharedObject2.GetInstance().bNewRecord = true;
		else
			SharedObject2.GetInstance().bNewRecord = false;
		
		// 신규 미션 달성했는지
		if( my.new_quest.ToString().CompareTo("Y") == 0 )
			SharedObject2.GetInstance().m_NewQuest = "Y";
		
		// 제조소 레벨업했는지
		if( my.prod_lvl_up.ToString().CompareTo("Y") == 0 )
			SharedObject2.GetInstance().m_ShowLevShop = true;
		
		// 성장요소
		if( my.enable_grow.ToString().CompareTo("Y") == 0 )
		{
			SharedObject2.GetInstance().m_GrowItemExistence = true;	
		}
		else
		{
			SharedObject2.GetInstance().m_GrowItemExistence = false;
		}

		// The release button and g_LandingPacketDone are set only if an Ingame object exists in
		// the current scene.
		if(GameObject.Find("Ingame"))
		{
			GameObject.Find("Ingame").GetComponent<Ingame>().ResultUI.GetComponent<IngameResult>().SetReleaseBtn();
			SharedObject2.GetInstance().g_LandingPacketDone = true;
		}
	}
	
	/// <summary>
	/// Starts the retry sequence. It sets both retry flags and the camera scene name. When Ingame
	/// is loaded, it also shows the LandingX white flash, starts the RetryObj wait timer from
	/// Time.time, sets the fishing state to FISHING_FIGHTING_RETRY and puts the reel and fighting
	/// camera back to their starting values.
	/// </summary>
	private void RecvRetryOK(string newpacket)
	{
	   	SharedObject2.GetInstance().bRetry = true;
		SharedObject2.GetInstance().g_Retry = true;
		
		// 회차 연출 위한 시간 계산 및 페이드 연출
		if(GameObject.Find("Ingame"))
		{
			GameObject.Find("Ingame").transform.FindChild("LandingX").gameObject.SetActive(true);
			GameObject.Find("Ingame").transform.FindChild("LandingX").FindChild("UI").FindChild("effect_white").gameObject.SetActive(true);
			GameObject.Find("RetryObj").GetComponent<RetryObj>().bRetryWait = true;
			GameObject.Find("RetryObj").GetComponent<RetryObj>().fTime = Time.time;			
			
			// Retry 연출 중이라는거 알려주기 위해서 상태 넣어줌.
			SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
			SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_FIGHTING_RETRY);
			
			SharedObject2.GetInstance().g_SkillAniPlaying = false;
			// These are the fixed start values: the reel background at (270, -110, 0), the
			// fighting camera at (0, 3.2, 0) and a field of view of 20.
			GameObject.Find("Ingame").GetComponent<Ingame>().m_Reel_BG.transform.localPosition = new Vector3(270, -110, 0);
			GameObject.Find("Ingame").GetComponent<Ingame>().m_FightingCamera.transform.localPosition = new Vector3(0, 3.2f, 0);
			GameObject.Find("Ingame").GetComponent<Ingame>().m_FightingCamera.camera.fieldOfView = 20;	
		}
		
		// The camera scene name is set even when no Ingame object exists.
		SharedObject2.GetInstance().m_CameraAniScene = "Scene_Ingame";
	}
	
	/// <summary>
	/// Turns a casting reply into the fish being fought. Which reply type is parsed depends on
	/// resID. It copies the fish fields into strings, derives life, strength, movement and tension
	/// from the fish tables and the player's level, and then either starts the reel in the current
	/// scene or loads the in-game scene.
	/// </summary>
	private void RecvEnterCastingOK(string newpacket, string resID)
	{
		Debug.Log ("DEV *** RecvEnterCastingOK()");
		CastingOK my = null;
		RaidCastingOK superraid = null;
		Fish_Info friendfish = null;
		
		// Besides "casting_ok" and the cast at a friend's aquarium fish, any result is read as a
		// super raid reply, so only these three reply shapes are expected here.
		if(resID == "casting_ok")
		{
			my = JsonMapper.ToObject<CastingOK>(newpacket);
		}
		else if(resID == "friend_aquarium_casting_ok")
		{
			friendfish = JsonMapper.ToObject<FriendAquariumCastingOK>(newpacket).fish_info;
		}
		else
		{
			superraid = JsonMapper.ToObject<RaidCastingOK>(newpacket);
			SharedObject2.GetInstance().curFishType = "superRaid";
		}
		
		// Fields that a path does not fill stay empty: the super raid path leaves gold, sell_cost
		// and retry_cost empty, and the friend path leaves gold empty. These only go into string
		// fields below, while fishId, height, weight, factor, rarity and grade are parsed as
		// numbers.
		string fishId=string.Empty;
		string fishSeq=string.Empty;
		string height=string.Empty;
		string weight=string.Empty;
		string factor=string.Empty;
		string rarity=string.Empty;
		string grade=string.Empty;
        string fishType = string.Empty;
		string time_limit=string.Empty;
		string gold=string.Empty;
		string sell_cost=string.Empty;
		string retry_cost=string.Empty;
		
		if(resID == "casting_ok")
		{
			if(my != null)
			{
				fishId = my.fish_info.fish_id.ToString();
				fishSeq = my.fish_info.fishing_seq.ToString();
				height = my.fish_info.height.ToString();
				weight = my.fish_info.weight.ToString();
				factor = my.fish_info.factor.ToString();
				rarity = my.fish_info.rarity.ToString();
				grade = my.fish_info.grade.ToString();
                fishType = my.fish_info.fish_type.ToString();
				time_limit = my.fish_info.time_limit.ToString();
				gold = my.fish_info.gold_per_hour.ToString();
				sell_cost = my.fish_info.sell_cost.ToString();
				retry_cost = my.fish_info.retry_cost.ToString();
                // remain_hp drives the life branch below, where "-1" means a fresh fish and any
                // other value is the remaining life of a raid fish.
                SharedObject2.GetInstance().m_RaidLife = my.fish_info.remain_hp.ToString();
                SharedObject2.GetInstance().curFishType = fishType;
				// A normal cast clears both raid flags. The super raid path does not assign
				// m_RaidLife, so that path keeps whatever value an earlier handler left there.
				SharedObject2.GetInstance().g_IsRaidFish = false;
				SharedObject2.GetInstance().g_RaidBtnSetFlage = false;
				SharedObject2.GetInstance().g_FishClass = my.fish_info.fish_class.ToString();
			}
		}
		else if(friendfish != null)
		{
			// The friend's fish comes without a factor or remaining life: a fresh fish of the
			// "fish" type, with no potential bonus.
			fishId = friendfish.fish_id;
			fishSeq = friendfish.fishing_seq;
			height = friendfish.height;
			weight = friendfish.weight;
			factor = "0";
			rarity = friendfish.rarity;
			grade = friendfish.grade;
			sell_cost = friendfish.sell_cost;
			retry_cost = friendfish.retry_cost;
			SharedObject2.GetInstance().m_RaidLife = "-1";
			SharedObject2.GetInstance().curFishType = "fish";
			// Nor with a time limit: the fight's longest. The game scene resumes the fish as a bite
			// alert's (bRetry, AutoNeedleFighting).
			time_limit = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetValueBySettingName("Fishing_max_time").ToString();
			SharedObject2.GetInstance().bRetry = true;
			SharedObject2.GetInstance().AutoNeedleFighting = true;
		}
		else
		{
			if(superraid != null)
			{
				fishId = superraid.super_raid_fish_info.fish_id.ToString();
				fishSeq = superraid.super_raid_fish_info.super_raid_seq.ToString(); 
				height = superraid.super_raid_fish_info.height.ToString();
				weight = superraid.super_raid_fish_info.weight.ToString();
				factor = superraid.super_raid_fish_info.factor.ToString();
				rarity = superraid.super_raid_fish_info.rarity.ToString();
				grade = superraid.super_raid_fish_info.grade.ToString();
				time_limit = superraid.super_raid_fish_info.time_limit.ToString();
				SharedObject2.GetInstance().curFishType = "superRaid";
				SharedObject2.GetInstance().g_RaidGiveUpBtn = true;
				SharedObject2.GetInstance().g_SuperRaidFishUIResetFlage = true;
				SharedObject2.GetInstance().g_FishClass = superraid.super_raid_fish_info.fish_class.ToString();
			}
		}		
		
		SharedObject2.GetInstance().curFishID = fishId;
		SharedObject2.GetInstance().curFishSeq = fishSeq;
		SharedObject2.GetInstance().m_SellCost = sell_cost;
		SharedObject2.GetInstance().curFishHeight = System.Convert.ToSingle(height);
		SharedObject2.GetInstance().curFishWeight = System.Convert.ToSingle(weight);
		SharedObject2.GetInstance().m_FishFactor= System.Convert.ToSingle(factor);
		
		//  레이지 테이블, 레이지 밸류 테이블 읽어서 설정해주는 코드
	    cFishInfo tempfish = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(fishId));
	    SharedObject2.GetInstance().m_FishInfo = tempfish;
		RageTable ragetable = GameObject.Find("SceneManager").GetComponent<RageTable>();
		RageValueTable ragevaluetable = GameObject.Find("SceneManager").GetComponent<RageValueTable>();
        ragetable.ReadTable(tempfish.m_RageTable);
        ragevaluetable.ReadTable(tempfish.m_RageValueTable);
		
		// The factor selects a life bonus. For example, m_FishLife 1000 with a bonus of "0.2"
		// gives 1000 × 1.2 = 1200. A friend fish always looks up factor "0".
		string tempValue = GameObject.Find("SceneManager").GetComponent<FishAddLifeTable>().GetFishAddLifeValue(SharedObject2.GetInstance().m_FishFactor.ToString());
		
		// A fresh fish (m_RaidLife "-1") or an active raid alarm starts at full life, with the
		// current, raid-current and full values all equal. Otherwise a raid fish is resumed: full
		// life is still computed, but the current HP is the remaining value, for example 450 out
		// of 1200.
		if(SharedObject2.GetInstance().m_RaidLife == "-1" || SharedObject2.GetInstance().g_RaidAlarmFlage)
		{
			SharedObject2.GetInstance().curFisHp = System.Convert.ToSingle(tempfish.m_FishLife) * (1.0f + System.Convert.ToSingle(tempValue));
			SharedObject2.GetInstance().g_RaidFishCurHP = SharedObject2.GetInstance().curFisHp;
			SharedObject2.GetInstance().m_RaidFishFullLife = SharedObject2.GetInstance().curFisHp;
			SharedObject2.GetInstance().g_IsRaidFish = false;
		}
		else
		{
			SharedObject2.GetInstance().m_RaidFishFullLife = System.Convert.ToSingle(tempfish.m_FishLife) * (1f + System.Convert.ToSingle(tempValue));
			SharedObject2.GetInstance().curFisHp = System.Convert.ToSingle(SharedObject2.GetInstance().m_RaidLife);
			SharedObject2.GetInstance().g_IsRaidFish = true;
		}
		
		tempValue = GameObject.Find("SceneManager").GetComponent<FishAddStrengthTable>().GetFishAddStrengthValue(SharedObject2.GetInstance().m_FishFactor.ToString());
		// Strength and base movement follow the same pattern: the table value × (1 + bonus for
		// this factor).
		SharedObject2.GetInstance().m_CurFishStrength = System.Convert.ToSingle(tempfish.m_FishStrength) * (1.0f + System.Convert.ToSingle(tempValue));
		
		tempValue = GameObject.Find("SceneManager").GetComponent<FishMoveMentTable>().GetFishAddMoveMentValue(SharedObject2.GetInstance().m_FishFactor.ToString());
		SharedObject2.GetInstance().m_CurFishBasicMoveValue = System.Convert.ToSingle(tempfish.m_FishMoveSpeed) * (1.0f + System.Convert.ToSingle(tempValue));
		
		// 텐션 max 수치!
		tempValue = GameObject.Find("SceneManager").GetComponent<LevBasicState>().GetTensionMax(System.Convert.ToInt32(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl));
		// Max tension is the level value scaled by the percent enhancement. For example, 100 with
		// m_TensionEnhance 15 gives 100 × 1.15 = 115.
		SharedObject2.GetInstance().m_CurFishMaxTension = System.Convert.ToSingle(tempValue) * (1.0f + (System.Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionEnhance) / 100.0f));
		
		// 텐션 시작 수치는 어종 정보에서 가져온다.
		SharedObject2.GetInstance().m_PlayerCurTension = System.Convert.ToSingle(tempfish.m_FishStartTension);
		
		tempValue = GameObject.Find("SceneManager").GetComponent<LevBasicState>().GetReelingSpeed(System.Convert.ToInt32(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl));
		// Reeling speed and tension recovery are scaled by their percent stats in the same way;
		// tension growth uses the level value unscaled.
		SharedObject2.GetInstance().m_CurReelingSpeed = System.Convert.ToSingle(tempValue) * (1.0f + (System.Convert.ToSingle(CCharacterStatusInfo.Total.m_ReelSpeed) / 100.0f));
		
		tempValue = GameObject.Find("SceneManager").GetComponent<LevBasicState>().GetTensionRecovery(System.Convert.ToInt32(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl));
		SharedObject2.GetInstance().m_TensionRecovery = System.Convert.ToSingle(tempValue) * (1.0f + (System.Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionRecovery) / 100.0f));

		tempValue = GameObject.Find("SceneManager").GetComponent<LevBasicState>().GetTensionGrow(System.Convert.ToInt32(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl));
		SharedObject2.GetInstance().m_BasicTensionGrow = System.Convert.ToSingle(tempValue);
		
		// curFishMaxHP copies curFisHp after the branch above, so for a resumed raid fish it holds
		// the remaining HP (450 in the example), not m_RaidFishFullLife.
		SharedObject2.GetInstance().curFishMaxHP = SharedObject2.GetInstance().curFisHp;
		SharedObject2.GetInstance().curFishRarity = System.Convert.ToInt32(rarity);	
		SharedObject2.GetInstance().curFishGrade = System.Convert.ToInt32(grade);
		SharedObject2.GetInstance().curFishSellCost = sell_cost;
		SharedObject2.GetInstance().curFishRetryCost = retry_cost;
		SharedObject2.GetInstance().GoldPerHour = gold;
		SharedObject2.GetInstance().time_limit = time_limit;
		
		// 게임베이스에도 대입한다!
		// 낚시상황 원격봐주기 방어코드를 활성화해준다
		GameDataObject.GetInstance().m_iFightFish = System.Convert.ToInt32(fishId);
		
		
		cFishInfo ccfish = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(fishId));
		
		// 낚시 실패시 수족관에 넣어주기 위해서 어종 이름을 넣어준다 
		SharedObject2.GetInstance().AddToAquaFailFishName = ccfish.m_sKName;

		SharedObject2.GetInstance().g_CurFishName = ccfish.m_sKName;
		SharedObject2.GetInstance().g_CurFishGrade = SharedObject2.GetInstance().curFishGrade.ToString();
		// bFriendAqua is true only when the friend-aquarium reply was parsed, and it decides the
		// scene branch below.
		SharedObject2.GetInstance().bFriendAqua = friendfish != null;
		
		PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		// RAID 초기화
		if( SharedObject2.GetInstance().g_RaidAlarmFlage )
		{
			SharedObject2.GetInstance().g_FriendRaidFishSeq = fishSeq;

			string hp = System.Convert.ToInt32(SharedObject2.GetInstance().m_RaidFishFullLife).ToString();
			ps.SendRaidInit(hp, fishSeq);
		}

		// Outside nibble fishing the reel is already on screen and only needs its start tension.
		// In nibble fishing, and at a friend's aquarium fish, the previous scene is cleared and the
		// in-game scene is loaded instead.
		if (!SharedObject2.GetInstance().g_IsNibbleFising && !SharedObject2.GetInstance().bFriendAqua)
		{
			// The reel is reached through a fixed child path under UI Root (2D), and renaming any
			// step of it breaks this lookup.
			cReel2 cReel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Reel_BG").gameObject.GetComponent<cReel2>();
				
			cReel.SetStartTension(SharedObject2.GetInstance().m_PlayerCurTension);	

			Ingame ingame = (Ingame) GameObject.Find("Ingame").GetComponent("Ingame");
			ingame.SetCastingEffect();
			ingame.SetStartTension();
		}
		else
		{
			// BeforScene 지운다.
			SharedObject2.GetInstance().m_BeforScene = string.Empty;
			
			SharedObject2.GetInstance().NextScene = "Scene_Ingame";
			// Loading the in-game scene this way lets it pick up the fish values stored above.
			SceneManager.GetInstance().MoveLoadingScene( true );
		}
		
		Debug.Log ("RecvEnterCastingOK() END");
	}
	
	/// <summary>
	/// Applies the stage entry reply. It maps the weather text to an index and name, then either
	/// loads the in-game scene or, when already in game, relights the scene for the selected time
	/// slot and weather. In both cases it ends by setting the fishing state to FISHING_READY.
	/// </summary>
	private void RecvEnterStageOK(string newpacket)
	{
		Debug.Log("DEV RecvEnterStageOK(" + newpacket + ")");
		int iMap = GameDataObject.GetInstance().m_iMapID;
		Debug.Log("DEV RecvEnterStageOK iMap:" + iMap);
		
		cMapInfo info = XmlDatabase.GetInstance().GetMapInfo(iMap);
		Debug.Log("DEV RecvEnterStageOK info:" + info);
		
		int iStageTime = GameDataObject.GetInstance().m_iSelectedStage;
		Debug.Log("DEV RecvEnterStageOK iStageTime:" + iStageTime);

		EnterStageOK my = JsonMapper.ToObject<EnterStageOK>(newpacket);
		Debug.Log("DEV RecvEnterStageOK j:" + my);
		
		string weather = my.weather.ToString();
		Debug.Log("DEV RecvEnterStageOK weather:" + weather);
		
		// Only "sunny", "rain" and "snow" are recognized (0, 1 and 2); any other text leaves the
		// previous weather values in place.
		if (weather.CompareTo("sunny") == 0)
		{
			GameDataObject.GetInstance().m_iStageWeather = 0;
			GameDataObject.GetInstance().m_strStageWeather = ("sunny");
		}
		else if (weather.CompareTo("rain") == 0)
		{
			GameDataObject.GetInstance().m_iStageWeather = 1;
			GameDataObject.GetInstance().m_strStageWeather = ("rain");
		}
		else if (weather.CompareTo("snow") == 0)
		{
			GameDataObject.GetInstance().m_iStageWeather = 2;
			GameDataObject.GetInstance().m_strStageWeather = ("snow");
		}

		Debug.Log("DEV RecvEnterStageOK SharedObject2.GetInstance().SendScene:" + SharedObject2.GetInstance().SendScene);
		//씬 로딩
		if(SharedObject2.GetInstance().SendScene == eScene.SCENE_STAGE_INFO)
		{
			SharedObject2.GetInstance().NextScene = "Scene_Ingame";
            SceneManager.GetInstance().MoveLoadingScene(true);
			Debug.Log("EnterStageOK : eScene.SCENE_STAGE_INFO");
			
		}
		else if(SharedObject2.GetInstance().SendScene == eScene.SCENE_IN_GAME)
		{	
			Debug.Log("EnterStageOK : eScene.SCENE_IN_GAME");
			// m_iSelectedStage counts from 1, so stage 1 reads m_TimeStageInfo[0], and a value of
			// 0 would index -1 and throw.
			stStageLightInfo infoSun = info.m_TimeStageInfo[iStageTime-1].m_stSun;
			stStageLightInfo infoRain = info.m_TimeStageInfo[iStageTime-1].m_stRain;
			stStageLightInfo infoSnow = info.m_TimeStageInfo[iStageTime-1].m_stSnow;
			
			Light light = GameObject.Find("Point light").GetComponent<Light>();
			Color color = light.color;
			
			int iWeather = GameDataObject.GetInstance().m_iStageWeather;
			if (iWeather == (int)eWeather.eWeather_Sunny)
			{
				// Table colors are 0–255 values scaled to Unity's 0–1 range; for example, 128
				// becomes 128 / 255 ≈ 0.502.
				color.r = (infoSun.m_LightColor.r) / 255.0f;
				color.g = (infoSun.m_LightColor.g) / 255.0f;
				color.b = (infoSun.m_LightColor.b) / 255.0f;
			}
			else if (iWeather == (int)eWeather.eWeather_Rain)
			{
				color.r = (infoRain.m_LightColor.r) / 255.0f;
				color.g = (infoRain.m_LightColor.g) / 255.0f;
				color.b = (infoRain.m_LightColor.b) / 255.0f;
			}
			else if (iWeather == (int)eWeather.eWeather_Snow)
			{
				color.r = (infoSnow.m_LightColor.r) / 255.0f;
				color.g = (infoSnow.m_LightColor.g) / 255.0f;
				color.b = (infoSnow.m_LightColor.b) / 255.0f;
			}
			
			light.color = color;
			// Range and intensity always come from the sunny entry, whatever the weather; only the
			// color follows the weather.
			light.range = infoSun.m_iRange;
			light.intensity = infoSun.m_iIntensity;
			
			GameObject.Find("Weather").GetComponent<Weather>().Reset();
		}
		
		Debug.Log("DEV RecvEnterStageOK 111");
		// The fishing state component is fetched again and set to READY after either scene branch,
		// including when SendScene matches neither.
		SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
		
		Debug.Log("DEV RecvEnterStageOK 222");
		SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_READY);	
		
		Debug.Log("DEV RecvEnterStageOK END");
	}
	
	/// <summary>
	/// Answers a guest check by logging in with the returned account id plus device details for the
	/// running platform. In the editor and on other platforms, it instead uses the stored AccountID
	/// and fixed device values.
	/// </summary>
	private void RecvGuestCheckOK(string newPacket)// guest 이던지 아니던지 account_id는 데려온다.
	{
		Debug.LogWarning("DEV *** RecvGuestCheckOK( string newPacket ).newPacket:" + newPacket);
		
		GuestCheckOK aGuestCheckOK = JsonMapper.ToObject<GuestCheckOK>(newPacket);
		
		string account_id = aGuestCheckOK.account_id;
	
		Title title =  GameObject.Find("Title").GetComponent<Title>();
		
		string phoneid;
		string model;
		string version;
		
		if (Application.platform == RuntimePlatform.Android)
		{
			phoneid = User.m_Instance.GetPhoneRegistrationId();
			model = GameObject.Find("UnityCom").GetComponent<AndroidComBase>().GetPhoneModel();
			version = GameObject.Find("UnityCom").GetComponent<AndroidComBase>().GetPhoneDeviceVersion();
			
			title.SendLogin( account_id, model, GLOBAL.strMarketType, phoneid, "android", version );
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			phoneid = User.m_Instance.GetPhoneRegistrationId();
			// On iOS, commas are removed from the model and the "iPhone OS " prefix is stripped
			// from the OS string, so "iPhone5,2" becomes "iPhone52".
			model = SystemInfo.deviceModel.Replace(",", "");
			version = SystemInfo.operatingSystem.Replace("iPhone OS ", "");
			
			title.SendLogin( account_id, model, GLOBAL.strMarketType, phoneid, "ios", version );
		}
		else
		{
			// 에디터 인 경우!!   guest 로그인의 경우 device 정보 필요없을것 같은데... 그대로 클라이언트에서 채워준다..
			title.SendLogin( SharedObject2.GetInstance().AccountID, "temp-123", "PCstore", "123123123", "PC", "1.0" );
		}
	}	
	
	// 로그인 실패 
	// guest fail -> select char 필요!!!!
	private void RecvGuestCheckFail(string newPacket)
	{
		Debug.LogWarning("DEV *** RecvGuestCheckFail( string newPacket ).newPacket:" + newPacket);
		
		SharedObject2.GetInstance().NextScene = "Scene_Character";
        // A failed guest check goes to the character scene without trying to log in.
        SceneManager.GetInstance().MoveLoadingScene(false);
	}
	
	/// <summary>
	/// Completes login. It stores the tutorial position and character id, loads the main scene, and
	/// for non-guest logins sends the stored friend string after the scene load has been requested.
	/// </summary>
	private void RecvLoginOk(string newpacket)
	{
		Debug.Log("DEV *** RecvLoginOk(newpacket:" + newpacket + ")");
		Debug.Log("DEV RecvLoginOk => SharedObject2.GetInstance().g_GuestLogin" + SharedObject2.GetInstance().g_GuestLogin);
		
		// 성공시 씬 이동
		LoginOK my = JsonMapper.ToObject<LoginOK>(newpacket);
		PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

		SharedObject2.GetInstance().g_CurTutorialIndex = my.curr_tutorial_id.ToString();
		SharedObject2.GetInstance().g_TutorialNibbleIndex = my.curr_tutorial_id.ToString();
		Debug.Log("DEV RecvLoginOk 444 SharedObject2.GetInstance().g_TutorialNibbleIndex:" + SharedObject2.GetInstance().g_TutorialNibbleIndex);
		
		// 튜터리얼
		if(my.curr_tutorial_id == "1" || my.curr_tutorial_id == "2" || my.curr_tutorial_id == "3")
		{
			SharedObject2.GetInstance().m_IsTutorial = true;
			SharedObject2.GetInstance().m_StopIngame = true;
			SharedObject2.GetInstance().g_TutorialNum = my.curr_tutorial_id;
		}
    	else
    	{
    		SharedObject2.GetInstance().m_IsTutorial = false;
    		SharedObject2.GetInstance().m_StopIngame = false;
    	}
		
		// The character id is kept both as the last played id and as the current user id.
		GameDataObject.GetInstance().m_sLastPlayID = my.char_id;
		SharedObject2.GetInstance().UserID = my.char_id;
		
		SharedObject2.GetInstance().NextScene = "Scene_main";
		SceneManager.GetInstance().MoveLoadingScene( true );
		
		// Guest logins never send the friend string.
		if(SharedObject2.GetInstance().g_GuestLogin == false)
		{
			ps.SendKakaoFriend(SharedObject2.GetInstance().g_KakaoFriendString);
		}
		else{
			Debug.Log("DEV edit!! guest login -> don't send kakao friend string");}
		
		Debug.Log("DEV RecvLoginOk END");
	}	
	
	private void RecvLoginFail(string newPacket)
	{
		// 실패시 정책에 따라서 처리!
		CodeFail my = JsonMapper.ToObject<CodeFail>(newPacket);
		
		// A forbidden account only gets localized popup "143" and stays on the current scene; any
		// other failure code returns to the character scene.
		if (my.code.ToString() == "forbidden_account")
		{
			GlobalFunc.LocalLanguagePopup("143");
		}
		else
		{
			SharedObject2.GetInstance().NextScene = "Scene_Character";
			SceneManager.GetInstance().MoveLoadingScene( false );
		}
	}
}
