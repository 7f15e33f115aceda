using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads the skill levels ("Skill_Table": type, level, cooltime, value). Type 1 is the up skill,
/// 2 the left/right skill, 3 the down skill.
/// </summary>
public class SkillTable : MonoBehaviour
{
	public static Dictionary<string, string[]> m_SkillList = new Dictionary<string, string[]>();
	CSVReader m_SkillScript = new CSVReader();

	void Start()
	{
		m_SkillList.Clear();

		m_SkillScript.parse(GLOBAL.GetBundleDocumentsData("Skill_Table"), false);
		// Row 0 is the header.
		for (int i = 1; i < m_SkillScript.row; i++)
		{
			string[] v = m_SkillScript.get_row_array(i);
			m_SkillList[v[0] + "_" + v[1]] = v;
		}
	}

	/// <summary>
	/// null when the skill level is not in the table.
	/// </summary>
	public string GetSkillCooltime(int type, int lev)
	{
		string[] v;
		return m_SkillList.TryGetValue(type + "_" + lev, out v) ? v[2] : null;
	}

	public string GetSkillValue(int type, int lev)
	{
		string[] v;
		return m_SkillList.TryGetValue(type + "_" + lev, out v) ? v[3] : null;
	}
}
