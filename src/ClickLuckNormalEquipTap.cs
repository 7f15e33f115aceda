/*
 * Requests the equip tab's luck type with "1"; the premium equip button passes "0".
 */
using UnityEngine;

public class ClickLuckNormalEquipTap : MonoBehaviour {

	private void OnClick()
	{
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendLuckType(eLuckTapNum.TAP_EQUIP, false, "1");
	}
}
