/*
 * Loads the bait_buff_script table and answers whether a bait is listed for a given region and
 * stage. Start parses the text, skips the header row and stores columns 0 to 2 as region, stage
 * and bait ids.
 */
using UnityEngine;
using System.Collections.Generic;
public class LoadBaitBuffScript : MonoBehaviour {
	CSVReader BaitBuffTable = new CSVReader();	
	/// <summary>
	/// Unlike the other tables this list is per instance and never cleared, so it holds only the
	/// rows added by this component's own Start.
	/// </summary>
	List< BaitBuffData > m_BaitList = new List<BaitBuffData>();
	
	void Start()
	{		
		// TextAssetを取得
		TextAsset t = GLOBAL.GetBundleDocumentsData( "bait_buff_script" );
		// 自前で作成したCSVReaderで読み込み
		BaitBuffTable.parse(t, false);
		
		for(int row = 0; row < BaitBuffTable.row; row++)
		{
			if(row == 0)
				continue;
		
			// 格納
			BaitBuffData tSaveData;
			tSaveData = new BaitBuffData();
			
			for(int column = 0; column < BaitBuffTable.column; column++)
			{
				string GetData = BaitBuffTable.get_row_array(row)[ column ];				
				
				switch(column)
				{
				case 0:
					tSaveData.m_RegionID = GetData;
					break;
				case 1:
					tSaveData.m_StageID = GetData;
					break;
				case 2:
					tSaveData.m_BaitID = GetData;
					break;
				default:
					break;
				}
			}			
			m_BaitList.Add( tSaveData );
		}
	}

	/// <summary>
	/// True only when all three ids match a single row exactly; false before Start has run, since
	/// the list is then empty.
	/// </summary>
	public bool IsStageBait( string regionID, string stageID, string baitID )
	{
		foreach( BaitBuffData tBaitBuffData in m_BaitList )
		{
			if( tBaitBuffData.m_RegionID == regionID &&
			    tBaitBuffData.m_StageID == stageID &&
			    tBaitBuffData.m_BaitID == baitID )
			{
				return true;
			}
		}

		return false;
	}
}
