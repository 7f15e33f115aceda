/*
 * When clicked, selects the parent tank and opens one of three popups. The fish check comes first:
 * a base tank that still holds fish (for example cur_fish "2" with base "Y") gets the fish-exists
 * popup rather than the base popup. Only an empty, non-base tank opens the sell popup with its
 * price filled in.
 */
using UnityEngine;

public class SellAquarium : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease }
	public Trigger trigger;
	
	void OnClick ()
	{
		SharedObject2.GetInstance ().prevSelectAqua = transform.parent.gameObject;
		
		if (SharedObject2.GetInstance ().prevSelectAqua != null) {
			AquaComp aquacomp = SharedObject2.GetInstance ().prevSelectAqua.GetComponent <AquaComp> ();
			
			if (System.Convert.ToInt32 (aquacomp.cur_fish) > 0) {
				GameObject.Find ("AquaManager").GetComponent <AquariumManager> ().FishExistPopup.SetActive (true);
			} else if (aquacomp.baseAqua == "Y") {
				GameObject.Find ("AquaManager").GetComponent <AquariumManager> ().BaseAquaPopup.SetActive (true);
			} else {
				GameObject.Find ("AquaManager").GetComponent <AquariumManager> ().AquaSellPopup.SetActive (true);
			
				Transform sellcost = GameObject.Find ("AquaManager").GetComponent <AquariumManager> ().AquaSellPopup.transform.FindChild ("Panel_BuyAqua").FindChild ("aqua_buy_cost").FindChild ("Labelprice");
				sellcost.gameObject.GetComponent <UILabel> ().text = aquacomp.sell_cost;
			}
		}
	}
}
