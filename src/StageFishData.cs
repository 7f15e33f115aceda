/*
 * Stage fish: int map and list indices plus a file name.
 */
using UnityEngine;

public struct StageFishData
{
	public int m_MapIndex;
	public int m_ListIndex;
	public string m_FishFileName;
}
