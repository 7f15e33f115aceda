/*
 * On click, sets the mailbox as the next scene and starts loading it.
 */
using UnityEngine;

public class ClickMail : MonoBehaviour {

	void OnClick()
	{
		SharedObject2.GetInstance().NextScene = "Scene_Mailbox";
		SceneManager.GetInstance().MoveLoadingScene(false);
	}
}
