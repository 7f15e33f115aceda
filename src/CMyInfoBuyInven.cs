/*
 * On click, sends a request to buy an inventory slot through PacketSender. It passes "0", "1", "2"
 * or "3" for the equip, use, cosmetic or skill tab, whichever is found active first in that order.
 */
using UnityEngine;

/// <summary>
/// memo : ColliderObject EquipTap,UseTap,CosTap,SkillTap 에서 사용한다.
/// </summary>
public class CMyInfoBuyInven : MonoBehaviour {

	void OnClick () {
	
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		cMyRoomPanel MyInfo = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		// If none of the four tabs is active, no request is sent.
		if (MyInfo.OEquip.activeSelf)
			packetSender.SendPurchaseInventorySlot("0");
	
		else if (MyInfo.OUse.activeSelf)
			packetSender.SendPurchaseInventorySlot("1");
	
		else if (MyInfo.OCos.activeSelf)
			packetSender.SendPurchaseInventorySlot("2");
	
		else if (MyInfo.OSkill.activeSelf)
			packetSender.SendPurchaseInventorySlot("3");
	
	}
}
