/*
 * Holds inspector references to background, wave and casting effect objects and defines no
 * behavior.
 */
using UnityEngine;

public class Effect : MonoBehaviour {

	public GameObject bgeffect_fog;
	public GameObject bgeffect_gull;
	public GameObject bgeffect_ship;
	public GameObject bgeffect_lighthouse;
	public GameObject breaker;
	public GameObject waterwave;
	public GameObject waterwave_landing;
	public GameObject effect_normalcasting1;
	public GameObject effect_normalcasting2;
}
