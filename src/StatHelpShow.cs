/*
 * Caches the UI anchor in Start, then on every click instantiates a fresh stat help panel under
 * it, sets its depth by _stathelp and resets its scale.
 */
using UnityEngine;

public class StatHelpShow : MonoBehaviour {
	
	private GameObject _StatHelp_Panel;
	public eStatHelp _stathelp;
	private GameObject _StatHelp_Position;
	
	void Start () {
		_StatHelp_Position = GameObject.Find("UI").transform.FindChild("Camera").transform.FindChild("Anchor").gameObject;
	}
	
	void OnClick () {
		_StatHelp_Panel = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Panel_Stat_Ex"));
		_StatHelp_Panel.transform.parent = _StatHelp_Position.transform;	
		// Values other than SHOP, BAG and FRIEND keep the local position that reparenting
		// produced.
		switch(_stathelp)
		{
		case global::eStatHelp.e_StatHelp_SHOP:				
			_StatHelp_Panel.transform.localPosition = new Vector3(0,0,-800);
			break;
		case global::eStatHelp.e_StatHelp_BAG:				
			_StatHelp_Panel.transform.localPosition = new Vector3(0,0,-420);
			break;
		case global::eStatHelp.e_StatHelp_FRIEND:				
			_StatHelp_Panel.transform.localPosition = new Vector3(0,0,-420);
			break;
		}
		// Assigning transform.parent keeps world scale, so localScale is set back to 1 to take the
		// anchor's scale.
		_StatHelp_Panel.transform.localScale = new Vector3(1,1,1);
	}
}
