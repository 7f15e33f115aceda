using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads the strength bonus per potential factor ("Fish_AddStrength": compare value, grow value, ascending).
/// </summary>
public class FishAddStrengthTable : MonoBehaviour
{
	public static List<AddStrengthTableInfo> m_AddStrengthTableInfoList = new List<AddStrengthTableInfo>();
	CSVReader m_TableScript = new CSVReader();

	void Start()
	{
		m_AddStrengthTableInfoList.Clear();

		m_TableScript.parse(GLOBAL.GetBundleDocumentsData("Fish_AddStrength"), false);
		// Row 0 is the header.
		for (int i = 1; i < m_TableScript.row; i++)
		{
			AddStrengthTableInfo info = new AddStrengthTableInfo();
			info.m_CompareValue = m_TableScript.get_row_array(i)[0];
			info.m_GrowValue = m_TableScript.get_row_array(i)[1];
			m_AddStrengthTableInfoList.Add(info);
		}
	}

	/// <summary>
	/// The grow value (a fraction) of the last row whose compare value is at most factor; "0" below
	/// the first row.
	/// </summary>
	public string GetFishAddStrengthValue(string factor)
	{
		string value = "0";
		foreach (AddStrengthTableInfo info in m_AddStrengthTableInfoList)
		{
			if (System.Convert.ToSingle(info.m_CompareValue) <= System.Convert.ToSingle(factor))
				value = info.m_GrowValue;
		}
		return value;
	}
}
