/// <summary>
/// Where a fish is sold: Ingame, Friend or Aqua, values 0–2.
/// </summary>
public enum eSellFish
{
	Ingame,
	Friend,
	Aqua,
}
