/*
 * On click, requests the package list through the scene's PacketSender.
 */
using UnityEngine;

public class ClickPackageShopBtn : MonoBehaviour {
	
	void OnClick()
	{
		PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        ps.SendPackageList();
	}
	
	
}
