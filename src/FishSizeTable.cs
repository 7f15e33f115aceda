using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads the model scale per fish height ("Fish_Size": min_height, max_height, scale, aqua_scale;
/// a row covers min &lt;= height &lt; max).
/// </summary>
public class FishSizeTable : MonoBehaviour
{
	public static List<string[]> m_FishSizeList = new List<string[]>();
	CSVReader m_FishSizeScript = new CSVReader();

	void Start()
	{
		m_FishSizeList.Clear();

		m_FishSizeScript.parse(GLOBAL.GetBundleDocumentsData("Fish_Size"), false);
		// Row 0 is the header.
		for (int i = 1; i < m_FishSizeScript.row; i++)
			m_FishSizeList.Add(m_FishSizeScript.get_row_array(i));
	}

	/// <summary>
	/// Scale of a caught fish of this height; 1 when no row covers it.
	/// </summary>
	public float GetFishScale(float height)
	{
		return GetScale(height, 2);
	}

	/// <summary>
	/// Scale of the fish in the aquarium.
	/// </summary>
	public float GetFishAquaScale(float height)
	{
		return GetScale(height, 3);
	}

	float GetScale(float height, int column)
	{
		foreach (string[] v in m_FishSizeList)
		{
			if (System.Convert.ToSingle(v[0]) <= height && height < System.Convert.ToSingle(v[1]))
				return System.Convert.ToSingle(v[column]);
		}
		return 1f;
	}
}
