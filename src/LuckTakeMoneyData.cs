/*
 * Money value paired with an item ID, both strings.
 */
using UnityEngine;

public struct LuckTakeMoneyData
{
    public string m_MoneyValue;
    public string m_ItemID;
}
