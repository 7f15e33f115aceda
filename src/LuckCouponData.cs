/*
 * Coupon grade with its count, both strings.
 */
using UnityEngine;

public struct LuckCouponData
{
	public string m_CouponGrade;
	public string m_CouponCnt;
}
