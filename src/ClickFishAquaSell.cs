using UnityEngine;

/// <summary>
/// Sells the fish whose info is open (AquaFishInfo set curFishSeq). The sell reply lists the tanks
/// again, and the list reply takes this fish out of the fish grid.
/// </summary>
public class ClickFishAquaSell : MonoBehaviour {

	void OnClick () {
		SharedObject2.GetInstance().currAquaEvent = AquaEvent.SellFish;
		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
		packetSender.SendSellFish(SharedObject2.GetInstance ().curFishSeq);
	}
}
