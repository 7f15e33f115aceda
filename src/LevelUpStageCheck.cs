/*
 * Button component whose click handler is empty, so clicking it has no effect.
 */
using UnityEngine;

public class LevelUpStageCheck : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	
	void OnClick ()
	{
	}
}
