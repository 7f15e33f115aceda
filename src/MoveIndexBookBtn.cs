/*
 * On click, stops loop sound 4, clears the previous scene, names the index book scene as next and
 * starts the loading-scene move with false.
 */
using UnityEngine;

public class MoveIndexBookBtn : MonoBehaviour 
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
		GameObject.Find( "LoopSoundManager" ).GetComponent<SoundScript>().StopSound(4u);
		SharedObject2.GetInstance().m_BeforScene = string.Empty;
		
		SharedObject2.GetInstance().NextScene = "Scene_indexbook";
		SceneManager.GetInstance().MoveLoadingScene( false );
	}
}
