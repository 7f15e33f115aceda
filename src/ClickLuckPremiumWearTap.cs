/*
 * Requests the wear tab's luck type with "0", where the normal wear button passes "1".
 */
using UnityEngine;

public class ClickLuckPremiumWearTap : MonoBehaviour {

	private void OnClick()
    {
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendLuckType(eLuckTapNum.TAP_WEAR, false, "0");
    }
}
