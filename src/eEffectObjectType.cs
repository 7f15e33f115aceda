/// <summary>
/// Effect object kinds, where None is 0 and the default value.
/// </summary>
public enum eEffectObjectType
{
	eEffectObjectType_None,
	eEffectObjectType_Cloud,
	eEffectObjectType_Effect,
}
