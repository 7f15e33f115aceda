/*
 * Loads the loading_tip table into a static list of index/text pairs, looks a tip up by its index
 * string and reports how many tips are loaded. Start parses the text, skips the header row and
 * keeps columns 0 and 1.
 */
using UnityEngine;
using System.Collections.Generic;
public class LoadingTipTable : MonoBehaviour {
	
	/// <summary>
	/// Static; Start clears it before loading the table, so GetLoadingTipSize counts each row once.
	/// </summary>
	public static List< LoadingTipData > LoadingTipList = new List<LoadingTipData>();
	CSVReader LoadingTip_script = new CSVReader();
	
	void Start ()
	{
		LoadingTipList.Clear();
		// TextAssetを取得
		TextAsset t = GLOBAL.GetBundleDocumentsData( "loading_tip" );
		// 自前で作成したCSVReaderで読み込み
		LoadingTip_script.parse(t, false);
		
		// Row 0 is the header, so a file with 11 rows leaves 10 tips.
		for(int row = 0; row < LoadingTip_script.row; row++)
		{
			if(row == 0)
				continue;
			
			// 格納
			LoadingTipData tSaveData;
			
			tSaveData = new LoadingTipData();
			
			for(int column = 0; column < LoadingTip_script.column; column++)
			{
				string GetData = LoadingTip_script.get_row_array(row)[ column ];
				
				switch(column)
				{
				case 0:
					tSaveData.m_TipIndex = GetData;
					break;
				case 1:
					tSaveData.m_TipText = GetData;
					break;
				}
			}
			
			LoadingTipList.Add(tSaveData);
		}
	}

	/// <summary>
	/// CompareTo is a culture-sensitive comparison and returns 0 for a matching index; when nothing
	/// matches, the result is an empty string, not null.
	/// </summary>
	public string GetLoadingTip( string index )
	{
		foreach(LoadingTipData tZombieDataInfo in LoadingTipList)
		{
			if(tZombieDataInfo.m_TipIndex.CompareTo( index ) == 0 )
			{
				return tZombieDataInfo.m_TipText;
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Counts the rows held.
	/// </summary>
	public int GetLoadingTipSize()
	{
		return LoadingTipList.Count;
	}
}
