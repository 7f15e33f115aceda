/*
 * Requests the accessory tab's luck type with "0", where the normal accessory button passes "1".
 */
using UnityEngine;

public class ClickLuckPremiumAccesoryTap : MonoBehaviour {

	private void OnClick()
	{
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendLuckType(eLuckTapNum.TAP_ACCESSORY, false, "0");
	}
}
