/*
 * On click, clears the previous scene, names the mailbox scene as next and starts the
 * loading-scene move with false.
 */
using UnityEngine;

public class MoveMailBox : MonoBehaviour 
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
		SharedObject2.GetInstance().m_BeforScene = string.Empty;
		SharedObject2.GetInstance().NextScene = "Scene_Mailbox";
		SceneManager.GetInstance().MoveLoadingScene( false );
	}
}
