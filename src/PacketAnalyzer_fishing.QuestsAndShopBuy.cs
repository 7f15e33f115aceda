/*
 * Handles server replies about quests, stage quest progress, friend lists and shop purchases. Each
 * Recv method parses a JSON string with LitJson into a typed packet. It then writes the result
 * into the SharedObject2 singleton or into static QuestInfos lists, and updates scene objects
 * found by name. Several handlers send follow-up requests through PacketSender, so one reply leads
 * to the next request; for example, a quest exec reply asks for quest info and the stage summary
 * again. Flags held in SharedObject2, such as g_FishLanding, g_BuyGold and g_PackagePupUp, decide
 * whether a popup shows now or is queued in m_PopupList.
 */
using UnityEngine;


public partial class PacketAnalyzer_fishing : MonoBehaviour
{
	/// <summary>
	/// Records a newly successful quest in compQuestQue, then asks the server for fresh quest info
	/// and the stage summary. m_MainQuest is written before any branch, so it reflects this packet
	/// even when the method returns early.
	/// </summary>
	private void RecvQuestExecOK(string newpacket)
	{
		QuestExecOK p_nPacket;
		string p_MainYN;

		p_nPacket = LitJson.JsonMapper.ToObject<QuestExecOK>(newpacket);
		p_MainYN = p_nPacket.main_yn.ToString();
		// RecvQuestCompleteOK reads m_MainQuest later to decide whether to ask for the current
		// tutorial step, so this reply must arrive before the matching complete reply.
		SharedObject2.GetInstance().m_MainQuest = p_MainYN;
		
		if( p_MainYN == "Y" )
		{
			string p_QuestID = p_nPacket.quest_status.quest_id.ToString();
			
			// A main quest whose quest_id is already queued ends the method here, which also skips
			// the SendQuestInfo/SendQuestStage requests at the end.
			if( SharedObject2.GetInstance().compQuestQue.Count > 0 )
			{
				for( int i = 0; i < SharedObject2.GetInstance().compQuestQue.Count; i++ )
				{
					CompQuestInfo p_CompInfo = SharedObject2.GetInstance().compQuestQue[i];
					if( p_CompInfo.quest_id == p_QuestID )
						return;
				}
			}

			string p_RegionID = p_nPacket.quest_status.region_id.ToString();
			string p_StageID = p_nPacket.quest_status.stage_id.ToString();
			string p_QuestNum = p_nPacket.quest_status.quest_num.ToString();
			string p_SuccessYN = p_nPacket.quest_status.success_yn.ToString();
			string p_Cash = p_nPacket.quest_status.reward_cash.ToString();
			string p_Gold = p_nPacket.quest_status.reward_gold.ToString();

			// Only successful main quests are queued; an unsuccessful one falls through to the
			// refresh requests without touching the queue.
			if( p_SuccessYN == "Y" )
			{
				CompQuestInfo p_CompInfo = new CompQuestInfo();
				
				// Convert.ToInt32 throws a FormatException for non-numeric text, so the region,
				// stage and quest number must come back as digit strings.
				p_CompInfo.worldidx = System.Convert.ToInt32(p_RegionID);
				p_CompInfo.stageidx = System.Convert.ToInt32(p_StageID);
				p_CompInfo.questnum = System.Convert.ToInt32(p_QuestNum);
				p_CompInfo.m_RewardCash = p_Cash;
				p_CompInfo.m_RewardGold = p_Gold;
				p_CompInfo.main_yn = p_MainYN;
				p_CompInfo.quest_id = p_QuestID;
				// Main-quest entries mark the sub-quest fields with "-1"; sub-quest entries below
				// do the reverse, so a reader of compQuestQue can tell which identity fields
				// apply.
				p_CompInfo.quest_seq = "-1";
				p_CompInfo.squest_id = "-1";
				
				SharedObject2.GetInstance().compQuestQue.Add(p_CompInfo);
			}
		}
		else
		{
			// sub quest
			string p_QuestSeq = p_nPacket.quest_status.quest_seq.ToString();
			string p_SubQuestID = p_nPacket.quest_status.squest_id.ToString();
			string p_SuccessYN = p_nPacket.quest_status.success_yn.ToString();
			string p_CompType = p_nPacket.quest_status.comp_type.ToString();
			string p_CurrNum = p_nPacket.quest_status.curr_num.ToString();
			string p_CompNum = p_nPacket.quest_status.comp_num.ToString();
			string p_SkipCash = p_nPacket.quest_status.immediate_cash.ToString();
			string p_Exp = p_nPacket.quest_status.reward_exp.ToString();
			string p_Gold = p_nPacket.quest_status.reward_gold.ToString();
			string p_Cash = p_nPacket.quest_status.reward_cash.ToString();
			
			// Sub quests have no duplicate check, so each successful sub-quest packet appends a
			// new entry, even for the same squest_id.
			if( p_SuccessYN == "Y" )
			{
				CompQuestInfo p_CompInfo = new CompQuestInfo();
				
				p_CompInfo.main_yn = p_MainYN;
				
				p_CompInfo.worldidx = -1;
				p_CompInfo.stageidx = -1;
				p_CompInfo.questnum = -1;
				p_CompInfo.quest_id = "-1";
				p_CompInfo.quest_seq = p_QuestSeq;
				p_CompInfo.squest_id = p_SubQuestID;
				
				SharedObject2.GetInstance().compQuestQue.Add(p_CompInfo);
			}
		}
							
		// This lookup chain needs a SceneManager object with a PacketSender child to exist in the
		// loaded scene.
		PacketSender p_Sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		p_Sender.SendQuestInfo();
		p_Sender.SendQuestStage();
	}
	
