/*
 * Groups in-game UI GameObjects: inventory, top bar, fish health gauge, rod gauge, casting and
 * catch buttons, reel-out and reel-in UI, and critical UI.
 */
using UnityEngine;

public struct stIngameUI
{
	public GameObject m_Inventory;

	public GameObject m_TopUI;

	public GameObject m_FishHealthGauge;

	public GameObject m_RodGauge;

	public GameObject m_CastingBtn;

	public GameObject m_CatchBtn;

	public GameObject m_OutReelUI;

	public GameObject m_InReelUI;

	public GameObject m_CriticalUI;
}
