/*
 * Closes the tutorial's low-tension alarm on click, sets the reel flag, clears m_StopIngame and
 * redraws the tension gauge.
 */
using UnityEngine;

public class ClickTensionLow : MonoBehaviour
{
	void OnClick( )
	{
		SharedObject2.GetInstance().m_TutorialReel = true;
		GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_alarm").gameObject.SetActive(false);
		GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_alarm").transform.FindChild("tension_low").gameObject.SetActive(false);

		SharedObject2.GetInstance().m_StopIngame = false;
		Ingame ig = ( Ingame )GameObject.Find("Ingame").GetComponent("Ingame");
		// m_CurTensionValue is scaled by 100 before display; for example, 0.4 becomes 40.
		ig.SetTensionUI( SharedObject2.GetInstance().m_CurTensionValue * 100 );
	}
}
