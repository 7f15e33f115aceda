/*
 * Casting entry: item ID, name and probability string.
 */
using UnityEngine;

public struct LuckyCastingData
{
	public string m_ItemID;
    public string m_ItemName;
    public string m_Probability;
}
