/*
 * On click, marks a friend visit in SharedObject2 with m_CharID as the target. It records friends
 * as the previous scene and Scene_Frdinfo as the next, then moves to the loading scene.
 */
using UnityEngine;

public class VisitFriend : MonoBehaviour {

	public string m_CharID;
	
	void OnClick()
	{
		SharedObject2.GetInstance().g_VisiteFlage = true;
		SharedObject2.GetInstance().g_VisiteFriendCharID = m_CharID;
		Debug.Log("Visit Friend ID : "+ SharedObject2.GetInstance().g_VisiteFriendCharID);
		SharedObject2.GetInstance().m_BeforScene = "friends";
		SharedObject2.GetInstance().NextScene = "Scene_Frdinfo";
		SceneManager.GetInstance().MoveLoadingScene(false);
	}
}
