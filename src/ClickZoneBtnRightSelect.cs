/*
 * On click, calls SelectArrow(false) on the SelectStage found on the 2D UI root.
 */
using UnityEngine;

public class ClickZoneBtnRightSelect : MonoBehaviour {

	void OnClick()
	{
		SelectStage CurrentStage = GameObject.Find("UI Root (2D)").GetComponent<SelectStage>();
		CurrentStage.SelectArrow(false);
	}
}
