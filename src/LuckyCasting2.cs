/*
 * Loads the Lucky_Casting2 table into its own static list, separate from LuckyCasting's, and
 * returns an item's probability as an int. Start clears the list, parses the text, skips the
 * header row and keeps columns 0 to 2 as id, name and probability.
 */
using UnityEngine;
using System.Collections.Generic;

public class LuckyCasting2 : MonoBehaviour
{
	public static List<LuckyCastingData2> m_LuckyCastingList2 = new List<LuckyCastingData2>();
	CSVReader m_LuckyCasting2 = new CSVReader();
	
	void Start ()
	{
		m_LuckyCastingList2.Clear();
	
		// TextAssetを取得
		TextAsset t = GLOBAL.GetBundleDocumentsData( "Lucky_Casting2" );
		// 自前で作成したCSVReaderで読み込み
		m_LuckyCasting2.parse( t, false );
		
		for( int row = 0; row < m_LuckyCasting2.row; row++ )
		{
			if( row == 0 )
				continue;
			
			// 格納
			LuckyCastingData2 tSaveData = new LuckyCastingData2();
			
			for( int column = 0; column < m_LuckyCasting2.column; column++ )
			{
				string GetData = m_LuckyCasting2.get_row_array( row )[column];
				
				switch( column )
				{
				case 0:
					tSaveData.m_ItemID = GetData;
					break;
				case 1:
					tSaveData.m_ItemName = GetData;
					break;
				case 2:
					tSaveData.m_Probability = GetData;
					break;
				}
			}
			m_LuckyCastingList2.Add( tSaveData );
		}
	}

	/// <summary>
	/// Converts the first matching row's probability with Convert.ToInt32, so "30" gives 30; a null
	/// cell gives 0, a non-integer cell throws, and an unknown id gives 0.
	/// </summary>
	public int GetLuckyProbabilityByItemID( string itemID )
	{
		foreach( LuckyCastingData2 tLuckyCastingData in m_LuckyCastingList2 )
		{
			if( tLuckyCastingData.m_ItemID == itemID )
			{
				return System.Convert.ToInt32( tLuckyCastingData.m_Probability );
			}
		}

		return 0;
	}
}
