/*
 * On click, copies the parent mail's seq into the shared RecvMailSeq and sends a get-item request
 * for that mail.
 */
using UnityEngine;

public class FastGetMailItem : MonoBehaviour {
	public GameObject m_MailParent;

	void OnClick()
	{
		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender> ();
		SharedObject2.GetInstance ().RecvMailSeq = m_MailParent.GetComponent<MailComp>().seq;
		packetSender.SendMailItemGet (SharedObject2.GetInstance ().RecvMailSeq);
	}
}
