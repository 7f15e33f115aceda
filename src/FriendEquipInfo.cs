/// <summary>
/// Describes a friend's equipment entirely as strings. Each of six slots (rod, bob, hair, top,
/// pants, accessory) keeps an item, max and current durability, seq, enchant level and a grade.
/// Only rod and bob also get a synth level. The grade and synth fields use lowercase snake names,
/// unlike the prefixed ones, so match names exactly when filling it.
/// </summary>
public struct FriendEquipInfo
{
    public string m_Rod;
    public string m_RodMaxDur;
    public string m_RodCurDur;
    public string m_RodSeq;
    public string m_RodEnchantLev;
    public string rod_grade;
    public string m_Bob;
    public string m_BobMaxDur;
    public string m_BobCurDur;
    public string m_BobSeq;
    public string m_BobEnchantLev;
    public string float_grade;
    public string m_Hair;
    public string m_HairMaxDur;
    public string m_HairCurDur;
    public string m_HairSeq;
    public string m_HairEnchantLev;
    public string hair_grade;
    public string m_Top;
    public string m_TopMaxDur;
    public string m_TopCurDur;
    public string m_TopSeq;
    public string m_TopEnchantLev;
    public string top_grade;
    public string m_Pants;
    public string m_PantsMaxDur;
    public string m_PantsCurDur;
    public string m_PantsSeq;
    public string m_PantsEnchantLev;
    public string pants_grade;
    public string m_Accessory;
    public string m_AccessoryMaxDur;
    public string m_AccessoryCurDur;
    public string m_AccessorySeq;
    public string m_AccessortEnchantLev;
    public string accessory_grade;
    public string rod_synth_lvl;
    public string bob_synth_lvl;
}


/// <summary>
/// Holds a friend's seven stat values, also all strings.
/// </summary>
public struct FriendStateInfo
{
    public string m_Ack ;
    public string m_TensionRecovery;
    public string m_ReelSpeed;
    public string m_Cri;
    public string m_GetGold;
    public string m_Exp;
    public string m_FishTime;
}
