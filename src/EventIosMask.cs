/*
 * Hides its own object at start when the shared Apple request flag is "Y", and shows it otherwise.
 */
using UnityEngine;

public class EventIosMask : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
        if (SharedObject2.GetInstance().g_AppleReqYN == "Y")
        {
			gameObject.SetActive(false);
        }
        else
        {
			gameObject.SetActive(true);
        }
	}
	
}
