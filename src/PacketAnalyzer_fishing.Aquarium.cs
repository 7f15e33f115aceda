/*
 * Handles server replies for the aquarium screens. Most handlers map the JSON packet string with
 * LitJson into a reply type and rebuild Unity UI grids and 3D fish objects that are found by name
 * in the scene. Shared state lives on the SharedObject2 singleton (selected aquarium, pending
 * currAquaEvent, loading flags) and in the static AquariumManager.pathlist. Several handlers send
 * follow-up requests through PacketSender. Setting the base aquarium, selling and moving fish all
 * request the aquarium list again, and the aquarium list reply requests the fish list unless
 * currAquaEvent calls for only a partial refresh. List rebuilds mostly run in one order: destroy
 * the old grid children, toggle the grid off and on, add the new entries, then flag the UIGrid to
 * reposition.
 */
using System;
using UnityEngine;

using LitJson;

public partial class PacketAnalyzer_fishing : MonoBehaviour
{
	
	/// <summary>
	/// Shows the event aquarium background and rebuilds the normal fish grid, the event fish grid
	/// and the 3D fish crowd from an event fish list packet. Each entry is copied field by field
	/// into a new EventAquaFishList and passed to Add3DFish with its list index and to
	/// AddEventFishInfoPrefab with the current aquaEventType.
	/// </summary>
	private void RecvEventAquaFishListOK(string newpacket)
	{
		GameObject AquariumFishCamera = GameObject.Find("AquaManager").GetComponent<AquariumManager>().AquaUICamera;
		AquariumFishCamera.transform.Find("Aqua1").gameObject.SetActive(false);
		AquariumFishCamera.transform.Find("Aqua2").gameObject.SetActive(false);
		AquariumFishCamera.transform.Find("Aqua3").gameObject.SetActive(false);
		// Turning AquaEvent off before turning it on makes Unity run OnDisable and then OnEnable
		// on its components even if it was already active, while the three normal backgrounds stay
		// hidden.
		AquariumFishCamera.transform.Find("AquaEvent").gameObject.SetActive(false);
		AquariumFishCamera.transform.Find("AquaEvent").gameObject.SetActive(true);

		EventAquaFishListOK FishSubInfo = new EventAquaFishListOK();
		FishSubInfo = LitJson.JsonMapper.ToObject<EventAquaFishListOK>(newpacket);
		AquariumManager aquaCom = GameObject.Find("AquaManager").GetComponent<AquariumManager>();		
		// With an empty list the UI grid and the 3D crowd are cleared, the fish count shows 0 and
		// the loading overlay is closed early; the pathlist and the max label are left untouched.
		if (FishSubInfo.event_aqua_fish_list.Count == 0)
		{
			aquaCom.normalAquaFishTop.transform.Find("Label_Now_Fish").gameObject.GetComponent<UILabel>().text = "0";
			int iGridCount = aquaCom.FishGrid.transform.childCount;
			for (int i = 0; i < iGridCount; i++)
			{
				Transform tChild = aquaCom.FishGrid.transform.GetChild(i);
				// DestroyObject defers destruction to the end of the frame, so the childCount
				// captured before the loop stays valid and GetChild(i) still reaches every child.
				DestroyObject(tChild.gameObject);
			}
			GameObject FishParent = GameObject.Find("FishCrowd");
			int FishCount = FishParent.transform.childCount;
			for (int i = 0; i < FishCount; i++)
			{
				Transform tChild = FishParent.transform.GetChild(i);
				DestroyObject(tChild.gameObject);
			}
			GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(false);
			SharedObject2.GetInstance().showwaitloadingback = false;
			// Unlike the non-empty path, this branch also hides the camera under UI Root (2D).
			GameObject.Find("UI Root (2D)").transform.Find("Camera").gameObject.SetActive(false);
			return;
		}
		else
		{
			int iGridCount = aquaCom.FishGrid.transform.childCount;
			for (int i = 0; i < iGridCount; i++)
			{
				Transform tChild = aquaCom.FishGrid.transform.GetChild(i);
				DestroyObject(tChild.gameObject);
			}
			// Toggling the grid off and on re-runs OnDisable and OnEnable on its components; the
			// children destroyed just above are still present until the frame ends.
			aquaCom.FishGrid.SetActive(false);
			aquaCom.FishGrid.SetActive(true);

			int iFishGridCount = aquaCom.EventFishGrid.transform.childCount;
			for (int i = 0; i < iFishGridCount; i++)
			{
				Transform tChild = aquaCom.EventFishGrid.transform.GetChild(i);
				DestroyObject(tChild.gameObject);
			}
			GameObject FishParent = GameObject.Find("FishCrowd");
			// Here childCount is read on every pass, which gives the same count as a cached value
			// because destroyed children are only removed at the end of the frame.
			for (int i = 0; i < FishParent.transform.childCount; i++)
				DestroyObject(FishParent.transform.GetChild(i).gameObject);
			
		}

		// pathlist is static on AquariumManager, so it is emptied once here before any of the new
		// fish are added.
		AquariumManager.pathlist.Clear();
		for (int i = 0; i < FishSubInfo.event_aqua_fish_list.Count; i++)
		{
			EventAquaFishList FirstInfo = new EventAquaFishList();
			FirstInfo.point = FishSubInfo.event_aqua_fish_list[i].point;
			FirstInfo.height = FishSubInfo.event_aqua_fish_list[i].height;
			FirstInfo.fish_id = FishSubInfo.event_aqua_fish_list[i].fish_id;
			FirstInfo.char_id = FishSubInfo.event_aqua_fish_list[i].char_id;
			FirstInfo.fishing_seq = FishSubInfo.event_aqua_fish_list[i].fishing_seq;
			FirstInfo.grade = FishSubInfo.event_aqua_fish_list[i].grade;
			FirstInfo.rarity = FishSubInfo.event_aqua_fish_list[i].rarity;
			FirstInfo.char_lvl = FishSubInfo.event_aqua_fish_list[i].char_lvl;


			// fish_id arrives as a string and is converted with Convert.ToInt32, which throws on
			// text that is not a whole number; the loop index i is passed as the fish's position
			// in the list.
			aquaCom.Add3DFish(FirstInfo.fishing_seq, System.Convert.ToInt32(FirstInfo.fish_id), i,FirstInfo.height);
			aquaCom.AddEventFishInfoPrefab(SharedObject2.GetInstance().aquaEventType,FirstInfo);
		}
		// repositionNow asks the NGUI UIGrid to lay out its children again on its next update;
		// ResetGrid on the singleton then runs on the same grid.
		aquaCom.FishGrid.GetComponent<UIGrid>().repositionNow = true;

		SharedObject2.GetInstance().ResetGrid(aquaCom.FishGrid);
		aquaCom.normalAquaFishTop.transform.Find("Label_Now_Fish").gameObject.GetComponent<UILabel>().text = FishSubInfo.event_aqua_fish_list.Count.ToString();
		// The max label is set to the fixed text 30 here, whereas the empty-list path leaves it as
		// it was.
		aquaCom.normalAquaFishTop.transform.Find("Label_Max_Fish").gameObject.GetComponent<UILabel>().text = "30";
		GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(false);
		SharedObject2.GetInstance().showwaitloadingback = false;
	}


