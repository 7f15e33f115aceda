/*
 * Dismisses the tutorial's out-of-range alarm on click and sets the reel flag. It clears
 * m_StopIngame, which FightingCamera checks during the tutorial, and redraws the fish distance
 * from the shared current value.
 */
using UnityEngine;

public class ClickOverDistance : MonoBehaviour
{
	void OnClick( )
	{
		SharedObject2.GetInstance().m_TutorialReel = true;
		GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_alarm").gameObject.SetActive(false);
		GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_alarm").transform.FindChild("range").gameObject.SetActive(false);
		
		SharedObject2.GetInstance().m_StopIngame = false;
		Ingame ig = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
		ig.SetFishDistance(SharedObject2.GetInstance().m_CurFishDistance.ToString());
	}
}
