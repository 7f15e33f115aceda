/*
 * One item's catalogue entry as strings: two names, ID, category, gender, rendering and icon
 * references, and stats from attack through gold percentage.
 */
using UnityEngine;

public struct TotalInfo
{
    public string KName;
    public string EName;
    public string ItemId ;
    public string ItemCategory ;
    public string Gender;
    public string m3DRandering;
    public string ItemIcon;
    public string Atk;
    public string Skill;
    public string Ctrl;
    public string Hp;
    public string Luk;
    public string CriPer;
    public string ExpPer;
    public string GoldPer;
}
