/*
 * Passes the parent object's name to the synth or trans panel's OK handler, so the handler can
 * tell which popup was confirmed. The panel is chosen by synthState against TRANS_STATE.
 */
using UnityEngine;

//------------------------
// 飘啊
//------------------------
public class ClickSynthPopupOk : MonoBehaviour {

	void 
	OnClick(){
		if(SharedObject2.GetInstance().synthState < SYNTH_STATE.TRANS_STATE)
		{
			GameObject.Find("UI/Camera/Anchor/Panel_Synth").GetComponent<CSynthPenal>().
					ClickPopupOkBtn(this.transform.parent.gameObject.name);
		}
		else
		{
			GameObject.Find("UI/Camera/Anchor/Panel_Trans").GetComponent<CTransPenal>().
					ClickPopupOkBtn(this.transform.parent.gameObject.name);
		}
	}
}
