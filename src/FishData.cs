/*
 * Pairs a fish name with its GameObject.
 */
using UnityEngine;

public struct FishData
{
    public string m_FishName;
    public GameObject m_FishObj;
}
