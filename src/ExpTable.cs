using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads the experience needed per level ("Exp_Table": level, max_exp).
/// </summary>
public class ExpTable : MonoBehaviour
{
	public static Dictionary<string, string> m_MaxExpList = new Dictionary<string, string>();
	CSVReader m_ExpScript = new CSVReader();

	void Start()
	{
		m_MaxExpList.Clear();

		m_ExpScript.parse(GLOBAL.GetBundleDocumentsData("Exp_Table"), false);
		// Row 0 is the header.
		for (int i = 1; i < m_ExpScript.row; i++)
			m_MaxExpList[m_ExpScript.get_row_array(i)[0]] = m_ExpScript.get_row_array(i)[1];
	}

	/// <summary>
	/// The exp that fills level lev; null when the level is not in the table.
	/// </summary>
	public string GetMaxExp(int lev)
	{
		string exp;
		m_MaxExpList.TryGetValue(lev.ToString(), out exp);
		return exp;
	}
}
