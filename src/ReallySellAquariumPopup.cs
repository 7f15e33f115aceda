/*
 * When clicked, opens the second sell confirmation and fills its price label with the selected
 * aquarium's sell_cost, which is copied as a string.
 */
using UnityEngine;

public class ReallySellAquariumPopup : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease }
	public Trigger trigger;
	
	void OnClick ()
	{
		GameObject.Find ("AquaManager").GetComponent <AquariumManager> ().AquaSell2Popup.SetActive (true);
		
		AquaComp aquacom = SharedObject2.GetInstance ().prevSelectAqua.GetComponent <AquaComp> ();
		Transform sellcost = GameObject.Find ("AquaManager").GetComponent <AquariumManager> ().AquaSell2Popup.transform.FindChild ("Panel_BuyAqua").FindChild ("aqua_buy_cost").FindChild ("Labelprice");
		sellcost.gameObject.GetComponent <UILabel> ().text = aquacom.sell_cost;
	}
}
