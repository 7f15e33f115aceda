/*
 * Opens the my-info scene from in-game. The previous scene becomes main when the stage is in
 * eIngameState_LandingX with the raid go flag set, and in-game otherwise.
 */
using UnityEngine;

public class MoveMyInfoBtn_Ingame : MonoBehaviour 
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

		if(cStage.GetInstance().m_eGameState == eIngameState.eIngameState_LandingX &&
		   SharedObject2.GetInstance().g_RaidGoBtn)
			SharedObject2.GetInstance().m_BeforScene = "Scene_main";
		else
			SharedObject2.GetInstance().m_BeforScene = "Scene_Ingame";
			

		SharedObject2.GetInstance().NextScene = "Scene_Myinfo_RE";
		
		SceneManager.GetInstance().MoveLoadingScene( true );
	}
}
