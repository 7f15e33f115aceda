/*
 * On click, calls SelectArrow(true) on the SelectStage found on the 2D UI root.
 */
using UnityEngine;

public class ClickZoneBtnLeftSelect : MonoBehaviour {

	void OnClick()
	{
		SelectStage CurrentStage = GameObject.Find("UI Root (2D)").GetComponent<SelectStage>();
		CurrentStage.SelectArrow(true);
	}
}
