/*
 * On click, sets the shared basic-bait popup flag to true.
 */
using UnityEngine;

public class ClickBasicBaitPopUpExit : MonoBehaviour {

	void OnClick()
	{
		SharedObject2.GetInstance().g_BasicBaitPopUp = true;
	}
}
