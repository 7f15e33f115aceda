/*
 * Click handler that sends a harvest request for the shared selected aquarium and records GetGold
 * as the current event.
 */
using UnityEngine;

public class ClickNoFullHavest : MonoBehaviour {

	void OnClick(){
	
		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
		
		packetSender.SendAquaHavest (SharedObject2.GetInstance().selectAquaSeq);
		
		SharedObject2.GetInstance().currAquaEvent = AquaEvent.GetGold;
	}
}
