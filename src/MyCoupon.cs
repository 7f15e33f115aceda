/*
 * Coupon ID, name, quantity and description, all strings.
 */
using UnityEngine;

public struct MyCoupon
{
    public string m_CouponID;
    public string m_CouponName;
    public string m_CouponQty;
    public string m_CouponDesc;

}
