/*
 * Quits the application when its object gets an OnClick message.
 */
using UnityEngine;
public class AppQuit : MonoBehaviour
{
	void OnClick()
	{
		Debug.Log("App Quit");
		Application.Quit();
	}
}
