/*
 * Sets the next scene to Scene_Myinfo, starts the loading transition and clears the rank type.
 */
using UnityEngine;

public class CSceneMoveMyinfo : MonoBehaviour {

	void OnClick()
	{		
		SharedObject2.GetInstance().NextScene = "Scene_Myinfo";
		SceneManager.GetInstance().MoveLoadingScene(false);
		SharedObject2.GetInstance().SendRankType = string.Empty;
	}	

}
