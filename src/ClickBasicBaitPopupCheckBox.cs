/*
 * On click, flips the shared basic-bait checkbox flag, so each press toggles it.
 */
using UnityEngine;

public class ClickBasicBaitPopupCheckBox : MonoBehaviour {

	void OnClick()
	{
		Debug.Log("ClickCheckBox");
		SharedObject2.GetInstance().g_BasicBaitCheckBox = !SharedObject2.GetInstance().g_BasicBaitCheckBox;
	}
}
