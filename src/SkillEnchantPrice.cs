/*
 * Static shared enchant state: current and next level, gold and coupon costs, coupon count.
 */
using UnityEngine;

public static class SkillEnchantPrice
{
    public static string m_CurEnchantLev ;
    public static string m_NextEnchantLev ;
    public static string m_CostGold ;
    public static string m_CostEnchantCoupon ;
    public static string m_CurEnchantCouponCnt ;
}
