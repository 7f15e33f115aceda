/*
 * A currency paired with a cost, both strings.
 */
using UnityEngine;

public struct LuckPrice
{
    public string m_Currency;
    public string m_Cost;
}
