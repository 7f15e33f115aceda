/*
 * On click, goes to the main scene through the loading screen when g_RaidGoBtn is set. Otherwise
 * it readies fishing again and stops looping sound 21.
 */
using UnityEngine;

public class CreepOK : MonoBehaviour
{
	public enum Trigger
	{
		OnClick = 0,
		OnMouseOver = 1,
		OnMouseOut = 2,
		OnPress = 3,
		OnRelease = 4,
	}
	public Trigger trigger;
	
	void OnClick ()
	{
        if (SharedObject2.GetInstance().g_RaidGoBtn)
        {
			SharedObject2.GetInstance().m_BeforScene = string.Empty;
			SharedObject2.GetInstance().NextScene = "Scene_main";
			SceneManager.GetInstance().MoveLoadingScene( true );
		}
		else
		{
			GameObject.Find ("Ingame").GetComponent<Ingame>().FishingReady( false );	
			Debug.Log ("1");
			GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(21); 
		}	
	}
}