	/// <summary>
	/// Closes the quest panels and opens the reward popup. It handles a player level-up and a shop
	/// level-up, deferring either one while a fish is landing, and then requests refreshed quest,
	/// currency and tutorial data.
	/// </summary>
	private void RecvQuestCompleteOK(string newpacket)
	{
		PacketSender p_Sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		// The PanelQuest children and the Popup_Quest camera are hidden only when PanelQuest
		// exists in the scene.
		if( GameObject.Find("PanelQuest") != null )
		{
			GameObject.Find("PanelQuest").transform.Find("PanelSideBlack").gameObject.SetActive(false);
			GameObject.Find("PanelQuest").transform.Find("Panel_daily").gameObject.SetActive(false);
			GameObject.Find("PanelQuest").transform.Find("Panel_Main1").gameObject.SetActive(false);
			GameObject.Find("PanelQuest").transform.Find("Panel_Main2").gameObject.SetActive(false);
			GameObject.Find("PanelQuest").transform.Find("Panel_background").gameObject.SetActive(false);
			GameObject.Find("PanelQuest").transform.Find("popup_mainbasic").gameObject.SetActive(false);
			GameObject.Find("Popup_Quest").transform.Find("Camera").gameObject.SetActive(false);
		}
		
		GameObject l_PopupReward = GameObject.Find("Popup_Reword").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel_itemget").gameObject;
		// Turning on the popup camera is what makes the reward popup visible.
		GameObject.Find("Popup_Reword").transform.Find("Camera").gameObject.SetActive(true);
		
		Debug.Log("Quest_Reword popup true");
		QuestCompleteOK p_nPacket = LitJson.JsonMapper.ToObject<QuestCompleteOK>(newpacket);

		CharacterInfoEx p_PlayerInfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();

		int curExp = System.Convert.ToInt32(SharedObject2.GetInstance().curQuestExp);
		int playerLv = System.Convert.ToInt32(p_PlayerInfo.lvl);
		
		// The new level is the current lvl plus one; for example, lvl "7" gives iLevelUpValue 8.
		// During fish landing the popup is queued as "LevUpPopUp" in m_PopupList instead of shown.
		// The two conditions are complements, so exactly one of them runs.
		if( p_nPacket.lvl_up.ToString() == "Y" )
		{
			SharedObject2.GetInstance().levelUp = true;
			if( false == SharedObject2.GetInstance().g_FishLanding )
			{
				GLOBAL.iLevelUpValue = System.Convert.ToInt32(p_PlayerInfo.lvl) + 1;
				GlobalFunc.ShowLevelPopUp(false);
			}
			else if( SharedObject2.GetInstance().g_FishLanding == true )
			{
				GLOBAL.iLevelUpValue = System.Convert.ToInt32(p_PlayerInfo.lvl) + 1;
				SharedObject2.GetInstance().m_PopupList.Add("LevUpPopUp");
			}
		}

		// 낚시터 레벨이 변경된 경우 레벨에 따른 상점 목록을 업데이트 한다.
		if( p_nPacket.prod_lvl_up.ToString() == "Y" )
		{			
			// Follows the same defer rule as the level popup: the level shop is requested now, or
			// "LevShop" is queued to be handled after landing.
			if( false == SharedObject2.GetInstance().g_FishLanding )
			{
				p_Sender.SendLevShop();
			}
			else
			{
				SharedObject2.GetInstance().m_PopupList.Add("LevShop");
			}
		}
		SharedObject2.GetInstance().QuestCompPopup = false;
		// Inside Ingame the fishing state is re-armed only when InGameScreen is true. Outside
		// Ingame, quest info and the stage summary are requested instead, so in Ingame with
		// InGameScreen false neither happens.
		if( GameObject.Find("Ingame") != null )
		{
			if( SharedObject2.GetInstance().InGameScreen == true )
			{
				GameObject.Find("Ingame").GetComponent<Ingame>().FishingReady(false);
			}
		}
		else
		{
			p_Sender.SendQuestInfo();
			p_Sender.SendQuestStage();
		}
		
		// Currency and main info are requested on every path.
		p_Sender.SendMainInfo(eScene.SCENE_QUEST_INFO);

		if( SharedObject2.GetInstance().m_MainQuest == "Y" )
		{
			p_Sender.SendCurrentTutorial();
		}
	}

