/*
 * Groups the main skill UI object with three separate skill GameObjects.
 */
using UnityEngine;

public struct stSkillUI
{
	public GameObject m_MainSkillUI;

	public GameObject m_Skill1;

	public GameObject m_Skill2;

	public GameObject m_Skill3;
}
