/*
 * Represents one inventory item entirely as strings: issue seq, item ID and parts, equip flags,
 * durability pair, gender and level, grade, enchant and bind values, and growth and synth levels
 * each with a maximum.
 */
using UnityEngine;

// 내 인벤토리에 소유한 아이템을 표현하기 위한
public struct MyItemData
{
    public string m_IssueSeq;
    public string m_ItemID;
    public string m_Parts;
    public string m_CurEquiped;
    public string m_CanEquip;
    public string m_CurDur;
    public string m_MaxDur;
    public string m_Gender;
    public string m_ReqLev;
    public string m_ItemGrade;
    public string m_EnchantLev;
    public string m_Bind;
    public string m_BindType;
    public string m_GrowOrEnch;
    public string m_Growth;
    public string m_MaxGrowth;
    public string m_Synth_lvl;
    public string m_Max_Synth;
}