	/// <summary>
	/// Copies server status for each main quest into the QuestInfo objects held by QuestInfos for
	/// the currently selected world and stage. Packet entries with no matching QuestInfo are
	/// ignored. bStageQuestRecv is set once every entry has been processed.
	/// </summary>
	private void RecvStageQuestListOK(string newpacket)
	{
		QuestMainOK p_nPacket;
		QuestInfos p_QuestInfos = GameObject.Find("SceneManager").GetComponent<QuestInfos>();

		p_nPacket = LitJson.JsonMapper.ToObject<QuestMainOK>(newpacket);
		
		for( int i = 0; i < p_nPacket.quest_main.Count; i++)
		{
			p_nPacket.quest_main[i].quest_id.ToString();
			// Despite its name, world holds the quest number, which serves as the third lookup
			// key.
			string world = p_nPacket.quest_main[i].quest_num.ToString();
			string p_Curren = p_nPacket.quest_main[i].curr_yn.ToString();
			string p_Success = p_nPacket.quest_main[i].success_yn.ToString();
			string p_Clear = p_nPacket.quest_main[i].comp_yn.ToString();
			string p_CurrNum = p_nPacket.quest_main[i].curr_num.ToString();
			string p_CompNum = p_nPacket.quest_main[i].comp_num.ToString();
			
			// The world and stage keys come from the current selection, not from the packet, so
			// this reply is assumed to describe the stage the player has selected.
			QuestInfo p_Quest = p_QuestInfos.GetMainQuestInfo(SharedObject2.GetInstance().curSelectWorldIdx.ToString(),
															  SharedObject2.GetInstance().curSelectStageIdx.ToString(),
															  world);
			
			if( p_Quest != null )			
			{
				p_Quest.enable = p_Curren;
				p_Quest.success = p_Success;
				p_Quest.clear = p_Clear;
				p_Quest.curr_num = p_CurrNum;
				p_Quest.comp_num = p_CompNum;
				p_Quest.m_RewardItemCnt = p_nPacket.quest_main[i].reward_item_qty;
				p_Quest.m_RewardItemGrade = p_nPacket.quest_main[i].reward_item_grade;
			}
		}
		SharedObject2.GetInstance().bStageQuestRecv = true;
	}
	
	/// <summary>
	/// Rebuilds QuestInfos.WorldComplist from scratch, with one WorldComp per region and stage, and
	/// sorts it by region order and then by stage number. The main-menu flag is raised only when
	/// MainScene is loaded.
	/// </summary>
	private void RecvQuestStageOK(string newpacket)
	{
		QuestStageOK p_nPacket;

		p_nPacket = LitJson.JsonMapper.ToObject<QuestStageOK>(newpacket);

		// 진행중인 퀘스트에서 성공 퀘스트 카운를 새로 구하기 위해서 인스턴스를 초기화 해준다.
		QuestInfos.WorldComplist.Clear();

		for(int i=0; i<p_nPacket.quest_stage.Count; i++)
		{
			string region = p_nPacket.quest_stage[i].region_id.ToString();
			string stage = p_nPacket.quest_stage[i].stage_id.ToString();
			string nm = p_nPacket.quest_stage[i].stage_nm.ToString();
			string all = p_nPacket.quest_stage[i].all.ToString();
			string comp = p_nPacket.quest_stage[i].comp.ToString();
			
			WorldComp p_WorldComp = new WorldComp();

			p_WorldComp.world = region;
			p_WorldComp.stage = stage;
			p_WorldComp.nm = nm;
			p_WorldComp.comp = comp;
			p_WorldComp.all = all;

			p_WorldComp.m_RewardEnable = p_nPacket.quest_stage[i].reward_enable.ToString();

			// The count strings are compared as text. all "5" with comp "5" gives "Y", all "5"
			// with comp "3" gives "N", and all "0" with comp "0" gives "N", because a stage with
			// no quests does not count as complete.
			if( all == comp ) 
			{
				p_WorldComp.comp_YN = "Y";

				if( all == "0" )
				{
					p_WorldComp.comp_YN = "N";
				}
			}
			else
				p_WorldComp.comp_YN = "N";
			QuestInfos.WorldComplist.Add(p_WorldComp);
		}

		// Sorting by region order and then stage number lets the UI list stages in a fixed region
		// sequence instead of packet order.
		QuestInfos.WorldComplist.Sort(SortQuest);

		GameObject p_MainScene = GameObject.Find("MainScene");
		if( p_MainScene != null )
		{
			SharedObject2.GetInstance().g_MainMenuQuestStagePacketDone = true;
		}
	}

