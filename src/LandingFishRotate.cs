/*
 * Lets the player turn the landed fish by dragging. While bEnable is set, drag deltas add up into
 * two angles, which are applied to the object tagged LandingFish.
 */
using UnityEngine;

public class LandingFishRotate : MonoBehaviour
{
	public LandingFishRotate.Trigger trigger;
	public bool bEnable;
	private bool bRotate;
	private float rotatex;
	private float rotatey;
	private void Update()
	{
	}
	private void OnDrag(Vector2 delta)
	{
		if (this.bEnable)
		{
			GameObject landingFish = GameObject.FindWithTag("LandingFish");
			if (landingFish != null)
			{
				// The angles accumulate: two drags of (10, -5) give Euler(0, 20, -10). Horizontal
				// drag turns the fish about Y, and vertical drag turns it about Z.
				this.rotatex += delta.x;
				this.rotatey += delta.y;
				landingFish.transform.localRotation = Quaternion.Euler(0f, this.rotatex, this.rotatey);
			}
		}
	}
	private void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			Debug.Log("press");
			this.bRotate = true;
		}
		else
		{
			Debug.Log("release");
			this.bRotate = false;
		}
	}
	private void OnClick()
	{
	}

	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease
	}
}
