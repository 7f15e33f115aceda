/*
 * Holds scene references to the fish-detail display objects; it has no behaviour of its own.
 */
using UnityEngine;

public class SelectFishInfo : MonoBehaviour {
	public GameObject rarity;
	public GameObject place;
	public GameObject bait;
	public GameObject supply;
	public GameObject desc;
	public GameObject myMaxHeight;
	public GameObject curFishFirstUser;
	public GameObject curFishMaxHeight;
}
