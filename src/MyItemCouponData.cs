/*
 * Same four coupon fields as MyCoupon: ID, name, quantity, description.
 */
using UnityEngine;

public struct MyItemCouponData
{
    public string m_CouponID;
    public string m_CouponName;
    public string m_CouponQty;
    public string m_CouponDesc;
}
