/*
 * Holds one shop item's detail record as plain string fields with no logic. Numeric stats such as
 * durability, attack and the percentages stay as text.
 */
using UnityEngine;

public class MyShopDetailInfo {

    public string ItemId;
    public string KName;
    public string EName;
    public string Qty;
    public string NeedLV;
    public string m_Parts;
    public string Grade;
    public string Gender;
    public string MaxDur;
    public string Atk;
    public string CriPer;
    public string m_FishTime;
    public string m_ReelSpeed;
    public string m_TensionRecovery;
    public string ExpPer;
    public string GoldPer;
    public string BindType;
    public string Desc;
    /// <summary>
    /// This may hold "G", as read by ClickPackageItem, where only "G" shows the growth button.
    /// </summary>
    public string m_GrowOrEnchant;
    public string m_Ability;
    public string m_MaxGrowth;


	

}
