/*
 * Min, max and value, all stored as strings needing parsing.
 */
using UnityEngine;

public struct DownValue
{
    public string m_Min;
    public string m_Max;
    public string m_Value;
}
