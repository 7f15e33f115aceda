/*
 * On click, names the in-game scene as the next scene and starts the loading-scene move with true.
 */
using UnityEngine;

public class MoveInGameBtn : MonoBehaviour 
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	
	void OnClick ()
	{
		SharedObject2.GetInstance().NextScene = "Scene_Ingame";
		SceneManager.GetInstance().MoveLoadingScene( true );
	}
}
