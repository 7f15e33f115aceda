using UnityEngine;

public class EventCoupon : MonoBehaviour {


	/// <summary>
	/// Empty click handler, so clicking this does nothing.
	/// </summary>
	void OnClick() // Add a handler for the click event
    {
	}


}