	//다른유저 이벤트수족관 목표정보
	private void RecvEventAquaCollectGoalOK(string newpacket)
	{
		// Fills either the friend or the own collect-goal panel from a goal packet, chosen by
		// aquaEventType: "F" selects the friend camera, panel and grid, and any other value
		// selects the own ones. Both branches run the same steps on their own objects: swap
		// cameras, set the now, max and reward-point labels, clear and toggle the goal grid, then
		// add one goal per list entry.
		EventAquaCollectGoalListOK missionGoalInfo = new EventAquaCollectGoalListOK();
		missionGoalInfo = LitJson.JsonMapper.ToObject<EventAquaCollectGoalListOK>(newpacket);
		AquariumManager aquaCom = GameObject.Find("AquaManager").GetComponent<AquariumManager>();
		if (SharedObject2.GetInstance().aquaEventType == "F")
		{
			GameObject.Find("EventAquaUI").GetComponent<EventAquaUI>().myCollectGoalCamera.SetActive(false);
			GameObject.Find("EventAquaUI").GetComponent<EventAquaUI>().friendCollectGoalCamera.SetActive(true);
			aquaCom.FriendGoalPanelInfo.transform.Find("Label_now").GetComponent<UILabel>().text = missionGoalInfo.goal_info.curr_cnt;
			aquaCom.FriendGoalPanelInfo.transform.Find("Label_max").GetComponent<UILabel>().text = missionGoalInfo.goal_info.goal_cnt;
			aquaCom.FriendGoalPanelInfo.transform.Find("Label_pointnum").GetComponent<UILabel>().text = missionGoalInfo.goal_info.reward_point;
			// curr_cnt and goal_cnt are compared as strings, so the complete sprite is hidden
			// whenever the texts differ ("05" and "5" also count as different). When they are
			// equal, the sprite is left in whatever state it already had.
			if (missionGoalInfo.goal_info.curr_cnt != missionGoalInfo.goal_info.goal_cnt)
			{
				aquaCom.FriendGoalPanelInfo.transform.Find("Sprite (bg_complete_small)").gameObject.SetActive(false);
			}

			int iGridCount = aquaCom.EventFriendCollectGoalGrid.transform.childCount;
			for (int i = 0; i < iGridCount; i++)
			{
				Transform tChild = aquaCom.EventFriendCollectGoalGrid.transform.GetChild(i);
				DestroyObject(tChild.gameObject);
			}
			aquaCom.EventFriendCollectGoalGrid.SetActive(false);
			aquaCom.EventFriendCollectGoalGrid.SetActive(true);

			//중복 검사
			SharedObject2.GetInstance().MissionAquaGoalDummyList.Clear();        
			// The shared MissionAquaGoalDummyList is emptied before this loop, so anything checked
			// against it while AddEventAquaCollectGoal runs sees only goals from this packet.
			for (int i = 0; i < missionGoalInfo.event_aqua_collect_goal_list.Count; i++)
			{
				EventAquaCollectGoalList MissionAquaGoalInfo = new EventAquaCollectGoalList();

				MissionAquaGoalInfo.grade_s = missionGoalInfo.event_aqua_collect_goal_list[i].grade_s;
				MissionAquaGoalInfo.height = missionGoalInfo.event_aqua_collect_goal_list[i].height;
				MissionAquaGoalInfo.fish_id = missionGoalInfo.event_aqua_collect_goal_list[i].fish_id;
				MissionAquaGoalInfo.char_id = missionGoalInfo.event_aqua_collect_goal_list[i].char_id;
				MissionAquaGoalInfo.fish_cnt = missionGoalInfo.event_aqua_collect_goal_list[i].fish_cnt;
				MissionAquaGoalInfo.grade_a = missionGoalInfo.event_aqua_collect_goal_list[i].grade_a;
				MissionAquaGoalInfo.grade_b = missionGoalInfo.event_aqua_collect_goal_list[i].grade_b;
				MissionAquaGoalInfo.grade_c = missionGoalInfo.event_aqua_collect_goal_list[i].grade_c;
				MissionAquaGoalInfo.grade_ss = missionGoalInfo.event_aqua_collect_goal_list[i].grade_ss;
				// The same Add method serves both panels: it receives aquaEventType, the copied
				// goal and its index i.
				aquaCom.AddEventAquaCollectGoal(SharedObject2.GetInstance().aquaEventType, MissionAquaGoalInfo, i);
			}			
			aquaCom.EventFriendCollectGoalGrid.GetComponent<UIGrid>().repositionNow = true;
		}
		else
		{
			GameObject.Find("EventAquaUI").GetComponent<EventAquaUI>().friendCollectGoalCamera.SetActive(false);
			GameObject.Find("EventAquaUI").GetComponent<EventAquaUI>().myCollectGoalCamera.SetActive(true);
			aquaCom.MyGoalPanelInfo.transform.Find("Label_now").GetComponent<UILabel>().text = missionGoalInfo.goal_info.curr_cnt;
			aquaCom.MyGoalPanelInfo.transform.Find("Label_max").GetComponent<UILabel>().text = missionGoalInfo.goal_info.goal_cnt;
			aquaCom.MyGoalPanelInfo.transform.Find("Label_pointnum").GetComponent<UILabel>().text = missionGoalInfo.goal_info.reward_point;
			// Same string comparison as in the friend branch; this method only hides the complete
			// sprite and never shows it.
			if (missionGoalInfo.goal_info.curr_cnt != missionGoalInfo.goal_info.goal_cnt)
			{
				aquaCom.MyGoalPanelInfo.transform.Find("Sprite (bg_complete_small)").gameObject.SetActive(false);
			}

			int iGridCount = aquaCom.EventMyCollectGoalGrid.transform.childCount;
			for (int i = 0; i < iGridCount; i++)
			{
				Transform tChild = aquaCom.EventMyCollectGoalGrid.transform.GetChild(i);
				DestroyObject(tChild.gameObject);
			}
			aquaCom.EventMyCollectGoalGrid.SetActive(false);
			aquaCom.EventMyCollectGoalGrid.SetActive(true);

			//중복 검사
			SharedObject2.GetInstance().MissionAquaGoalDummyList.Clear();        
			for (int i = 0; i < missionGoalInfo.event_aqua_collect_goal_list.Count; i++)
			{
				EventAquaCollectGoalList MissionAquaGoalInfo = new EventAquaCollectGoalList();

				MissionAquaGoalInfo.grade_s = missionGoalInfo.event_aqua_collect_goal_list[i].grade_s;
				MissionAquaGoalInfo.height = missionGoalInfo.event_aqua_collect_goal_list[i].height;
				MissionAquaGoalInfo.fish_id = missionGoalInfo.event_aqua_collect_goal_list[i].fish_id;
				MissionAquaGoalInfo.char_id = missionGoalInfo.event_aqua_collect_goal_list[i].char_id;
				MissionAquaGoalInfo.fish_cnt = missionGoalInfo.event_aqua_collect_goal_list[i].fish_cnt;
				MissionAquaGoalInfo.grade_a = missionGoalInfo.event_aqua_collect_goal_list[i].grade_a;
				MissionAquaGoalInfo.grade_b = missionGoalInfo.event_aqua_collect_goal_list[i].grade_b;
				MissionAquaGoalInfo.grade_c = missionGoalInfo.event_aqua_collect_goal_list[i].grade_c;
				MissionAquaGoalInfo.grade_ss = missionGoalInfo.event_aqua_collect_goal_list[i].grade_ss;
				aquaCom.AddEventAquaCollectGoal(SharedObject2.GetInstance().aquaEventType, MissionAquaGoalInfo, i);
			}			
			aquaCom.EventMyCollectGoalGrid.GetComponent<UIGrid>().repositionNow = true;
		}
	}

