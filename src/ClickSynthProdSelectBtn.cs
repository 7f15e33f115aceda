/*
 * Selects an item for synthesis or transfer. It uses the same one-second click lockout as the
 * detail button: Update counts clickDelayCnt down by frame time, and clicks are dropped while it
 * is positive.
 */
using UnityEngine;

//------------------------
// 飘啊
//------------------------
public class ClickSynthProdSelectBtn : MonoBehaviour {

	private float clickDelayCnt = 0.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if ( clickDelayCnt > 0.0f )
			clickDelayCnt -= Time.deltaTime;
		
	}
	
	void 
	OnClick(){
		Debug.Log("*** ClickSynthProdSelectBtn.OnClick().clickDelayCnt:" + clickDelayCnt );
		if ( clickDelayCnt > 0.0f )
			return;
		
		clickDelayCnt = 1.0f;
		
		string objName = this.transform.parent.name;
		// Skips the 17-character marker, so a parent named "0_Synth_itemBlock_55" passes "55" to
		// ClickSelectItemBtn.
		string seq = objName.Substring( objName.IndexOf("_Synth_itemBlock_") + 17 );
		Debug.Log("-- objName:" + objName );
		Debug.Log("-- seq:" + seq );
		
		if(SharedObject2.GetInstance().synthState < SYNTH_STATE.TRANS_STATE)
		{
			GameObject.Find("UI/Camera/Anchor/Panel_Synth").GetComponent<CSynthPenal>().ClickSelectItemBtn( seq );
		}
		else
		{
			GameObject.Find("UI/Camera/Anchor/Panel_Trans").GetComponent<CTransPenal>().ClickSelectItemBtn( seq );
		}
	}
}
