/*
 * Bait buff key made of region, stage and bait IDs as strings.
 */
using UnityEngine;

public struct BaitBuffData
{
    public string m_RegionID;
    public string m_StageID;
    public string m_BaitID;
}
