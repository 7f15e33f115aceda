/*
 * On click, requests the fish collection for the stage named by this object, targeting the
 * stage-info scene.
 */
using UnityEngine;

public class ClickStageIndexBook : MonoBehaviour {
	
	void OnClick()
	{
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendFishCollectionInStage(gameObject.name, "Y", eScene.SCENE_STAGE_INFO);
	}
	
}
