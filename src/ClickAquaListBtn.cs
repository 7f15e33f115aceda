/*
 * Sets the shared list mode to AquaList, so list entries open aquariums, then requests the
 * aquarium list.
 */
using UnityEngine;

public class ClickAquaListBtn : MonoBehaviour {

	void OnClick () {

		SharedObject2.GetInstance().m_AquaListType = "AquaList";

		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
		
		packetSender.SendAquaList ("ClickAquaList");
	}
}
