/*
 * Routes the exit click by synthState. The panel is found as a child of Anchor, so it is reached
 * even when inactive, provided Anchor itself is active.
 */
using UnityEngine;

//------------------------
// 飘啊
//------------------------
public class ClickSynthExitBtn : MonoBehaviour {

	void 
	OnClick(){
		if(SharedObject2.GetInstance().synthState < SYNTH_STATE.TRANS_STATE)
		{
			GameObject.Find("UI/Camera/Anchor").transform.FindChild("Panel_Synth").GetComponent<CSynthPenal>().ClickExitBtn();
		}
		else
		{
			GameObject.Find("UI/Camera/Anchor").transform.FindChild("Panel_Trans").GetComponent<CTransPenal>().ClickExitBtn();
		}
	}
}
