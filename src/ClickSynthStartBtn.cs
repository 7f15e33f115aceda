/*
 * Starts the operation with a one-second click lockout. Below TRANS_STATE it calls the synth
 * panel's ClickSynthBtn, and otherwise the trans panel's ClickTransBtn.
 */
using UnityEngine;

//------------------------
// 飘啊
//------------------------
public class ClickSynthStartBtn : MonoBehaviour {

	private float clickDelayCnt = 0.0f;
	
	// Update is called once per frame
	void Update () {
		
		if ( clickDelayCnt > 0.0f )
			clickDelayCnt -= Time.deltaTime;
		
	}
	
	void 
	OnClick(){
		
		Debug.Log("*** ClickSynthStartBtn.OnClick().clickDelayCnt:" + clickDelayCnt );
		if ( clickDelayCnt > 0.0f )
			return;
		
		clickDelayCnt = 1.0f;
		
		if(SharedObject2.GetInstance().synthState < SYNTH_STATE.TRANS_STATE)
		{
			GameObject.Find("UI/Camera/Anchor/Panel_Synth").GetComponent<CSynthPenal>().ClickSynthBtn();
		}
		else
		{
			GameObject.Find("UI/Camera/Anchor/Panel_Trans").GetComponent<CTransPenal>().ClickTransBtn();
		}
	}
}
