/*
 * Holds inspector references to four fish info and panel objects, with no behaviour.
 */
using UnityEngine;
public class Fish_info : MonoBehaviour {
	public GameObject fishinfo = null;
	public GameObject Missionfishinfo = null;
	public GameObject FishPanel=null;
	public GameObject MissionFishPanel=null;
}
