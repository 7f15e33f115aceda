/*
 * Runs when a daily quest button is clicked: it plays a sound, then maps the button's object name
 * to an entry in QuestInfos.EnableSubQuestlist (Button_DailyQuest1 to index 0, Button_DailyQuest3
 * to 1, Button_DailyQuest5 to 2). It stores that entry's quest_seq in SharedObject2 and copies the
 * entry's progress and reward fields onto the matching QuestInfo from DailyQuests. It then opens
 * the quest popup with that QuestInfo. If the name matches none of the three buttons, info stays
 * null and null is still passed to SetQuestInfo.
 */
using UnityEngine;
using System.Collections.Generic;


public class DailyQuestPopup : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger;
	
	void OnClick()
	{
		// 해당 퀘스트의 팝업을 셋팅합니다.
		QuestInfo info = null;
		List<SubQuestInfo> sinfo = QuestInfos.EnableSubQuestlist;
		SubQuestInfo dailyinfo = null;
				
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(40, false);
		if (gameObject.name.Equals("Button_DailyQuest1"))
		{
			// Needs EnableSubQuestlist to hold at least one entry, and at least three for the
			// Button_DailyQuest5 branch, or indexing throws.
			dailyinfo = sinfo[0];
			
			SharedObject2.GetInstance().SelectedQuestSeq = dailyinfo.quest_seq;
			
			info = GameObject.Find("SceneManager").GetComponent<DailyQuests>().GetQuestInfo(dailyinfo.quest_id);
			
			// GetQuestInfo returns the object held in the static DailyQuests.Questlist, so these
			// assignments change the cached entry that later lookups see.
			info.exp = dailyinfo.exp;
			info.skip_price = dailyinfo.skip_price;
			info.curr_num = dailyinfo.curr_num;
			info.comp_num = dailyinfo.comp_num;
			info.comp_type = dailyinfo.comp_type;
			info.comp_cond = dailyinfo.comp_cond;
			
			info.clear =  dailyinfo.success;
			// Only an uncleared quest ("N") is forced to enable "Y"; any other success value
			// leaves enable as it was.
			if (info.clear == "N")
			{
				info.enable = "Y";
			}
		
		}
		else if (gameObject.name.Equals("Button_DailyQuest3"))
		{
			dailyinfo = sinfo[1];	
			
			SharedObject2.GetInstance().SelectedQuestSeq = dailyinfo.quest_seq;
			
			info = GameObject.Find("SceneManager").GetComponent<DailyQuests>().GetQuestInfo(dailyinfo.quest_id);
			
			info.exp = dailyinfo.exp;
			info.skip_price = dailyinfo.skip_price;
			info.curr_num = dailyinfo.curr_num;
			info.comp_num = dailyinfo.comp_num;
			info.comp_type = dailyinfo.comp_type;
			info.comp_cond = dailyinfo.comp_cond;
			
			info.clear =  dailyinfo.success;
			if (info.clear == "N")
			{
				info.enable = "Y";
			}
			
					
		}
		else if (gameObject.name.Equals("Button_DailyQuest5"))
		{
			dailyinfo = sinfo[2];
			
			SharedObject2.GetInstance().SelectedQuestSeq = dailyinfo.quest_seq;
			
			info = GameObject.Find("SceneManager").GetComponent<DailyQuests>().GetQuestInfo(dailyinfo.quest_id);
			
			info.exp = dailyinfo.exp;
			info.skip_price = dailyinfo.skip_price;
			info.curr_num = dailyinfo.curr_num;
			info.comp_num = dailyinfo.comp_num;
			info.comp_type = dailyinfo.comp_type;
			info.comp_cond = dailyinfo.comp_cond;
			
			info.clear =  dailyinfo.success;
			if (info.clear == "N")
			{
				info.enable = "Y";
			}
		}
		
		// The popup is selected first, then filled with the merged info.
		GameObject.Find("PanelQuest").GetComponent<Quest>().SelectQuestPopup();		
		GameObject.Find("PanelQuest").GetComponent<Quest>().SetQuestInfo(false, info);
	}
}
