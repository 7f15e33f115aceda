/*
 * Holds inspector references to the index book detail labels and icon that SelectIndex fills in on
 * each selection.
 */
using UnityEngine;

public class SelectIndexInfo : MonoBehaviour
{
	public GameObject Name;

	public GameObject Desc;

	public GameObject now;

	public GameObject max;

	public GameObject gold;

	public GameObject exp;

	public GameObject item;

	public GameObject icon;

	public GameObject cash;
}
