/*
 * Groups fish info UI objects: the main UI, arrays for critical, critical background, damage, heal
 * and all-way heal, and single distance and feel objects.
 */
using UnityEngine;

public struct stFishInfoUI
{
	public GameObject m_MainFishInfoUI;

	public GameObject[] m_FishCritical;

	public GameObject[] m_FishCriticalBG;

	public GameObject[] m_FishDamage;

	public GameObject[] m_FishHeal;

	public GameObject[] m_AllWayHeal;

	public GameObject m_FishDistance;

	public GameObject m_FishFeel;
}
