/*
 * Item ID, parts, count and grade, all strings.
 */
using UnityEngine;

public struct LuckTakeTotalData
{
    public string m_ItemID;
    public string m_Parts;
    public string m_ItemCnt;
    public string m_Grade;
}
