/*
 * On click, logs the event and copies the shared user ID into both USER_KEY and USER_ID, replacing
 * their initial values.
 */
using UnityEngine;
public class FreeCharge : MonoBehaviour {


    private int PUBLISH_ID = 48;
    private int PLATFORM_ID = 2;
    private string USER_KEY = "9999";
    private string USER_ID = "testtest";

    void OnClick() // Add a handler for the click event
    {

        Debug.Log("FreeCharge");
        {
            USER_KEY = SharedObject2.GetInstance().UserID;
            USER_ID = SharedObject2.GetInstance().UserID;
        }



    }
}