	//mygoal이벤트 구간보상
	private void RecvEventAquaShowRewardOK(string newpacket)
	{
		// Lays out up to six point-reward missions. Each entry's point_limit, reached state,
		// reward icon and quantity go to the Mission_n, Slider n and reward_n children of
		// Mission_Substance, and the slider of the first unreached segment shows the progress
		// inside that segment. Points and limits arrive as strings and are parsed with
		// Convert.ToInt32, which throws on non-numeric text.
		EventAquaPointRewardOK eventrewardinfo = new EventAquaPointRewardOK();
		eventrewardinfo = LitJson.JsonMapper.ToObject<EventAquaPointRewardOK>(newpacket);

		string sum_sell_cost = eventrewardinfo.event_aqua_info.sum_sell_cost;
		string sum_point = eventrewardinfo.event_aqua_info.sum_point;
		string rank = eventrewardinfo.event_aqua_info.rank;
		string enable_reward = eventrewardinfo.event_aqua_info.enable_reward;
		string remain_next_reward = eventrewardinfo.event_aqua_info.remain_next_reward;
        
		GameObject Mission_Substances = GameObject.Find("Mission_Substance");        

		// clear_mission ends as one plus the index of the last entry whose limit sum_point
		// strictly exceeds; with limits in ascending order this equals the number of reached
		// missions.
		int clear_mission = 0;

		// mission_index_n holds the size of segment n: the first limit itself, then each limit
		// minus the one before it.
		int mission_index_1 = 0;
		int mission_index_2 = 0;
		int mission_index_3 = 0;
		int mission_index_4 = 0;
		int mission_index_5 = 0;
		int mission_index_6 = 0;

		for (int i = 0; i < eventrewardinfo.event_aqua_point_reward_list.Count; i++)
		{
			// Only the first six entries are used, matching the children Mission_1 to Mission_6,
			// Slider1 to Slider6 and reward_1 to reward_6 that are looked up by name.
			if (i > 5)
				break;

			string point_limit = eventrewardinfo.event_aqua_point_reward_list[i].point_limit;

			// Example with limits 100, 250 and 450: the segments become 100, 150 and 200.
			switch (i)
			{
				case 0:
					mission_index_1 = System.Convert.ToInt32(point_limit);
					break;
				case 1:
					mission_index_2 = System.Convert.ToInt32(point_limit) - mission_index_1;
					break;
				case 2:
					mission_index_3 = System.Convert.ToInt32(point_limit) - System.Convert.ToInt32(eventrewardinfo.event_aqua_point_reward_list[i - 1].point_limit);
					break;
				case 3:
					mission_index_4 = System.Convert.ToInt32(point_limit) - System.Convert.ToInt32(eventrewardinfo.event_aqua_point_reward_list[i - 1].point_limit);
					break;
				case 4:
					mission_index_5 = System.Convert.ToInt32(point_limit) - System.Convert.ToInt32(eventrewardinfo.event_aqua_point_reward_list[i - 1].point_limit);
					break;
				case 5:
					mission_index_6 = System.Convert.ToInt32(point_limit) - System.Convert.ToInt32(eventrewardinfo.event_aqua_point_reward_list[i - 1].point_limit);
					break;
			}

			string enable_reward_status = eventrewardinfo.event_aqua_point_reward_list[i].enable_reward_status;

			Mission_Substances.transform.FindChild("Mission_" + (i+1)).FindChild("Need_Pt_1").gameObject.GetComponent<UILabel>().text = point_limit;

			// The test is strictly greater, so a sum exactly equal to a limit does not count as
			// reached. A reached mission fills its slider, hides its Mission_n panel and shows the
			// waiting variant for status "E" or the cleared variant for "C"; any other status
			// shows neither.
			if (System.Convert.ToInt32(sum_point) > System.Convert.ToInt32(point_limit))
			{
				//점수가 높은 획득한 미션 오픈
				Mission_Substances.transform.FindChild("Slider" + (i + 1)).gameObject.GetComponent<UISlider>().sliderValue = 1f;
				clear_mission = i + 1;
				Mission_Substances.transform.FindChild("Mission_" + (i + 1)).gameObject.SetActive(false);

				//보상대기
				if (enable_reward_status == "E")
				{
					Mission_Substances.transform.FindChild("Mission_" + (i + 1) + "_Reward_Wait").gameObject.SetActive(true);
					// The waiting panel's MissionReward gets the limit and the 1-based mission
					// number as strings, the same number form that RecvEventAquaPointRewardOK
					// expects in CurrMissionPointLimitIndex.
					Mission_Substances.transform.FindChild("Mission_" + (i + 1) + "_Reward_Wait").gameObject.GetComponent<MissionReward>().point = point_limit;
					Mission_Substances.transform.FindChild("Mission_" + (i + 1) + "_Reward_Wait").gameObject.GetComponent<MissionReward>().index = (i+1).ToString();
				}
				else if (enable_reward_status == "C")
				{
					Mission_Substances.transform.FindChild("Mission_" + (i + 1) + "_Cleared").gameObject.SetActive(true);
				}
			}

			string reward_type = eventrewardinfo.event_aqua_point_reward_list[i].reward_type;
			string reward_id = eventrewardinfo.event_aqua_point_reward_list[i].reward_id;
			string reward_qty = eventrewardinfo.event_aqua_point_reward_list[i].reward_qty;
			string reward_grade = eventrewardinfo.event_aqua_point_reward_list[i].reward_grade;
			GlobalFunc.SetIcon(Mission_Substances.transform.FindChild("reward_" + (i + 1)).gameObject, reward_id, reward_qty);
			GlobalFunc.SetGloblaItemGradeBox(Mission_Substances.transform.FindChild("reward_" + (i + 1)).gameObject, reward_grade);
			// Gold and cash rewards override the ItemCoupon sprite after SetIcon; other reward
			// types keep the sprite as the calls above left it.
			switch (reward_type)
			{
				case "gold":
					Mission_Substances.transform.FindChild("reward_" + (i + 1)).FindChild("ItemCoupon").gameObject.GetComponent<UISprite>().spriteName = "itemicon_gold";
					break;
				case "cash":
					Mission_Substances.transform.FindChild("reward_" + (i + 1)).FindChild("ItemCoupon").gameObject.GetComponent<UISprite>().spriteName = "itemicon_cash";
					break;
			}
			Mission_Substances.transform.FindChild("reward_" + (i + 1)).FindChild("Label_Qty").gameObject.GetComponent<UILabel>().text = "x" + reward_qty;
		}
        
		int sum_point_temp = 0;
		int interval_value = 0;

		// Progress is measured from the last reached limit. Continuing the example with sum_point
		// 300: clear_mission is 2 and the previous limit is 250, so sum_point_temp is 50,
		// interval_value is segment 3 (200) and the slider value is 0.25.
		if (clear_mission > 0)
		{
			string previous_point_limit = eventrewardinfo.event_aqua_point_reward_list[clear_mission - 1].point_limit;
			sum_point_temp = System.Convert.ToInt32(sum_point) - System.Convert.ToInt32(previous_point_limit);
		}
		else
		{
			sum_point_temp = System.Convert.ToInt32(sum_point);
		}


		// If every listed entry is reached but the list has fewer than six entries, the next
		// segment was never set. interval_value is then 0, and the next slider shows its thumb at
		// 0.
		switch (clear_mission)
		{
			case 0:
				interval_value = mission_index_1;
				break;
			case 1:
				interval_value = mission_index_2;
				break;
			case 2:
				interval_value = mission_index_3;
				break;
			case 3:
				interval_value = mission_index_4;
				break;
			case 4:
				interval_value = mission_index_5;
				break;
			case 5:
				interval_value = mission_index_6;
				break;
		}
		float value = 0;
		// With clear_mission 6, or a segment of size 0, interval_value stays 0 and the slider
		// value stays 0; this also avoids dividing by zero.
		if (interval_value == 0)
		{
		}
		else
		{
			value = (float)sum_point_temp / (float)interval_value;
		}

		// Slider clear_mission+1 is the segment in progress; its thumb label shows the full
		// sum_point, not the part inside the segment.
		if (clear_mission < 6)
		{
			Mission_Substances.transform.FindChild("Slider" + (clear_mission + 1)).FindChild("Thumb").gameObject.SetActive(true);
			Mission_Substances.transform.FindChild("Slider" + (clear_mission + 1)).FindChild("Thumb").FindChild("Label_Pt_value").gameObject.GetComponent<UILabel>().text = sum_point;
			Mission_Substances.transform.FindChild("Slider" + (clear_mission + 1)).gameObject.GetComponent<UISlider>().sliderValue = value;
		}
		else
		{
			//게이지  클리어 표시
			Mission_Substances.transform.FindChild("Slider" + (6)).FindChild("Thumb").gameObject.SetActive(true);
			// When all six missions are reached, the last slider is shown full with the total
			// points.
			Mission_Substances.transform.FindChild("Slider" + (6)).FindChild("Thumb").FindChild("Label_Pt_value").gameObject.GetComponent<UILabel>().text = sum_point;
			Mission_Substances.transform.FindChild("Slider" + (6)).gameObject.GetComponent<UISlider>().sliderValue = 1f;
		}
	}

