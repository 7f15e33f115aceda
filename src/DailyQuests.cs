/*
 * Loads the "dailyquest" CSV from the bundle into the static Questlist, one QuestInfo per data row
 * with the header row skipped, and maps columns 0 to 13 onto its fields. Other scripts look up
 * entries by idx through GetQuestInfo and edit the returned object in place.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyQuests : MonoBehaviour {
	// quest csv 파일을 읽어 오기
	private CSVReader quest_script = new CSVReader();
	
	public static List<QuestInfo> Questlist = new List<QuestInfo>();	
	void Start()
	{
		// The list is static and never cleared here, so it is filled only once. Any later Start,
		// including after a scene reload, returns at this line.
		if (Questlist.Count > 0) { return; }
		// 번들로 처리 
		TextAsset temp = GLOBAL.GetBundleDocumentsData("dailyquest");
		quest_script.parse(temp, false);
		// csv 파일내용 Questlist 에 추가 하기 
		for (int i=0; i<quest_script.row; i++)
		{
			// 헤더부분은 제외 
			if(i == 0) { continue;}
			QuestInfo info = new QuestInfo();
			// Columns past 13 fall through the switch and are ignored. Fields for missing columns
			// stay null.
			for( int j = 0 ; j < quest_script.column ; ++j )
			{
				string val = quest_script.get_row_array(i)[j];
				switch(j)
				{
					case 0: info.idx = val;     break;
					case 1: info.name = val;     break;
					case 2: info.npcname = val;	  break;
					case 3: info.BC = val;      break;   
					case 4: info.condition = val;  break;   
					case 5: info.level = val;  break;   
					case 6: info.comp_type = val;  break;   
					case 7: info.comp_cond = val;  break;   
					case 8: info.comp_num = val;  break;   
					case 9: info.exp = val;  break;   
					case 10: info.gold = val;  break;   
			        case 11: info.cash = val;  break;   
			        case 12: info.skip_price = val;  break;  
			        case 13: info.condition_icon = val;  break;    
		        
				}
			}
			// 리스트에 추가 
			Questlist.Add(info);
		}
		
	}	
	
	//퀘스트 리스트 얻기	
	public List<QuestInfo> GetQuestList()
	{
		return Questlist;
	}	
	
	
	/// <summary>
	/// Linear scan that returns the first entry whose idx equals quest_id, or null if none matches.
	/// The returned object is shared and is not a copy.
	/// </summary>
	public QuestInfo GetQuestInfo(string quest_id)
	{
		foreach(QuestInfo info in Questlist)
		{
			if(info.idx == quest_id)
			{
				return info;
			}
		}
		
		return null;
		
	}
	
}
