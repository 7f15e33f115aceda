/*
 * Requests the wear tab's luck type with "1"; the premium wear button passes "0".
 */
using UnityEngine;

public class ClickLuckNormalWearTap : MonoBehaviour {

	private void OnClick()
    {
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendLuckType(eLuckTapNum.TAP_WEAR, false, "1");
	}
}
