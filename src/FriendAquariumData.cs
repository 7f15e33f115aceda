/*
 * On start, asks the server for quest information through PacketSender.
 */
using UnityEngine;

public class FriendAquariumData : MonoBehaviour {

	void Start () {

        PacketSender pksender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        pksender.SendQuestInfo();
    }
}
