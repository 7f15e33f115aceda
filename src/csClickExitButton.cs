/*
 * On click, sends a ClickExitButton message to targetObject. Unity logs an error if no component
 * there has that method.
 */
using UnityEngine;


public class csClickExitButton : MonoBehaviour 
{
	public GameObject targetObject;

	void OnClick( ) 
	{
		targetObject.SendMessage("ClickExitButton");
		return;
	}
}