	//eventGoal 보상
	private void RecvEventAquaPointRewardOK(string newpacket)
	{
		// Marks the reward for mission number CurrMissionPointLimitIndex as collected by hiding
		// its waiting panel and showing its cleared panel, then shows localized popup 107. The
		// index must be the 1-based number string used in the child names; otherwise FindChild
		// returns null and the .gameObject access throws.
		string index = SharedObject2.GetInstance().CurrMissionPointLimitIndex;
        
		GameObject Mission_Substances = GameObject.Find("Mission_Substance");
		Mission_Substances.transform.FindChild("Mission_" + index + "_Reward_Wait").gameObject.SetActive(false);
		Mission_Substances.transform.FindChild("Mission_" + index + "_Cleared").gameObject.SetActive(true);
		GlobalFunc.LocalLanguagePopup("107");
	}

	private void RecvAquariumListOK(string newpacket)
	{
		// Rebuilds the aquarium slot grid from an aquarium list packet, then restores the selected
		// aquarium or falls back to the base one. It then refreshes that aquarium's fish and gold
		// display, and SharedObject2.currAquaEvent decides whether the fish list is requested
		// again or only patched.
		AquariumListOK slotInfo = new AquariumListOK();
		slotInfo = LitJson.JsonMapper.ToObject<AquariumListOK>(newpacket);

		int iGridCount = GameObject.Find("AquaManager").GetComponent<AquariumManager>().AquariumGrid.transform.childCount;
		for (int i = 0; i < iGridCount; i++)
		{
			Transform tChild = GameObject.Find("AquaManager").GetComponent<AquariumManager>().AquariumGrid.transform.GetChild(i);
			DestroyObject(tChild.gameObject);
		}
		GameObject.Find("AquaManager").GetComponent<AquariumManager>().AquariumGrid.SetActive(false);
		GameObject.Find("AquaManager").GetComponent<AquariumManager>().AquariumGrid.SetActive(true);
	
		AquariumManager aquaCom = GameObject.Find("AquaManager").GetComponent<AquariumManager>();

		bool bdefaultpos = false;
		GameObject selectobj = null;
		for (int i = 0; i < slotInfo.aquarium_list.Count; i++)
		{
			AquariumInfo m_AquaInfo = new AquariumInfo();
			m_AquaInfo.aquarium_id = slotInfo.aquarium_list[i].aquarium_id;
			m_AquaInfo.aquarium_nm = slotInfo.aquarium_list[i].aquarium_nm;
			m_AquaInfo.max_fish_cnt = slotInfo.aquarium_list[i].max_fish_cnt;
			m_AquaInfo.max_gold = slotInfo.aquarium_list[i].max_gold;
			m_AquaInfo.aquarium_seq = slotInfo.aquarium_list[i].aquarium_seq;
			m_AquaInfo.curr_fish_cnt = slotInfo.aquarium_list[i].curr_fish_cnt;
			m_AquaInfo.aquarium_id = slotInfo.aquarium_list[i].aquarium_id;
			m_AquaInfo.curr_gold = slotInfo.aquarium_list[i].curr_gold;
			m_AquaInfo.gold_per_sec = slotInfo.aquarium_list[i].gold_per_sec;
			m_AquaInfo.base_yn = slotInfo.aquarium_list[i].base_yn;
			m_AquaInfo.sell_cost = slotInfo.aquarium_list[i].sell_cost;
			// For the aquarium recorded in buyAquaid, a pending AddToAquaFailFish adds one to the
			// shown fish count, so "4" becomes "5". Both markers are then cleared, so this happens
			// only once.
			if (m_AquaInfo.aquarium_id == SharedObject2.GetInstance().buyAquaid)
			{
				if (SharedObject2.GetInstance().AddToAquaFailFish != string.Empty)
				{
					int d = System.Convert.ToInt32(m_AquaInfo.curr_fish_cnt) + 1;
					m_AquaInfo.curr_fish_cnt = d.ToString();
					SharedObject2.GetInstance().AddToAquaFailFish = string.Empty;
				}
				SharedObject2.GetInstance().buyAquaid = string.Empty;
			}
			aquaCom.AddAquarium(m_AquaInfo);

			//기본양식 체크
			if (SharedObject2.GetInstance().selectAquaSeq == m_AquaInfo.aquarium_seq)
			{
				bdefaultpos = true;
			}
		}

		// Empty slots are padded with buy buttons up to 15: with 4 aquariums, 11 buttons are
		// added; with 15 or more, none.
		for (int i = slotInfo.aquarium_list.Count; i < 15; i++)
		{
			aquaCom.AddAquaBuyBtn();
		}

		// When no listed aquarium has selectAquaSeq, the selection and its info fall back to
		// baseAqua and both of its selection sprites are turned on.
		if (!bdefaultpos)
		{
			//기본 수족관위치 선택으로 설정
			SharedObject2.GetInstance().prevSelectAqua = SharedObject2.GetInstance().baseAqua;
			SharedObject2.GetInstance().prevSelectAquaInfo = SharedObject2.GetInstance().baseAquaInfo;
			SharedObject2.GetInstance().prevSelectAqua.transform.Find("Sprite (icon_represent)").gameObject.SetActive(true);
			SharedObject2.GetInstance().prevSelectAqua.transform.Find("Sprite (bg_aquaselect)").gameObject.SetActive(true);
		}

		if (SharedObject2.GetInstance().prevSelectAqua != null)
		{
			AquariumInfo info = SharedObject2.GetInstance().prevSelectAquaInfo;

			//인벤토리 갱신
			PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			// GetGold and SetBaseAqua need no fish refresh, and SellFish and FishMove remove only
			// the fish with curFishSeq. Any other event requests the full fish list for the
			// selected aquarium.
			if (SharedObject2.GetInstance().currAquaEvent == AquaEvent.GetGold || SharedObject2.GetInstance().currAquaEvent == AquaEvent.SetBaseAqua || SharedObject2.GetInstance().currAquaEvent == AquaEvent.SellFish || SharedObject2.GetInstance().currAquaEvent == AquaEvent.FishMove)
			{
				if (SharedObject2.GetInstance().currAquaEvent == AquaEvent.SellFish || SharedObject2.GetInstance().currAquaEvent == AquaEvent.FishMove)
				{
					//물고기부분만 갱신
					int iFishGridCount = aquaCom.FishGrid.transform.childCount;
					for (int i = 0; i < iFishGridCount; i++)
					{
						Transform tChild = aquaCom.FishGrid.transform.GetChild(i);
						// Only the first grid child whose aquafishcom seq matches curFishSeq,
						// compared as text, is destroyed; the same rule is applied to the 3D crowd
						// below.
						if (SharedObject2.GetInstance().curFishSeq == tChild.gameObject.GetComponent<aquafishcom>().seq.ToString())
						{
							DestroyObject(tChild.gameObject);
							break;
						}
					}
					aquaCom.FishGrid.SetActive(false);
					aquaCom.FishGrid.SetActive(true);
					aquaCom.FishGrid.GetComponent<UIGrid>().repositionNow = true;

					SharedObject2.GetInstance().ResetGrid(aquaCom.FishGrid);
					//수조3D갱신
					GameObject FishParent = GameObject.Find("FishCrowd");
					int FishCount = FishParent.transform.childCount;
					for (int i = 0; i < FishCount; i++)
					{
						Transform tChild = FishParent.transform.GetChild(i);
						if (SharedObject2.GetInstance().curFishSeq == tChild.gameObject.GetComponent<aquafishcom>().seq.ToString())
						{
							DestroyObject(tChild.gameObject);
							break;
						}
					}
				}
			}
			else
			{
				sender.SendAquariumFishList(info.aquarium_seq);
			}

			// 수족관 골드 정보 갱신
			int currGold = (int)Convert.ToSingle(info.curr_gold);
			GameObject.Find("AquariumObj").GetComponent<AquariumObj>().Obj1.transform.Find("Label_Currgold").gameObject.GetComponent<UILabel>().text = "" + currGold;
			GameObject.Find("AquariumObj").GetComponent<AquariumObj>().Obj1.transform.Find("Label_Maxgold").gameObject.GetComponent<UILabel>().text = info.max_gold;
			// Hourly gold is gold_per_sec times 3600, formatted with no decimals: 0.5 per second
			// shows as 1800.
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Fish_Supply_Value/Label_hourgoldnum").gameObject.GetComponent<UILabel>().text = (Convert.ToSingle(info.gold_per_sec) * 3600).ToString("f0");
		}

		// The draggable panel is reset and the grid repositioned in every case, including when no
		// selection exists.
		aquaCom.AquariumGrid.transform.parent.gameObject.GetComponent<UIDraggablePanel>().ResetPosition();
		aquaCom.AquariumGrid.GetComponent<UIGrid>().repositionNow = true;
	}

