/// <summary>
/// Stat help contexts: shop, bag or friend, numbered 0 to 2.
/// </summary>
public enum eStatHelp
{
	e_StatHelp_SHOP,
	e_StatHelp_BAG,
	e_StatHelp_FRIEND,
}
