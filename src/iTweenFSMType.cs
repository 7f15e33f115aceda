/// <summary>
/// iTween kinds from all through look, numbered 0 to 7.
/// </summary>
public enum iTweenFSMType
{
	all,
	move,
	rotate,
	scale,
	shake,
	position,
	value,
	look
}
