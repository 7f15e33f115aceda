/*
 * Package content item: ID, two names, level, grade, quantity.
 */
using UnityEngine;

public struct PackageItemDetailList
{
    public string m_ItemID;
    public string m_KName ;
    public string m_EName ;
    public string m_ReqLev ;
    public string m_ItemGrade ;
    public string m_Qty ;
}
