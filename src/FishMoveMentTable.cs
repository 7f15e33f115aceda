using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads the movement bonus per potential factor ("Fish_AddMoveMent": compare value, grow value, ascending).
/// </summary>
public class FishMoveMentTable : MonoBehaviour
{
	public static List<AddMoveMentTableInfo> m_AddMoveMentTableInfoList = new List<AddMoveMentTableInfo>();
	CSVReader m_TableScript = new CSVReader();

	void Start()
	{
		m_AddMoveMentTableInfoList.Clear();

		m_TableScript.parse(GLOBAL.GetBundleDocumentsData("Fish_AddMoveMent"), false);
		// Row 0 is the header.
		for (int i = 1; i < m_TableScript.row; i++)
		{
			AddMoveMentTableInfo info = new AddMoveMentTableInfo();
			info.m_CompareValue = m_TableScript.get_row_array(i)[0];
			info.m_GrowValue = m_TableScript.get_row_array(i)[1];
			m_AddMoveMentTableInfoList.Add(info);
		}
	}

	/// <summary>
	/// The grow value (a fraction) of the last row whose compare value is at most factor; "0" below
	/// the first row.
	/// </summary>
	public string GetFishAddMoveMentValue(string factor)
	{
		string value = "0";
		foreach (AddMoveMentTableInfo info in m_AddMoveMentTableInfoList)
		{
			if (System.Convert.ToSingle(info.m_CompareValue) <= System.Convert.ToSingle(factor))
				value = info.m_GrowValue;
		}
		return value;
	}
}
