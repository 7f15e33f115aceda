/*
 * Holds the quest UI root object, which PopupQuestSkip finds by name and activates.
 */
using UnityEngine;

public class GlobalQuest : MonoBehaviour {
	public GameObject globalquest;
}
