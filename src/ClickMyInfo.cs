/*
 * On click, sets the player-info scene as the next scene and starts loading it.
 */
using UnityEngine;

public class ClickMyInfo : MonoBehaviour {

	void OnClick()
	{
		SharedObject2.GetInstance().NextScene = "Scene_Myinfo";
		SceneManager.GetInstance().MoveLoadingScene(false);
	}
}