	/// <summary>
	/// Comparison for List.Sort. It orders first by the region's index from GetRegionSortIdx, then
	/// by stage number. int.Parse throws on a non-numeric stage, and List.Sort is not stable, so
	/// ties in both keys may reorder.
	/// </summary>
	private int SortQuest(WorldComp i1, WorldComp i2)
	{
		//world
		if( GetRegionSortIdx(i1.world) < GetRegionSortIdx(i2.world) )
		{
			return -1;
		}

		else if( GetRegionSortIdx(i1.world) > GetRegionSortIdx(i2.world) )
		{
			return 1;
		}

		//stage
		if(int.Parse(i1.stage) < int.Parse(i2.stage))
		{
			return -1;
		}
		else if(int.Parse(i1.stage) > int.Parse(i2.stage))
		{
			return 1;
		}

		return 0;
	}

	/// <summary>
	/// Returns the region's position in a fixed order list, which is not the numeric order. For
	/// example, "101" maps to 4, so it sorts after "4" (index 3) and before "5" (index 6). A region
	/// not in the list gets 10000 and sorts after every listed one.
	/// </summary>
	private int GetRegionSortIdx( string strRegion )
	{
		int sort = 10000;
		
		string[] regionList ={"1", "2", "3", "4" , "101" , "102" , "5" , "6"};

		for( int i = 0; i < regionList.Length; i++)
		{
			if( strRegion == regionList[i]) 
			{
				sort = i;
				break;
			}
		}
		return sort;
	}

