/*
 * Applies a screen ratio choice based on the button's name. Btn_5:3 restores the stored original
 * phone resolution, and any other name forces 800x480. Both paths load Scene_main through the
 * loading scene.
 */
using UnityEngine;

public class ClickRatioBtn : MonoBehaviour
{
	void OnClick()
	{
		if(this.name == "Btn_5:3")
		{
			GlobalFunc.SetResolutionByRatio(false);
			
			SharedObject2.GetInstance().NextScene = "Scene_main";		
			SceneManager.GetInstance().MoveLoadingScene(true);
			
			Screen.SetResolution(SharedObject2.GetInstance().m_OriPhoneWidth, SharedObject2.GetInstance().m_OriPhoneHeight, true);
		}
		else
		{
			GlobalFunc.SetResolutionByRatio(true);
			
			SharedObject2.GetInstance().NextScene = "Scene_main";		
			SceneManager.GetInstance().MoveLoadingScene(true);
			
			Screen.SetResolution(800, 480, true);
		}
	}
}
