/*
 * Holds references to a package entry's list, background, detail popup and price objects.
 */
using UnityEngine;

public class PackItemObject : MonoBehaviour {
	
	public GameObject List;
	public GameObject ListBack;
	public GameObject DetailPopup;
	public GameObject Price;

}
