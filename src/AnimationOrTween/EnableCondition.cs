/*
 * Choice of whether to enable the target and then play, or do nothing (0).
 */
namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay
	}
}
