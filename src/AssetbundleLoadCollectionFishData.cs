/*
 * Collection fish entry: object name, collected flag and fish ID, all strings.
 */
using UnityEngine;

public struct AssetBundleLoadCollectionFishData
{
	public string m_ObjName;
	public string m_Collected;
    public string m_FishID;
}
