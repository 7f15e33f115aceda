/*
 * On click, requests the auto-bait shop for the current map ID, targeting the in-game auto-bait
 * scene.
 */
using UnityEngine;

public class ClickAutoBaitShop : MonoBehaviour {

	
	void OnClick()
	{
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendAutoBaitShop(GameDataObject.GetInstance().m_iMapID.ToString(), eScene.SCENE_INGAME_AUTOBAIT);
		
		Debug.Log("ClickAutoBaitShop");
	}
}
