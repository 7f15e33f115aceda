/// <summary>
/// Index into stAnimation.m_sAnimationName: the male clip name, then the female one.
/// </summary>
public enum CharacterAnimationState
{
	IDLE = 0,
	IDLE_M = 1,
}
