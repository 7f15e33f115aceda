/*
 * On click, sends a reward request for the index-book collection currently stored as selected in
 * SharedObject2.
 */
using UnityEngine;

public class ClickRewardBtn : MonoBehaviour {

	void OnClick()
	{
		string sCollectingName = SharedObject2.GetInstance().IndexBookSelectObj;
		PacketSender pSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		pSender.SendIndexBookReward(sCollectingName);
	}
}
