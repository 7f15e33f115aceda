/*
 * On click, goes to the main scene. If the tutorial index is "3", it first clears the tutorial
 * index and number and turns tutorial mode off, then starts the move with true.
 */
using UnityEngine;

public class MoveMainBtn : MonoBehaviour 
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
		//일단 추가함..
		if( SharedObject2.GetInstance().g_CurTutorialIndex == "3" )
		{
			SharedObject2.GetInstance().g_CurTutorialIndex = string.Empty;
			SharedObject2.GetInstance().g_TutorialNum = string.Empty;
			//유틸 사라지게-_-;
			SharedObject2.GetInstance().m_IsTutorial = false;
		}
		
		SharedObject2.GetInstance().NextScene = "Scene_main";
		SceneManager.GetInstance().MoveLoadingScene( true );
	}
}
