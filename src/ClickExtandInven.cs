/*
 * On click, requests purchase of an inventory slot for the category held in SharedObject2.
 */
using UnityEngine;

public class ClickExtandInven : MonoBehaviour 
{
	void OnClick()
	{
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendPurchaseInventorySlot(SharedObject2.GetInstance().m_ExtandInvenCtg);
	}
}
