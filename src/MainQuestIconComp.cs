/*
 * Holds a main quest icon's world, stage and num as strings set in the inspector.
 */
using UnityEngine;

public class MainQuestIconComp : MonoBehaviour
{
	public string world;
	public string stage;
	public string num;
}
