/*
 * Sorts the item list on the synth or trans panel, chosen by synthState. Repeat clicks are dropped
 * for about one second.
 */
using UnityEngine;

//------------------------
// 飘啊
//------------------------
public class ClickSynthSortBtn : MonoBehaviour {

	private float clickDelayCnt = 0.0f;
	
	// Update is called once per frame
	void Update () {
	
		if ( clickDelayCnt > 0.0f )
			clickDelayCnt -= Time.deltaTime;
	}
	
	void 
	OnClick(){
		Debug.Log("*** ClickSynthSortBtn.OnClick().clickDelayCnt:" + clickDelayCnt );
		if ( clickDelayCnt > 0.0f )
			return;
		
		// Set only after a click passes the check, so a click made during the lockout does not
		// extend it.
		clickDelayCnt = 1.0f;
		
		if(SharedObject2.GetInstance().synthState < SYNTH_STATE.TRANS_STATE)
		{
			GameObject.Find("UI/Camera/Anchor/Panel_Synth").GetComponent<CSynthPenal>().ClickSortItemBtn( );
		}
		else
		{
			GameObject.Find("UI/Camera/Anchor/Panel_Trans").GetComponent<CTransPenal>().ClickSortItemBtn( );
		}
	}
}
