/*
 * Handles the confirm click of a purchase prompt, branching on SharedObject2's current popup type
 * string.
 */
using UnityEngine;

public class ClickAskPopUpOK : MonoBehaviour 
{
	private void OnClick()
	{
		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();

		// An unknown type does nothing. "Cash" sends the in-app request before activating the
		// popup camera, while "Gold" activates the camera first.
		switch(SharedObject2.GetInstance().g_CurPopupType)
		{
		case "Gold":
			GameObject.Find ("Popup_BuyGold").transform.FindChild("Camera").gameObject.SetActive(true);
			packetSender.SendShopInfo (5, eScene.SCENE_GLOBAL_SHOP);
			break;
		case "Cash":
			Debug.Log("Buy Cash 2");
			packetSender.SendInAppCash(GLOBAL.strMarketType);
			GameObject.Find ("Popup_BuyCash").transform.FindChild("Camera").gameObject.SetActive(true);
			break;
		case "Coupon":
			BuyCoupon.BuyPopup();
			break;
		}
	}
}