	/// <summary>
	/// Rebuilds the in-progress sub-quest and main-quest lists. It counts quests whose success_yn
	/// is "Y": subs in iQuestSub, mains in iQuestMain, and both together in l_QuestSubCount, which
	/// drives the notification badge. For example, 2 successful subs and 1 successful main show
	/// "3".
	/// </summary>
	private void RecvQuestProgressOK(string newpacket)
	{
		Quest_in_progressOK p_nPacket;

		p_nPacket = LitJson.JsonMapper.ToObject<Quest_in_progressOK>(newpacket);

		// 진행중인 퀘스트를 조회하기 위한 부분임으로 리스트를 지운다.
		QuestInfos.EnableSubQuestlist.Clear();

		int l_QuestSubCount = 0;	// 일일 퀘스트
		// The counters are reset first so repeated progress packets do not add to old totals.
		SharedObject2.GetInstance().iQuestSub = 0;
		SharedObject2.GetInstance().iQuestMain = 0;

		for( int i = 0; i < p_nPacket.quest_in_progress_sub.Count; i++)
		{
			SubQuestInfo p_Subquest = new SubQuestInfo();
			
			string p_strQuestSeq = p_nPacket.quest_in_progress_sub[i].quest_seq.ToString();
			string p_strQuestID = p_nPacket.quest_in_progress_sub[i].squest_id.ToString();
			string p_strSucYN = p_nPacket.quest_in_progress_sub[i].success_yn.ToString();
			string p_strCompType = p_nPacket.quest_in_progress_sub[i].comp_type.ToString();
			string p_strCompCond = p_nPacket.quest_in_progress_sub[i].comp_cond.ToString();
			string p_strCurrNum = p_nPacket.quest_in_progress_sub[i].curr_num.ToString();
			string p_strCompNum = p_nPacket.quest_in_progress_sub[i].comp_num.ToString();
			string p_strSkipCash = p_nPacket.quest_in_progress_sub[i].immediate_cash.ToString();
			string p_strExp = p_nPacket.quest_in_progress_sub[i].reward_exp.ToString();
			string p_strGold = p_nPacket.quest_in_progress_sub[i].reward_gold.ToString();
			string p_strCash = p_nPacket.quest_in_progress_sub[i].reward_cash.ToString();
			string p_strRegionStage = p_nPacket.quest_in_progress_sub[i].region_stage;

			p_Subquest.quest_seq = p_strQuestSeq;
			p_Subquest.quest_id = p_strQuestID;
			p_Subquest.comp_type = p_strCompType;
			// An empty completion condition is stored as the text "NULL", so consumers never see
			// an empty comp_cond; main quests get the same treatment below.
			if(p_strCompCond == string.Empty)
				p_strCompCond = "NULL";
			p_Subquest.comp_cond = p_strCompCond;
			p_Subquest.exp = p_strExp;
			p_Subquest.skip_price = p_strSkipCash;
			p_Subquest.curr_num = p_strCurrNum;
			p_Subquest.comp_num = p_strCompNum;
			p_Subquest.success = p_strSucYN;
			p_Subquest.region_stage = p_strRegionStage;
			
			if( p_strSucYN == "Y" )
			{
				l_QuestSubCount++;
				SharedObject2.GetInstance().iQuestSub++;
			}
			QuestInfos.EnableSubQuestlist.Add(p_Subquest);
		}

		// 메인 퀘스트
		QuestInfos.EnableQuestlist.Clear();
		
		// Icon and daily-quest refreshes here run after the sub list is rebuilt but while the main
		// list is still empty. The icon refresh runs again at the end, once main quests are
		// filled.
		GameObject l_ingame = GameObject.Find("Ingame");
		if( l_ingame != null )
		{
			l_ingame.GetComponent<Ingame>().SetQuestIcon();
		}

		if( GameObject.Find("PanelQuest") != null )
		{
			GameObject.Find("PanelQuest").GetComponent<Quest>().SetDailyQuest();
		}

		for( int i = 0; i < p_nPacket.quest_in_progress_main.Count; i++)
		{
			EnableQuestInfo p_Mainquest = new EnableQuestInfo();
			
			string p_strQuestID = p_nPacket.quest_in_progress_main[i].quest_id.ToString();
			string p_strRegionID = p_nPacket.quest_in_progress_main[i].region_id.ToString();
			string p_strStageID = p_nPacket.quest_in_progress_main[i].stage_id.ToString();
			string p_strQuestNum = p_nPacket.quest_in_progress_main[i].quest_num.ToString();
			string p_strNowYN = p_nPacket.quest_in_progress_main[i].curr_yn.ToString();
			string p_strSucYN = p_nPacket.quest_in_progress_main[i].success_yn.ToString();
			string p_strCompYN = p_nPacket.quest_in_progress_main[i].comp_yn.ToString();
			string p_strCompType = p_nPacket.quest_in_progress_main[i].comp_type.ToString();
			string p_strCompCond = p_nPacket.quest_in_progress_main[i].comp_cond.ToString();
			string p_strCurrNum = p_nPacket.quest_in_progress_main[i].curr_num.ToString();
			string p_strItemCnt = p_nPacket.quest_in_progress_main[i].reward_item_qty.ToString();
			string p_strItemGrade = p_nPacket.quest_in_progress_main[i].reward_item_grade.ToString();

			p_Mainquest.quest_id = p_strQuestID;
			p_Mainquest.region_id = p_strRegionID;
			p_Mainquest.stage_id = p_strStageID;
			p_Mainquest.quest_num = p_strQuestNum;
			p_Mainquest.comp_type = p_strCompType;
			p_Mainquest.success = p_strSucYN;
			p_Mainquest.m_RewardItemCnt = p_strItemCnt;
			p_Mainquest.m_RewardGrade = p_strItemGrade;

			if( p_strCompCond == string.Empty )
				p_strCompCond = "NULL";
			p_Mainquest.comp_cond = p_strCompCond;
			p_Mainquest.curr_num = p_strCurrNum;
			// Region reward is "Y" only for a quest that has succeeded but is not yet completed.
			// For example, success "Y" with comp "N" gives "Y", and success "Y" with comp "Y"
			// gives "N".
			if( p_strCompYN == "N" && p_strSucYN == "Y" )
			{
				p_Mainquest.m_RegionReward = "Y";
			}
			else
			{
				p_Mainquest.m_RegionReward = "N";
			}

			QuestInfos.EnableQuestlist.Add(p_Mainquest);

			// These flags are cleared only when at least one main quest is in progress and no
			// tutorial is running, because the check sits inside the main-quest loop.
			if( SharedObject2.GetInstance().IsCharacterCreate && !SharedObject2.GetInstance().m_IsTutorial )
			{
				SharedObject2.GetInstance().IsCharacterCreate = false;
			}

			if( SharedObject2.GetInstance().m_NewQuest == "Y" && !SharedObject2.GetInstance().m_IsTutorial )
			{
				SharedObject2.GetInstance().m_NewQuest = "N";
			}

			if( p_strSucYN == "Y" )
			{
				l_QuestSubCount++;
				SharedObject2.GetInstance().iQuestMain++;
			}
		}
		
		// 퀘스트 숫자 표시
		if( GameObject.Find("NotiCount") != null )
		{
			// The badge shows the combined count, and it is hidden when no quest has succeeded.
			if( l_QuestSubCount > 0 )
			{
				GameObject.Find("NotiCount").GetComponent<NotiCount>().questcount.SetActive(true);
				GameObject.Find("NotiCount").GetComponent<NotiCount>().questcount.transform.Find("Label").gameObject.GetComponent<UILabel>().text = l_QuestSubCount.ToString();
			}
			else
			{
				GameObject.Find("NotiCount").GetComponent<NotiCount>().questcount.SetActive(false);
			}
		}
		
		GameObject p_InGame = GameObject.Find("Ingame");
		if( p_InGame != null )
		{
			p_InGame.GetComponent<Ingame>().SetQuestIcon();
		}

		GameObject p_MainScene = GameObject.Find("MainScene");

		// This is the progress counterpart of g_MainMenuQuestStagePacketDone and is likewise set
		// only when MainScene is loaded.
		if( null != p_MainScene )
		{ SharedObject2.GetInstance().g_MainMenuQuestProgressPacketDone = true; }
	}
	
