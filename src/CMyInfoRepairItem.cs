/*
 * On click, sends a repair request for the item sequence stored in SharedObject2.SelectItemSeq,
 * tagged with the room-info scene.
 */
using UnityEngine;

public class CMyInfoRepairItem : MonoBehaviour 
{
	void OnClick () 
	{
		Repair(SharedObject2.GetInstance().SelectItemSeq);
	}
	void Repair(string aSeq) 
	{
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMyItemRepairInfo(aSeq,eScene.SCENE_MY_ROOM_INFO);
	}
}
