/*
 * Click handler that hides the AquariumObj group, then asks the server for the aquarium store
 * list.
 */
using UnityEngine;

public class ClickAquariumShop : MonoBehaviour {


	public GameObject m_PopUpShop;


	void OnClick () {

		GameObject.Find ("AquariumObj").GetComponent<AquariumObj> ().Hide ();
		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();

		packetSender.SendAquariumStoreList ();
	}
}
