/*
 * On click, runs the fishing-state check on the casting button's IngameInvoke component.
 */
using UnityEngine;

public class ClickBasicBaitPopUp : MonoBehaviour {

	void OnClick()
	{
		GameObject		ingamePanel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/Panel_1/Button_casting").gameObject;
		ingamePanel.GetComponent<IngameInvoke>().CheckFishingState();

	}
}
