/*
 * Sets the shared TutorialReelBlock flag each time this object becomes active.
 */
using UnityEngine;

public class CastingGuide2 : MonoBehaviour
{
	private void OnEnable()
	{
		SharedObject2.GetInstance().TutorialReelBlock = true;
	}
}
