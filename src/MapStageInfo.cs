/*
 * Holds map, stage and raid identifier strings for one GameObject.
 */
using UnityEngine;

public class MapStageInfo : MonoBehaviour {

	public string Map;
	public string Stage;
	public string RaidID;
}
