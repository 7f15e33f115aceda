/*
 * A stat value paired with its name, both strings.
 */
using UnityEngine;

public struct StateInfo
{
    public string m_Value;
    public string m_Name;
}