	/// <summary>
	/// Routes a friend list by SendScene. In the friend scene, flag "C" or "S" fills the
	/// recommendation list m_FriendTypeC, with "S" resetting the recommendation view first. Any
	/// other flag fills m_FriendList and updates the count label under leftList_Invite for "R" or
	/// leftList_Friend otherwise. In the mailbox, the grid rows are rebuilt.
	/// </summary>
	private void RecvFriendListOK(string newpacket)
	{
		FriendListOK p_nPacket = LitJson.JsonMapper.ToObject<FriendListOK>(newpacket);
		Debug.Log(" <<<<<<<<< RecvFriendListOK : friend count = " + p_nPacket.friend_list.Count);
		
		if( SharedObject2.GetInstance().SendScene == eScene.SCENE_FRIEND_INFO ) 
		{
			CreateScrool p_CreateScroll = GameObject.Find("FriendScene").GetComponent<CreateScrool>();
			
			if( SharedObject.GetInstance().FriendListFlag == "C" || 
				SharedObject.GetInstance().FriendListFlag == "S")
			{
				p_CreateScroll.m_FriendTypeC.Clear();
			
				if( SharedObject.GetInstance().FriendListFlag == "S")
				{
					p_CreateScroll.InitRecommend();
				}
				
				// info is used without new, so MyFriendInfo is a struct. Each Add stores a copy,
				// so reusing one local across iterations still gives distinct entries.
				MyFriendInfo info;

				for( int i = 0; i < p_nPacket.friend_list.Count; i++)
				{
					info.m_CharID = p_nPacket.friend_list[i].char_id.ToString();
					info.m_CharLev = p_nPacket.friend_list[i].lvl.ToString();
					info.m_LastAcccess = p_nPacket.friend_list[i].last_access.ToString();
					info.m_FriendShipState = p_nPacket.friend_list[i].friendship_status.ToString();
					info.m_LastGiftDt = p_nPacket.friend_list[i].last_gift_dt.ToString();
					info.m_AccountID = p_nPacket.friend_list[i].account_id.ToString();
					p_CreateScroll.m_FriendTypeC.Add(info);
				}

				p_CreateScroll.FriendRecommend();
			}
			else
			{
				p_CreateScroll.m_FriendList.Clear();

				MyFriendInfo info;

				for( int i = 0; i < p_nPacket.friend_list.Count; i++)
				{
					info.m_CharID = p_nPacket.friend_list[i].char_id.ToString();
					info.m_CharLev = p_nPacket.friend_list[i].lvl.ToString();
					info.m_LastAcccess = p_nPacket.friend_list[i].last_access.ToString();
					info.m_FriendShipState = p_nPacket.friend_list[i].friendship_status.ToString();
					info.m_LastGiftDt = p_nPacket.friend_list[i].last_gift_dt.ToString();
					info.m_AccountID = p_nPacket.friend_list[i].account_id.ToString();
					p_CreateScroll.m_FriendList.Add(info);
				}

				if(SharedObject.GetInstance().FriendListFlag == "R") 
				{
					GameObject invitecount = GameObject.Find("leftList_Invite").transform.FindChild("Camera/Anchor - Center/Window Root/UIPanel (Window)/Panel_tip/Panel_InviteNum/Label_now").gameObject;
					invitecount.GetComponent<UILabel>().text = p_nPacket.friend_list.Count.ToString();
				}
				else 
				{
					GameObject friendcount = GameObject.Find("leftList_Friend").transform.FindChild("Camera/Anchor - Center/Window Root/UIPanel (Window)/Panel_tip/Panel_InviteNum/Label_now").gameObject;
					friendcount.GetComponent<UILabel>().text = p_nPacket.friend_list.Count.ToString();
				}

				p_CreateScroll.CreateFriendList();
			}
		}
		
		// 메일친구목록
		else if(SharedObject2.GetInstance().SendScene == eScene.SCENE_MAIL_BOX)
		{
			GameObject Mail_Friend_Grid = GameObject.Find("MailFriendUIGrid");
			
			// Unity defers Destroy until the end of the frame, so childCount does not shrink
			// during this loop and the old rows remain until then.
			for( int i = 0; i <Mail_Friend_Grid.transform.childCount; i++)
			{
				GameObject.Destroy(Mail_Friend_Grid.transform.GetChild(i).gameObject);
			}
			
			Mail_Friend_Grid.SetActive(false);
			Mail_Friend_Grid.SetActive(true);
			
			for(int i = 0; i <p_nPacket.friend_list.Count; i++)
			{
				// One row is created per friend from the Mail_friends prefab and named by char_id.
				GameObject Mail_Friend = (GameObject)GameObject.Instantiate(Resources.Load("2D/Prefebs/Mail_friends"));
				Mail_Friend.name = p_nPacket.friend_list[i].char_id.ToString();
				// After reparenting, the local scale and position are reset so the new row sits at
				// the grid's origin at unit size before the grid lays it out.
				Mail_Friend.transform.parent = Mail_Friend_Grid.transform;
				
				Mail_Friend.transform.localScale = new Vector3 ( 1,1,1);
				Mail_Friend.transform.localPosition = new Vector3 ( 0,0,0);
				Mail_Friend.transform.Find("Label_name").gameObject.GetComponent<UILabel>().text 
					= p_nPacket.friend_list[i].char_id.ToString();
				Mail_Friend.transform.Find("LabelNowLv").gameObject.GetComponent<UILabel>().text 
					= p_nPacket.friend_list[i].lvl.ToString();
			}
			
			// repositionNow tells the NGUI UIGrid to lay out its children on its next update, so
			// the new rows are arranged there.
			Mail_Friend_Grid.GetComponent<UIGrid>().repositionNow = true;
		}
		
	}
	
