/*
 * Holds inspector references for an inventory list's popup, state, text and now/slash/max display
 * objects.
 */
using UnityEngine;

public class InvenList : MonoBehaviour
{
	public GameObject Popup;
	public GameObject State;
	public GameObject Text;
	public GameObject now;
	public GameObject slash;
	public GameObject max;
}
