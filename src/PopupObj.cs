/*
 * Inspector references to seven numbered popup objects; the class has no behaviour.
 */
using UnityEngine;

public class PopupObj : MonoBehaviour {
	
	public GameObject popup1;
	public GameObject popup7;
	public GameObject popup13;
	public GameObject popup19;
	public GameObject popup25;
	public GameObject popup31;
	public GameObject popup101;
}
