/*
 * Shows a loading screen with a random tip, then starts an asynchronous load of the Android
 * variant of the scene stored in SharedObject2.NextScene.
 */
using UnityEngine;

public class FakeLoading : MonoBehaviour {

	private string m_sCurScene = string.Empty;
	public int RandomCount;
	public GameObject Tips;
	
	public void ResetFakeLoading()
	{
		GameObject.Find("UnityCom").GetComponent<AndroidComBase>().centerandroidShowSpinner();	// loading spinner
		// Integer Random.Range excludes its upper bound, so with RandomCount 5 the tip number is 1
		// to 4.
		int i_randomNum = Random.Range(1, RandomCount);
		// Turning the whole tree off and then only the root back on leaves every tip hidden until
		// the chosen one is enabled below.
		Tips.SetActiveRecursively(false);
		Tips.SetActive(true);
		Tips.transform.FindChild("Loading_Tip_" + i_randomNum).gameObject.SetActive(true);
		GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(true);
		SharedObject2.GetInstance().showwaitloadingback = true;
		MovePlatformScene(SharedObject2.GetInstance().NextScene);
	}

	void MovePlatformScene(string sScene)
	{
		// Example: NextScene "Lobby" loads "Lobby_Android" whatever the platform.
		sScene += "_Android";
		m_sCurScene = sScene;
		Application.LoadLevelAsync(m_sCurScene);
		SharedObject2.GetInstance().IsSceneMove = true;
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
}
