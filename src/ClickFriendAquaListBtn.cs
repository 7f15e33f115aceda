/*
 * On click, shows the popup under AquariumList's camera anchor.
 */
using UnityEngine;

public class ClickFriendAquaListBtn : MonoBehaviour {

	void OnClick()
	{
		GameObject.Find("AquariumList").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup").gameObject.SetActive(true);
	}
}
