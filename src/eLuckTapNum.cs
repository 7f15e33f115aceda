/// <summary>
/// Tab numbers: TAP_DEFULT is 0, then wear, equip and accessory are 1–3.
/// </summary>
public enum eLuckTapNum
{
	TAP_DEFULT = 0,
	TAP_WEAR,
	TAP_EQUIP,
	TAP_ACCESSORY,
}
