/*
 * Clicking clears the shared auto-retry flag held by SharedObject2.
 */
using UnityEngine;

public class AskCashBuyNo : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease
	}

	public AskCashBuyNo.Trigger trigger;

	private void OnClick()
	{
		SharedObject2.GetInstance().bAutoRetry = false;
	}
}
