/*
 * Like MoveFriends, but records the in-game scene as the previous scene and does not request
 * friend image loading.
 */
using UnityEngine;

public class MoveFriends_Ingame : MonoBehaviour 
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
		SharedObject2.GetInstance().m_BeforScene = "Scene_Ingame";
		SharedObject2.GetInstance().NextScene = "friends";
		SceneManager.GetInstance().MoveLoadingScene( false );
	}
}
