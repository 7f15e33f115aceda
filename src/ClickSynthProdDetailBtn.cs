/*
 * Opens an item's detail view. A click is ignored while clickDelayCnt is positive. An accepted
 * click sets it to 1, and Update subtracts frame time from it, which gives about a one-second
 * lockout. The item sequence is cut from the parent's name and handed to the synth or trans panel.
 */
using UnityEngine;

//------------------------
// 飘啊
//------------------------
public class ClickSynthProdDetailBtn : MonoBehaviour {

	private float clickDelayCnt = 0.0f;
	
	// Update is called once per frame
	void Update () {
	
		if ( clickDelayCnt > 0.0f )
			clickDelayCnt -= Time.deltaTime;
		
	}
	
	void 
	OnClick(){
	
		Debug.Log("*** ClickSynthProdDetailBtn.OnClick().clickDelayCnt:" + clickDelayCnt );
		if ( clickDelayCnt > 0.0f )
			return;
		
		clickDelayCnt = 1.0f;
		
		string objName = this.transform.parent.name;
		// The marker "_Synth_itemBlock_" is 17 characters long, so everything after it is taken;
		// for example, "3_Synth_itemBlock_1207" yields "1207".
		string seq = objName.Substring( objName.IndexOf("_Synth_itemBlock_") + 17 );
		Debug.Log("-- objName:" + objName );
		Debug.Log("-- seq:" + seq );
		
		if(SharedObject2.GetInstance().synthState < SYNTH_STATE.TRANS_STATE)
		{
			GameObject.Find("UI/Camera/Anchor/Panel_Synth").GetComponent<CSynthPenal>().ClickProdDetailBtn( seq );
		}
		else
		{
			GameObject.Find("UI/Camera/Anchor/Panel_Trans").GetComponent<CTransPenal>().ClickProdDetailBtn( seq );
		}
	}
}
