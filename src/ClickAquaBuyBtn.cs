/*
 * Click handler that sends a buy request for the aquarium sequence in m_AquaSeqNum, then hides the
 * Panel_BuyAqua popup at once without waiting for a reply.
 */
using UnityEngine;

public class ClickAquaBuyBtn : MonoBehaviour {

	public string m_AquaSeqNum;


	void OnClick () {

		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
		
		packetSender.SendBuyAquarium (m_AquaSeqNum);

		GameObject.Find ("Aquarium_Popup").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").transform.FindChild("BuyPopup").transform.FindChild("Panel_BuyAqua").gameObject.SetActive(false);
	}
}
