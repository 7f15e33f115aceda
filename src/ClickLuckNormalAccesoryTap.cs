/*
 * Requests the accessory tab's luck type with "1"; the premium accessory button passes "0".
 */
using UnityEngine;

public class ClickLuckNormalAccesoryTap : MonoBehaviour {

	private void OnClick()
    {
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendLuckType(eLuckTapNum.TAP_ACCESSORY, false, "1");
    }
}
