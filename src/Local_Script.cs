/*
 * Loads the CSV named by filename into LocalTokenlist as idx/kr/jp rows, skipping the header row.
 * It then writes the kr text into each label in Local_List, pairing them by position.
 */
using UnityEngine;
using System.Collections.Generic;

public class LocalTokenInfo
{
	public string idx;
	public string kr;
	public string jp;	
}


public class Local_Script : MonoBehaviour {
	public string filename;
	private CSVReader skill_script = new CSVReader();
	public List<LocalTokenInfo> LocalTokenlist = new List<LocalTokenInfo>();
	
	public List<GameObject> Local_List = new List<GameObject>();
	
	void Start()
	{
		TextAsset temp = GLOBAL.GetBundleDocumentsData(filename);
		
		skill_script.parse(temp, false);
		
		for (int i=0; i<skill_script.row; i++)
		{
			// 헤더부분은 제외 
			if(i == 0) { continue;}
			
			LocalTokenInfo info = new LocalTokenInfo();
			for( int j = 0 ; j < skill_script.column ; ++j )
			{
				string val = skill_script.get_row_array(i)[j];
				switch(j)
				{
					case 0: info.idx = val;     break;
					case 1: info.kr = val;     break;
					case 2: info.jp = val;  break;   
					
				}
			}
			LocalTokenlist.Add(info);
		}
		
		// Pairing is positional: Local_List[0] gets the first data row (CSV row 1), Local_List[1]
		// the second, and so on. LocalTokenlist must have at least as many entries as Local_List,
		// or indexing throws.
		int cnt = 0;
		// UILabel 셋팅 
		foreach( GameObject list  in Local_List)
		{
			list.GetComponent<UILabel>().text = LocalTokenlist[cnt].kr;
			cnt++;
		}
	}	
}
