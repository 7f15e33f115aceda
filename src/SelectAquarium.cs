/*
 * Moves the selection highlight to this tank. Every sibling except the one named zAquaBuyBtn must
 * have a "Sprite (bg_aquaselect)" child. The tank is then stored as prevSelectAqua for the sell
 * buttons.
 */
using UnityEngine;

public class SelectAquarium : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease }
	public Trigger trigger;
	
	void OnClick ()
	{
		int numChild = transform.parent.transform.childCount;
		Debug.Log ("childcount " + numChild);
		for (int i = 0; i < numChild; i++) {			
			if (transform.parent.transform.GetChild (i).gameObject.name == "zAquaBuyBtn") {
				continue;
			}
			transform.parent.transform.GetChild (i).gameObject.transform.Find ("Sprite (bg_aquaselect)").gameObject.SetActive (false);
		}
		transform.Find ("Sprite (bg_aquaselect)").gameObject.SetActive (true);
		
		SharedObject2.GetInstance ().prevSelectAqua = gameObject;
	}
}
