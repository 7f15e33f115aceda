/*
 * Loads the Hiden_Collection table from bundled documents into a static list of names and answers
 * whether a given collection name is in it. Start clears the list, parses the text with CSVReader,
 * skips the header row and keeps only the second column of each row.
 */
using UnityEngine;
using System.Collections.Generic;

public class HidenCollectionTable : MonoBehaviour
{
	public static List<HidenCollectionData> m_HidenCollectionList = new List<HidenCollectionData>();
	CSVReader m_HidenCollectionScript = new CSVReader();
	
	// Use this for initialization
	void Start ()
	{
		m_HidenCollectionList.Clear();
	
		// TextAssetを取得
		TextAsset t = GLOBAL.GetBundleDocumentsData( "Hiden_Collection" );
		// 自前で作成したCSVReaderで読み込み
		m_HidenCollectionScript.parse( t, false );
		
		// Row 0 is the header, so a table of N rows yields N-1 entries.
		for( int row = 0; row < m_HidenCollectionScript.row; row++ )
		{
			if( row == 0 )
				continue;
			
			// 格納
			HidenCollectionData tSaveData = new HidenCollectionData();
			
			for( int column = 0; column < m_HidenCollectionScript.column; column++ )
			{
				string GetData = m_HidenCollectionScript.get_row_array( row )[column];
				
				// Only column 1 is stored; every other column is read and ignored.
				switch( column )
				{
				case 1:
					{
						tSaveData.m_CollectionName = GetData;
					}
					break;
				}
			}
			m_HidenCollectionList.Add( tSaveData );
		}
	}

	/// <summary>
	/// Exact, case-sensitive string match; returns false when the list is empty.
	/// </summary>
	public bool IsHidenCollection( string CollectionName )
	{
		foreach( HidenCollectionData tHidenCollectionData in m_HidenCollectionList )
		{
			if( tHidenCollectionData.m_CollectionName == CollectionName )
			{
				return true;
			}
		}

		return false;
	}
}
