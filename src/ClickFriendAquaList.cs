/*
 * On click, asks the server for the visited friend's aquarium list, sending this row's aquarium
 * sequence.
 */
using UnityEngine;

public class ClickFriendAquaList : MonoBehaviour {

	public string m_ClickAquaSeq;

	void OnClick()
	{
		PacketSender pksender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		pksender.SendFriendAquariumList(SharedObject2.GetInstance().g_VisiteFriendCharID,m_ClickAquaSeq);
	}
}
