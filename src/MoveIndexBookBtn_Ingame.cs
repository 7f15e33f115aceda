/*
 * Index book button for the in-game scene with a click cooldown. A click is accepted only once the
 * delay is exactly zero; it then arms a 0.5 second delay, stops all loop sounds, records the
 * in-game scene as previous and starts the move.
 */
using UnityEngine;

public class MoveIndexBookBtn_Ingame : MonoBehaviour 
{
	public const float DEFAULT_CLICKDELAY = 0.5f;
	
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	public float delayClickTime = 0f; //우선 0을 기준으로 판단

	/// <summary>
	/// Counts the delay down each frame and pins it to exactly 0 once it runs out, because OnClick
	/// tests for equality with 0.
	/// </summary>
	void Update()
	{
		if( delayClickTime > 0f)
			delayClickTime -= Time.deltaTime;
		else
			delayClickTime =0;

	}

	public void SetDelay(float tTime)
	{
		delayClickTime = tTime;
	}

	void OnClick ()
	{
		if(delayClickTime == 0)
			delayClickTime = DEFAULT_CLICKDELAY;
		else
			return;

		//일단 무조건 다 off.
		GameObject.Find( "LoopSoundManager" ).GetComponent<SoundScript>().AllStopSound();

		SharedObject2.GetInstance().m_BeforScene = "Scene_Ingame";
		
		SharedObject2.GetInstance().NextScene = "Scene_indexbook";
		SceneManager.GetInstance().MoveLoadingScene( false );
	}
}
