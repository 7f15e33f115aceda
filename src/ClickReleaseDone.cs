/*
 * Handles the release step after landing a fish. Enabling the object puts the stage into the
 * LandingR state. A click either ends the tutorial by loading the main scene or readies the next
 * cast.
 */
using UnityEngine;

public class ClickReleaseDone : MonoBehaviour
{
	void OnEnable( )
	{
		cStage.GetInstance().m_eGameState = eIngameState.eIngameState_LandingR;
		
		SharedObject2.GetInstance().g_RetryBtnClick = false;
		Debug.Log("=====================> Landing Release");
	}
	
	void OnClick( )
	{
		if( SharedObject2.GetInstance().m_IsTutorial )
		{
			SharedObject2.GetInstance().m_IsTutorial = false;
			SharedObject2.GetInstance().NextScene = "Scene_main";
			SceneManager.GetInstance().MoveLoadingScene( true );
			
			SharedObject2.GetInstance().m_BeforScene = "Scene_main";
		}
		else
		{
			GameObject.Find ("Ingame").GetComponent<Ingame>().FishingReady( false );
			Debug.Log ("1");
			GameObject.Find("Ingame").transform.FindChild("Release").gameObject.SetActive(false);
			
			// The checker is cached on the shared object before its state is set to FISHING_READY.
			SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find("SceneManager").GetComponent<CheckFishingState>();
			SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState( FishingStateValue.FISHING_READY );
		}
	}
}
