/*
 * Forwards the detail-close click to the synth panel while synthState is below TRANS_STATE, and
 * otherwise to the trans panel.
 */
using UnityEngine;

//------------------------
// 飘啊
//------------------------
public class ClickSynthDetailExitBtn : MonoBehaviour {

	void 
	OnClick(){
		if(SharedObject2.GetInstance().synthState < SYNTH_STATE.TRANS_STATE)
		{
			GameObject.Find("UI/Camera/Anchor/Panel_Synth").GetComponent<CSynthPenal>().ClickDetailExitBtn();
		}
		else
		{
			GameObject.Find("UI/Camera/Anchor/Panel_Trans").GetComponent<CTransPenal>().ClickDetailExitBtn();
		}
	}
}
