/*
 * Slot usage: occupied count and capacity, both kept as strings.
 */
using UnityEngine;

public struct CurSlotInfo
{
    public string m_Occupied;
    public string m_Capacity;
}
