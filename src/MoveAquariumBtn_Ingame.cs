/*
 * Same as the aquarium button, but first records the in-game scene as the previous scene;
 * IsMission is copied into the shared flag after the move call.
 */
using UnityEngine;

public class MoveAquariumBtn_Ingame : MonoBehaviour 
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
		SharedObject2.GetInstance().m_BeforScene = "Scene_Ingame";
		SharedObject2.GetInstance().NextScene = "Scene_Aquarium";
		
		SceneManager.GetInstance().MoveLoadingScene( true );

		//미션하다가 이동했다면..표시해놓기..
		SharedObject2.GetInstance().IsMissionAqua = IsMission;
	}
}
