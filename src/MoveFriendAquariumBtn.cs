/*
 * On click, sets the friend-aquarium base-info flag, names the friend aquarium as the next scene
 * and starts the loading-scene move with true.
 */
using UnityEngine;

public class MoveFriendAquariumBtn : MonoBehaviour 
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
		SharedObject2.GetInstance().FriendAquaBaseInfoSetFlag = true;
		SharedObject2.GetInstance().NextScene = "Scene_FriendAquarium";
		SceneManager.GetInstance().MoveLoadingScene( true );
	}
}
