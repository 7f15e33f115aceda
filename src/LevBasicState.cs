/*
 * Loads the Lv_Basic_Status table into a static list with one entry per level and offers four
 * lookups by level, each returning one string column. Start clears the list, parses the text,
 * skips the header row and maps columns 0 to 4 to level, tension recovery, tension grow, reeling
 * speed and tension max. The getters compare the stored level string with lev.ToString(), so a
 * level cell of "05" or " 5" never matches 5.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevBasicState : MonoBehaviour
{
	public static List<LEVBASICSTATEINFO> m_LevBasicStateInfoList = new List<LEVBASICSTATEINFO>();
	CSVReader m_LevBasicStateScript = new CSVReader();

	// Use this for initialization
	void Start ()
	{
		m_LevBasicStateInfoList.Clear();
	
		// TextAssetを取得
		TextAsset t = GLOBAL.GetBundleDocumentsData( "Lv_Basic_Status" );
		// 自前で作成したCSVReaderで読み込み
		m_LevBasicStateScript.parse( t, false );
		
		for( int row = 0; row < m_LevBasicStateScript.row; row++ )
		{
			if( row == 0 )
				continue;
			
			// 格納
			LEVBASICSTATEINFO tSaveData = new LEVBASICSTATEINFO();
			
			for( int column = 0; column < m_LevBasicStateScript.column; column++ )
			{
				string GetData = m_LevBasicStateScript.get_row_array( row )[column];

				// Columns beyond index 4 are read but not stored.
				if( column == 0 )
				{
					tSaveData.m_Lev = GetData;
				}
				else if( column == 1 )
				{
					tSaveData.m_TensionRecovery = GetData;
				}
				else if( column == 2 )
				{
					tSaveData.m_TensionGrow = GetData;
				}
				else if( column == 3 )
				{
					tSaveData.m_ReelingSpeed = GetData;
				}
				else if( column == 4 )
				{
					tSaveData.m_TensionMax = GetData;
				}
			}
			
			m_LevBasicStateInfoList.Add( tSaveData );
		}
	}

	/// <summary>
	/// Returns the first matching row's tension recovery, or null when no row has that level.
	/// </summary>
	public string GetTensionRecovery( int lev )
	{
		foreach(LEVBASICSTATEINFO tLevBasicStateInfo in m_LevBasicStateInfoList)
		{
			if(tLevBasicStateInfo.m_Lev == lev.ToString())
			{
				return tLevBasicStateInfo.m_TensionRecovery;
			}
		}
	
		return null;
	}

	/// <summary>
	/// Same scan as GetTensionRecovery but returns tension grow; null when the level is missing.
	/// </summary>
	public string GetTensionGrow( int lev )
	{
		foreach(LEVBASICSTATEINFO tLevBasicStateInfo in m_LevBasicStateInfoList)
		{
			if(tLevBasicStateInfo.m_Lev == lev.ToString())
			{
				return tLevBasicStateInfo.m_TensionGrow;
			}
		}
		
		return null;
	}

	/// <summary>
	/// Same scan, returning reeling speed; null when the level is missing.
	/// </summary>
	public string GetReelingSpeed( int lev )
	{
		foreach(LEVBASICSTATEINFO tLevBasicStateInfo in m_LevBasicStateInfoList)
		{
			if(tLevBasicStateInfo.m_Lev == lev.ToString())
			{
				return tLevBasicStateInfo.m_ReelingSpeed;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Same scan, returning tension max; null when the level is missing.
	/// </summary>
	public string GetTensionMax( int lev )
	{
		foreach(LEVBASICSTATEINFO tLevBasicStateInfo in m_LevBasicStateInfoList)
		{
			if(tLevBasicStateInfo.m_Lev == lev.ToString())
			{
				return tLevBasicStateInfo.m_TensionMax;
			}
		}
		
		return null;
	}
}
