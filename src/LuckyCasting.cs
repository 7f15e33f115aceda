/*
 * Loads the Lucky_Casting table into a static list of item id, name and probability rows and
 * returns an item's probability as an int. Start clears the list, parses the text, skips the
 * header row and keeps columns 0 to 2.
 */
using UnityEngine;
using System.Collections.Generic;

public class LuckyCasting : MonoBehaviour
{
	public static List<LuckyCastingData> m_LuckyCastingList = new List<LuckyCastingData>();
	CSVReader m_LuckyCasting = new CSVReader();
	
	void Start ()
	{
		m_LuckyCastingList.Clear();
	
		// TextAssetを取得
		TextAsset t = GLOBAL.GetBundleDocumentsData( "Lucky_Casting" );
		// 自前で作成したCSVReaderで読み込み
		m_LuckyCasting.parse( t, false );
		
		for( int row = 0; row < m_LuckyCasting.row; row++ )
		{
			if( row == 0 )
				continue;
			
			// 格納
			LuckyCastingData tSaveData = new LuckyCastingData();
			
			for( int column = 0; column < m_LuckyCasting.column; column++ )
			{
				string GetData = m_LuckyCasting.get_row_array( row )[column];
				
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
			m_LuckyCastingList.Add( tSaveData );
		}
	}

	/// <summary>
	/// The probability stays a string until lookup: Convert.ToInt32 turns "15" into 15, returns 0
	/// for a null cell and throws FormatException for text such as "1.5". An unknown id also yields
	/// 0.
	/// </summary>
	public int GetLuckyProbabilityByItemID( string itemID )
	{
		foreach( LuckyCastingData tLuckyCastingData in m_LuckyCastingList )
		{
			if( tLuckyCastingData.m_ItemID == itemID )
			{
				return System.Convert.ToInt32( tLuckyCastingData.m_Probability );
			}
		}

		return 0;
	}
}
