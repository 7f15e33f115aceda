/*
 * Shows the assigned mask at start when the shared Apple request flag is "Y" and hides it
 * otherwise; it does nothing if no mask is assigned.
 */
using UnityEngine;

public class IosMask : MonoBehaviour 
{
    public GameObject mask;

	// Use this for initialization
	void Start () 
	{
		if(mask)
		{
	        if (SharedObject2.GetInstance().g_AppleReqYN == "Y")
	        {
	            mask.SetActive(true);
	        }
	        else
	        {
	            mask.SetActive(false);
	        }
		}
	}
	
}
