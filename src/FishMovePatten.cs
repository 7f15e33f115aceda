using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads the fighting fish's move pattern per fish type ("Fish_MovePatten": FishType,
/// ReversMovePer, FishStayPer, FishMoveMin, FishMoveMax).
/// </summary>
public class FishMovePatten : MonoBehaviour
{
	public static List<FishMovePattenData> m_FishMovePattenList = new List<FishMovePattenData>();
	CSVReader m_FishMovePattenScript = new CSVReader();

	void Start()
	{
		m_FishMovePattenList.Clear();

		m_FishMovePattenScript.parse(GLOBAL.GetBundleDocumentsData("Fish_MovePatten"), false);
		// Row 0 is the header.
		for (int i = 1; i < m_FishMovePattenScript.row; i++)
		{
			string[] v = m_FishMovePattenScript.get_row_array(i);
			FishMovePattenData data = new FishMovePattenData();
			data.m_FishType = v[0];
			data.m_ReversMovePer = v[1];
			data.m_FishStayPer = v[2];
			data.m_FishMoveMin = v[3];
			data.m_FishMoveMax = v[4];
			m_FishMovePattenList.Add(data);
		}
	}

	/// <summary>
	/// The pattern of fish type "1".."4"; an empty pattern when the type is not in the table.
	/// </summary>
	public FishMovePattenData GetFishMovePattenValueByType(string fishType)
	{
		foreach (FishMovePattenData data in m_FishMovePattenList)
		{
			if (data.m_FishType == fishType)
				return data;
		}
		return new FishMovePattenData();
	}
}
