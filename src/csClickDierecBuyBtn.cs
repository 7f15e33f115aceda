/*
 * Forwards a click to target by SendMessage, choosing the left or right buy handler from isLeft.
 */
using UnityEngine;

public class csClickDierecBuyBtn : MonoBehaviour {
	public GameObject target;
	public bool isLeft = true;
	
	private void OnClick()
	{
		if(this.isLeft)
		{
			this.target.SendMessage("ClickBuyButtonLeft");
		}
		else
		{
			this.target.SendMessage("ClickBuyButtonRight");
		}
	}
}
