/*
 * Pairs a fish name with its GameObject for the index book.
 */
using UnityEngine;

public struct IndexBookFishData
{
    public string m_FishName;
    public GameObject m_FishObj;
}