	//수족관 그리드 갱신
	private void RecvAquariumFishListOK(string newpacket)
	{
		// Shows one aquarium's fish. It sets the hourly and max gold labels and picks the
		// background named by the AquaBackTable row for aquarium_id. It then rebuilds the fish
		// grid and the 3D crowd from fish_list, using the normal top bar rather than the event
		// one.
		AquariumManager aquaCom = GameObject.Find("AquaManager").GetComponent<AquariumManager>();
		AquariumFishInfoOK Aqua_Fishlist = new AquariumFishInfoOK();
		Aqua_Fishlist = LitJson.JsonMapper.ToObject<AquariumFishInfoOK>(newpacket);
		string aquarium_id = Aqua_Fishlist.aquarium_info.aquarium_id;
		string aquarium_nm = Aqua_Fishlist.aquarium_info.aquarium_nm;
		string aquarium_seq = Aqua_Fishlist.aquarium_info.aquarium_seq;
		string base_yn = Aqua_Fishlist.aquarium_info.base_yn;
		GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Fish_Supply_Value/Label_hourgoldnum").gameObject.GetComponent<UILabel>().text = (Convert.ToSingle(Aqua_Fishlist.aquarium_info.gold_per_sec) * 3600).ToString("f0");
        
		GameObject.Find("AquariumObj").GetComponent<AquariumObj>().Obj1.transform.Find("Label_Maxgold").gameObject.GetComponent<UILabel>().text = Aqua_Fishlist.aquarium_info.max_gold;
		bool bFind = false;
		AquaBackInfo info = null;
		// Linear search for the first row whose ID equals aquarium_id; if none matches, info keeps
		// the last row examined, or null when the table is empty.
		for (int i = 0; i < AquaBackTable.AquaBacklist.Count; i++)
		{
			info = AquaBackTable.AquaBacklist[i];
			if (info.ID == aquarium_id)
			{
				bFind = true;
				break;
			}
		}
		if (bFind)
		{
			GameObject AquariumFishCamera = GameObject.Find("AquaManager").GetComponent<AquariumManager>().AquaUICamera;
			AquariumFishCamera.transform.Find("AquaEvent").gameObject.SetActive(false);
			AquariumFishCamera.transform.Find("Aqua1").gameObject.SetActive(false);
			AquariumFishCamera.transform.Find("Aqua2").gameObject.SetActive(false);
			AquariumFishCamera.transform.Find("Aqua3").gameObject.SetActive(false);
			AquariumFishCamera.transform.Find(info.Back).gameObject.SetActive(true);
			// In asset bundle mode, the matching background under fish_list is also shown, and its
			// name and the AquaFishLoading flag are stored on the singleton.
			if (SharedObject2.GetInstance().m_IsAssetBundle)
			{
				GameObject.Find("fish_list").transform.FindChild("Camera/Anchor - Center").transform.FindChild(info.Back).gameObject.SetActive(true);
				SharedObject2.GetInstance().LoadingBackName = info.Back;
				SharedObject2.GetInstance().AquaFishLoading = true;
			}
		}



		// AquaFishLoadingCount is set from the list size before the empty check, so it is 0 for an
		// empty aquarium.
		SharedObject2.GetInstance().AquaFishLoadingCount = Aqua_Fishlist.fish_list.Count;
		if (Aqua_Fishlist.fish_list.Count == 0)
		{
			int iGridCount = aquaCom.FishGrid.transform.childCount;
			for (int i = 0; i < iGridCount; i++)
			{
				Transform tChild = aquaCom.FishGrid.transform.GetChild(i);
				DestroyObject(tChild.gameObject);
			}
			GameObject FishParent = GameObject.Find("FishCrowd");
			int FishCount = FishParent.transform.childCount;
			for (int i = 0; i < FishCount; i++)
			{
				Transform tChild = FishParent.transform.GetChild(i);
				DestroyObject(tChild.gameObject);
			}
			GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(false);
			SharedObject2.GetInstance().showwaitloadingback = false;
			// The empty branch hides the fish_list background named by info.Back and returns
			// before the top bar, the fish count or pathlist are touched.
			GameObject.Find("fish_list").transform.FindChild("Camera/Anchor - Center").transform.FindChild(info.Back).gameObject.SetActive(false);
			return;
		}
		int iGridCount2 = aquaCom.FishGrid.transform.childCount;
		for (int i = 0; i < iGridCount2; i++)
		{
			Transform tChild = aquaCom.FishGrid.transform.GetChild(i);
			DestroyObject(tChild.gameObject);
		}
		aquaCom.FishGrid.SetActive(false);
		aquaCom.FishGrid.SetActive(true);
		//수족관 바뀌면 기존 3D물고기 다삭제
		GameObject FishParent2 = GameObject.Find("FishCrowd");
		int FishCount2 = FishParent2.transform.childCount;
		for (int i = 0; i < FishCount2; i++)
		{
			Transform tChild = FishParent2.transform.GetChild(i);
			DestroyObject(tChild.gameObject);
		}

		// pathlist is cleared only when fish are present, right before the new fish are added.
		AquariumManager.pathlist.Clear();
		//수족관은 일반수족관으로 고정
		aquaCom.normalAquaFishTop.SetActive(true);
		aquaCom.eventAquaFishTop.SetActive(false);
		//fish_cnt 정보 넣어줌 30 -> 0 처리용(물고기판매,이전)
		SharedObject2.GetInstance().m_AquaFishCnt = Aqua_Fishlist.fish_list.Count;
		aquaCom.normalAquaFishTop.transform.Find("Label_Now_Fish").gameObject.GetComponent<UILabel>().text = Aqua_Fishlist.fish_list.Count.ToString();

		for (int i = 0; i < Aqua_Fishlist.fish_list.Count; i++)
		{
			// AquaFishRecvInfo is declared without new, so it is a struct and every field must be
			// assigned before it is passed on; a field added to the struct needs a line here, or
			// the code will not compile.
			AquaFishRecvInfo FirstInfo;
			FirstInfo.seq = Aqua_Fishlist.fish_list[i].fishing_seq;
			FirstInfo.ID = Aqua_Fishlist.fish_list[i].fish_id;
			FirstInfo.fishname = Aqua_Fishlist.fish_list[i].k_name;
			FirstInfo.weight = Aqua_Fishlist.fish_list[i].weight;
			FirstInfo.clear_dt = Aqua_Fishlist.fish_list[i].clear_dt;
			FirstInfo.base_cost = Aqua_Fishlist.fish_list[i].base_cost;
			FirstInfo.rarity = Aqua_Fishlist.fish_list[i].rarity;
			FirstInfo.sell_cost = Aqua_Fishlist.fish_list[i].sell_cost;
			FirstInfo.height = Aqua_Fishlist.fish_list[i].height;
			FirstInfo.ex_cost = Aqua_Fishlist.fish_list[i].ex_cost;
			FirstInfo.grade = Aqua_Fishlist.fish_list[i].grade;
			FirstInfo.max_clone_qty = Aqua_Fishlist.fish_list[i].max_clone_qty;
			FirstInfo.curr_clone_qty = Aqua_Fishlist.fish_list[i].curr_clone_qty;
			FirstInfo.gold_per_hour = Aqua_Fishlist.fish_list[i].gold_per_hour;


			// Each fish goes to the 3D crowd with its list index and height, and to the UI grid as
			// an info prefab.
			aquaCom.Add3DFish(FirstInfo.seq, System.Convert.ToInt32(FirstInfo.ID), i,FirstInfo.height);
			aquaCom.AddFishInfoPrefab(FirstInfo);
		}
		aquaCom.FishGrid.GetComponent<UIGrid>().repositionNow = true;

		SharedObject2.GetInstance().ResetGrid(aquaCom.FishGrid);
		GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(false);
		SharedObject2.GetInstance().showwaitloadingback = false;
	}

