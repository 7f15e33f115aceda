/*
 * Pairs a fish state name with its value, both strings.
 */
using UnityEngine;

public struct GlobalTableData
{
    public string m_FishStateName;
    public string m_FishStateValue;
}
