/*
 * On click, stores "Scene_shop" as the next scene and then starts a loading-scene move.
 */
using UnityEngine;


public class CMoveToSceneShop : MonoBehaviour
{

	void OnClick()
	{
		SharedObject2.GetInstance().NextScene = "Scene_shop";
		SceneManager.GetInstance().MoveLoadingScene(false);
	}

}
