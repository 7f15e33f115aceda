/*
 * Item icon name, category, needed level and grade as strings.
 */
using UnityEngine;

public struct IconAndCate
{
    public string IconName;
    public string Category ;
    public string NeedLv;
    public string m_ItemGrade;
}