	//수족관 기본수족관 설정
	private void RecvAquariumSetBaseOK(string newpacket)
	{
		// Requests the aquarium list again and marks the pending event as SetBaseAqua, which
		// RecvAquariumListOK reads to skip the fish list request and update only the gold labels.
		// Popup 109 is shown right away.
		PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		sender.SendAquariumList();
		SharedObject2.GetInstance().currAquaEvent = AquaEvent.SetBaseAqua;
		GlobalFunc.LocalLanguagePopup("109");
	}

	//수족관 판매
	private void RecvAquariumSellOK(string newpacket)
	{
		// Requests both the aquarium list and the main info for the aquarium buy scene.
		// currAquaEvent is left unchanged, so RecvAquariumListOK acts on whatever event was
		// already set.
		PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		sender.SendAquariumList();
		sender.SendMainInfo(eScene.SCENE_AQUA_BUY);
	}

	// 물고기 이동 송신 반환
	private void RecvAquaMoveFishOK(string newPacket)
	{
		// Requests the aquarium list, closes the move popup and the fish info, and shows the
		// current fish count minus one, so "12" becomes 11. The per-fish removal in
		// RecvAquariumListOK depends on currAquaEvent being FishMove, which this method does not
		// set.
		PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		sender.SendAquariumList();
		AquariumManager aquaCom = GameObject.Find("AquaManager").GetComponent<AquariumManager>();
		aquaCom.MoveAquaPopup.SetActive(false);
		aquaCom.FishInfo.SetActive(false);
		int iFish = Convert.ToInt32(SharedObject2.GetInstance().prevSelectAquaInfo.curr_fish_cnt);
		--iFish;
		aquaCom.normalAquaFishTop.transform.Find("Label_Now_Fish").gameObject.GetComponent<UILabel>().text = iFish.ToString();
		GlobalFunc.LocalLanguagePopup("84");
	}
}
