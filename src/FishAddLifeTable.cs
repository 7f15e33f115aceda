using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads the life bonus per potential factor ("Fish_AddLife": compare value, grow value, ascending).
/// </summary>
public class FishAddLifeTable : MonoBehaviour
{
	public static List<AddLifeTableInfo> m_AddLifeTableInfoList = new List<AddLifeTableInfo>();
	CSVReader m_TableScript = new CSVReader();

	void Start()
	{
		m_AddLifeTableInfoList.Clear();

		m_TableScript.parse(GLOBAL.GetBundleDocumentsData("Fish_AddLife"), false);
		// Row 0 is the header.
		for (int i = 1; i < m_TableScript.row; i++)
		{
			AddLifeTableInfo info = new AddLifeTableInfo();
			info.m_CompareValue = m_TableScript.get_row_array(i)[0];
			info.m_GrowValue = m_TableScript.get_row_array(i)[1];
			m_AddLifeTableInfoList.Add(info);
		}
	}

	/// <summary>
	/// The grow value (a fraction) of the last row whose compare value is at most factor; "0" below
	/// the first row.
	/// </summary>
	public string GetFishAddLifeValue(string factor)
	{
		string value = "0";
		foreach (AddLifeTableInfo info in m_AddLifeTableInfoList)
		{
			if (System.Convert.ToSingle(info.m_CompareValue) <= System.Convert.ToSingle(factor))
				value = info.m_GrowValue;
		}
		return value;
	}
}
