/*
 * Per-product display data that the buy buttons copy into the purchase popup.
 */
using UnityEngine;

public class PopupBuyComp : MonoBehaviour {

	public string prodname;
		
	public string spritename;
	public string price;
}
