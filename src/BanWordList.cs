using UnityEngine;
using System.Collections.Generic;

public class BanWordInfo {
	public string idx;
	public string word;
}

/// <summary>
/// Fills a static list shared across scenes. Start clears it before loading the table.
/// </summary>
public class BanWordList : MonoBehaviour {
			
	// 테이블 {} 안에 있는 데이터만 읽는다. 
	CSVReader banword_script = new CSVReader();
	public static List<BanWordInfo> BanWordlist = new List<BanWordInfo>();
	
	// Use this for initialization
	void Start () {
		BanWordlist.Clear();
		TextAsset banwordAsset = GLOBAL.GetBundleDocumentsData("BanWordList");
		
		// 예약닉네임리스트 받아오기.
		banword_script.parse(banwordAsset, false);
		for( int i = 0; i < banword_script.row ; ++i )
		{
			// Row 0 is the header row.
			if(i==0)
				continue;
			
			BanWordInfo banword_Info = new BanWordInfo();
			for(int j=0; j<banword_script.column ; ++j) {
				
				string columnData = banword_script.get_row_array(i)[j];
				// Columns beyond the second are ignored.
				switch (j)
				{
					case 0:
						banword_Info.idx = columnData;
						break;
					case 1:
						banword_Info.word = columnData;
						break;
				}
			}
			BanWordlist.Add(banword_Info);
		}
		
	}
}
