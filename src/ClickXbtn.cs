/*
 * On click, deactivates PanelpopupEq; GameObject.Find only finds it while it is active.
 */
using UnityEngine;

public class ClickXbtn : MonoBehaviour {

	void OnClick()
	{
        GameObject.Find("PanelpopupEq").SetActive(false);
	}
}
