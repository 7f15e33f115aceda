/*
 * Like MoveMailBox, but records the in-game scene as the previous scene before moving to the
 * mailbox.
 */
using UnityEngine;

public class MoveMailBox_Ingame : MonoBehaviour 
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
		SharedObject2.GetInstance().NextScene = "Scene_Mailbox";
		SceneManager.GetInstance().MoveLoadingScene( false );
	}
}
