/*
 * Groups catch UI objects: the main UI, arrays of normal and lucky point areas, and a point.
 */
using UnityEngine;

public struct stCatchUI
{
	public GameObject m_MainCatchUI;

	public GameObject[] m_CatchPointArea;

	public GameObject[] m_LuckyCatchPointArea;

	public GameObject m_CatchPoint;
}
