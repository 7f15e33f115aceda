/*
 * Holds one supply item as strings: ID, parts, quantity and gained quantity, equip flags, level,
 * grade and stat values such as attack, tension recovery and reel speed.
 */
using UnityEngine;

public struct LuckTakeSupplyItem
{
    public string m_TensionRecovery;
    public string m_ReelSpeed;
    public string m_FishTime;
    public string m_ItemID;
    public string m_GainQty;
    public string m_CanEquipYN;
    public string m_Dece;
    public string m_CurEquipedYN;
    public string m_CriPer;
    public string m_Parts;
    public string m_Qty;
    public string m_ReqLev;
    public string m_ItemGrade;
    public string m_Ack;
    public string m_ExpPer;
    public string m_GoldPer;
}
