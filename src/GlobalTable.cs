/*
 * Keeps a shared static list of fish-state name/value rows and looks values up by name. Start
 * empties the list and, when asset bundles are in use, asks the scene's AssetBundleLoad to fetch
 * the Global_Table text; Start itself adds no rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class GlobalTable : MonoBehaviour
{
	public static List<GlobalTableData> m_GlobalTableList = new List<GlobalTableData>();
	CSVReader m_GlobalTableScript = new CSVReader();

	void Start ()
	{
		m_GlobalTableList.Clear();
		
		if (SharedObject2.GetInstance().m_IsAssetBundle)
		{
			GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion( "Txt", "Global_Table", -1, 0 );
		}
	}

	/// <summary>
	/// Linear scan where the first row whose name equals type wins; null means no match, including
	/// when the list is still empty.
	/// </summary>
	public string GetFishStateValueByType( string type )
	{
		foreach( GlobalTableData tGlobalTableData in m_GlobalTableList )
		{
			if( tGlobalTableData.m_FishStateName == type )
			{
				return tGlobalTableData.m_FishStateValue;
			}
		}

		return null;
	}
}
