// gold buy
// coupon Buy 

public enum TwoBtnBuyID
{ 
	/// <summary>
	/// GoldBuy is 0, so the default choice is a gold purchase.
	/// </summary>
	GoldBuy,
	CouponBuy,
}
