/*
 * On entering the mail box scene, sends scene and main info, empties the shared received-item
 * list, then requests the gift list.
 */
using UnityEngine;

public class MailBox : MonoBehaviour {

	void Start () {
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        packetSender.SendMainSceneInfo(eScene.SCENE_MAIL_BOX);
        packetSender.SendMainInfo(eScene.SCENE_MAIL_BOX);
		
		MyInfoRecvItemList.LMyInfoRecvItemList.Clear();
		packetSender.SendMailGiftList();
	}
}
