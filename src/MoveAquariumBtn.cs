/*
 * On click, sets the aquarium as the next scene, starts the loading-scene move with true, then
 * copies IsMission into the shared mission-aquarium flag.
 */
using UnityEngine;

public class MoveAquariumBtn : MonoBehaviour 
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
	public bool IsMission = false;
	
	
	void OnClick ()
	{
		SharedObject2.GetInstance().NextScene = "Scene_Aquarium";
		
		SceneManager.GetInstance().MoveLoadingScene( true );

		//미션하다가 이동했다면..표시해놓기..
		SharedObject2.GetInstance().IsMissionAqua = IsMission;
	}
}