	/// <summary>
	/// Records just-bought items in JustEquipQue, shows a purchase confirmation that depends on the
	/// loaded scene and the purchase flags, and refreshes equipment, enchant and currency data.
	/// </summary>
	private void RecvShopItemBuyOK(string newpacket)
	{
		SceneManager.GetInstance().PlayEffectSound(12);	// 구매 유료

		ShopItemBuyOK p_nPacket = LitJson.JsonMapper.ToObject<ShopItemBuyOK>(newpacket);
		PacketSender p_Sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

		Debug.Log("jkjkjk");

		// 방금 구입한 장비나 미끼 정보를 수집
		SharedObject2.GetInstance().JustEquipQue.Clear ();
		
		for( int i = 0; i < p_nPacket.item_list.Count; i++)
		{
			JustEquipItem tempJustEquipItem = new JustEquipItem();
			
			tempJustEquipItem.ctg = p_nPacket.item_list[i].ctg.ToString();
			tempJustEquipItem.itemID = p_nPacket.item_list[i].item_id.ToString();
			
			// Category "1" items carry a gained quantity; every other category carries an issue
			// sequence instead.
			if(tempJustEquipItem.ctg != "1")
			{
				tempJustEquipItem.issue_seq = p_nPacket.item_list[i].issue_seq.ToString();
			}
			else
			{
				tempJustEquipItem.gain_qty = p_nPacket.item_list[i].gain_qty.ToString();
			}
			
			SharedObject2.GetInstance().JustEquipQue.Enqueue(tempJustEquipItem);
		}
		
		// In the shop or main scene there are three cases: a gold purchase shows the basic popup
		// and clears g_BuyGold; a package purchase shows the popup and adds quantities to the
		// fishing supplies; any other purchase opens the shop's confirmation popup.
		if( (GameObject.Find("MyShopManager") != null) || (GameObject.Find("MainScene") != null) )
		{
			if( SharedObject2.GetInstance().g_BuyGold == false )
			{
				if( SharedObject2.GetInstance().g_PackagePupUp == true )
				{
					// 패키지에서 바로 구매하는 경우
					// 재화 구입 성공 팝업을 터트려 준다.
					Debug.Log("Buy PackageItem");
					GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject.SetActive(true);
					GameObject.Find("Popup_Basic").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_a-1").FindChild("text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["94"].ToString();
					SharedObject2.GetInstance().g_PackagePupUp = false;

					for( int i = 0; i < p_nPacket.item_list.Count; i++)
					{
						if( p_nPacket.item_list[i].item_id == FishingSupplyInfo.m_LineID )
						{
							// Supply counts are stored as strings and are parsed, summed and
							// written back. For example, a line quantity of "10" plus a gain_qty
							// of "5" becomes "15", and the matching slot label shows the new
							// value.
							FishingSupplyInfo.m_LineQty = "" + ( int.Parse(FishingSupplyInfo.m_LineQty) + int.Parse(p_nPacket.item_list[i].gain_qty));
							GameObject.Find("UI/Camera/Anchor/Panel_Itemslot/ItemSlot_fishinggut/PanelDur/DurSlash").GetComponent<UILabel>().text = FishingSupplyInfo.m_LineQty;
						} 
						else if(p_nPacket.item_list[i].item_id == FishingSupplyInfo.m_BaitID )
						{
							FishingSupplyInfo.m_BaitQty = "" + (int.Parse(FishingSupplyInfo.m_BaitQty) + int.Parse(p_nPacket.item_list[i].gain_qty));
							GameObject.Find("UI/Camera/Anchor/Panel_Itemslot/ItemSlot_bait/PanelDur/DurSlash").GetComponent<UILabel>().text = FishingSupplyInfo.m_BaitQty;
						} 
						else if(p_nPacket.item_list[i].item_id == FishingSupplyInfo.m_ChumID )
						{
							FishingSupplyInfo.m_ChumQty = "" + ( int.Parse(FishingSupplyInfo.m_ChumQty) + int.Parse(p_nPacket.item_list[i].gain_qty));
							GameObject.Find("UI/Camera/Anchor/Panel_Itemslot/ItemSlot_gbait/PanelDur/DurSlash").GetComponent<UILabel>().text = FishingSupplyInfo.m_ChumQty;
						}
					}
				}
				else
				{
						Debug.Log("???????????????????????????????????");
					GameObject l_ShopManager = GameObject.Find("MyShopManager");
					if( l_ShopManager != null )
						l_ShopManager.GetComponent<CMyShopManager>().BuyPopupOk.SetActive(true);
				}
			}
			else
			{
				GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject.SetActive(true);
				GameObject.Find("Popup_Basic").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_a-1").FindChild("text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["94"].ToString();
				SharedObject2.GetInstance().g_BuyGold = false;
			}
		}
		// AutoBite Shopping
		if(SharedObject2.GetInstance().g_AutoBaitShop)
		{
			GameObject.Find("Item_AutoBite_Shop").transform.FindChild("Panel_popup1").gameObject.SetActive(true);
		}

		// When MyInfoManager is loaded, the popup always shows. For a non-gold purchase, either
		// the skill enchant info or the selected item's enchant cost is re-requested, depending on
		// m_ClickSkillEnchant.
		if( GameObject.Find("MyInfoManager") != null )
		{
			GameObject Popup = GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject;
			Popup.SetActive(true);
			GameObject.Find("Popup_Basic").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_a-1").FindChild("text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["94"].ToString();
			if( SharedObject2.GetInstance().g_BuyGold == false )
			{
				// 인첸트 정보 갱신
				if( SharedObject2.GetInstance().m_ClickSkillEnchant == true )
				{
					p_Sender.SendSkillEnchantInfo( SharedObject2.GetInstance().m_CurSkillName, eScene.SCENE_MYROOM_SKILL_ENCHANT);
				}
				else
				{
					p_Sender.SendEnchantCost(SharedObject2.GetInstance().SelectItemSeq);
				}

			}
			else
			{
				SharedObject2.GetInstance().g_BuyGold = false;
			}
		}
		
		// g_BuyGold can still be true here only when neither the shop/main branch nor the
		// MyInfoManager branch ran, because both reset it. In that case the popup shows and the
		// flag stays set.
		if(SharedObject2.GetInstance().g_BuyGold == true)
		{
			GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject.SetActive(true);
			GameObject.Find("Popup_Basic").transform.FindChild("Camera").FindChild("Anchor").FindChild("popup_a-1").FindChild("text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["94"].ToString();
		}
		else
		{
			SharedObject2.GetInstance().g_BuyGold = false;
		}

		// In game, equipment and supply info are re-requested so the slots reflect the purchase.
		if( GameObject.Find("Ingame") != null )
		{
			p_Sender.SendMyEquipSupplyInfo(eScene.SCENE_DEFAULT);
		}

		if(SharedObject2.GetInstance().m_LevUpShop)
			GameObject.Find("Item_LevelUp_Shop").transform.FindChild("Panel_popup2").gameObject.SetActive(true);

		string l_ItemID = SharedObject2.GetInstance().SelectItemID;
		// The purchase is reported to quest tracking only after all UI updates. It uses
		// currentItemID, not the SelectItemID read just above.
		GlobalFunc.QuestExec("4", true, SharedObject2.GetInstance().currentItemID);
		
		p_Sender.SendMainInfo(eScene.SCENE_DEFAULT);   // 재화 정보 갱신 요청
	}
	
	/// <summary>
	/// Opens the Panel_Package_popup under UI. Both the MyShopManager and UI lookups are
	/// dereferenced, so both objects must exist in the scene.
	/// </summary>
	private void CouponItemDetail()
	{
		CMyShopManager l_Manager = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
		GameObject l_PackagePopup = GameObject.Find("UI").transform.FindChild("Panel_Package_popup").gameObject;
		l_PackagePopup.SetActive(true);
	}

}
