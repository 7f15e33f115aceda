/*
 * Quits the application whenever the object receives a click message.
 */
using UnityEngine;

public class NotiEvent : MonoBehaviour {
	
	private int MARKET_ID = 5;
	private int PLATFORM_ID = 2;
	
	private void OnClick()
	{	
		Application.Quit();	
	}		
}
