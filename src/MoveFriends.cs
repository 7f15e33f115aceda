/*
 * On click, clears the previous scene, names the friends scene as next, starts the move with
 * false, then asks User to load all friend images.
 */
using UnityEngine;

public class MoveFriends : MonoBehaviour 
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
		SharedObject2.GetInstance().NextScene = "friends";
		SceneManager.GetInstance().MoveLoadingScene( false );
		
		User.m_Instance.FriendsImageAllLoad();
	}
}
