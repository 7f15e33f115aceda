/// <summary>
/// Body parts: Rod is explicitly 0, then Hair 1, Upper 2, Pants 3.
/// </summary>
public enum BodyPart
{
	Rod = 0,
	Hair,
	Upper,
	Pants,
}
