/*
 * Requests the equip tab's luck type with "0"; the normal equip button passes "1".
 */
using UnityEngine;

public class ClickLuckPremiumEquipTap : MonoBehaviour {

	private void OnClick()
	{
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendLuckType(eLuckTapNum.TAP_EQUIP, false, "0");
	}
}
