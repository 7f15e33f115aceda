/*
 * Collection fish: ID and collected flag strings, plus an int index.
 */
using UnityEngine;

public struct StageIndexFishData
{
	public string m_FishID;
	public string m_Collected;
    public int m_CollectionIndex;
}
