/*
 * Holds inspector references to a friend object and its button, with no behavior.
 */
using UnityEngine;

public class FriendAquaObj : MonoBehaviour
{
	public GameObject friend;
	public GameObject Btn;
}
