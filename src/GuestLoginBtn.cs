/*
 * On click, marks the session as a guest login and sends a guest login packet carrying a device
 * identifier. Android and iPhone builds use the phone registration ID, and any other platform
 * sends a fixed string.
 */
using UnityEngine;

public class GuestLoginBtn : MonoBehaviour 
{	
	void OnClick () 
	{
        Debug.Log("*** GuestLoginBtn.OnClick()");

        SharedObject2.GetInstance().g_GuestLogin = true;
        PacketSender packet = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        string device_id= string.Empty;
        if (Application.platform == RuntimePlatform.Android)
        {
			device_id = User.m_Instance.GetPhoneRegistrationId();
        }
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			device_id = User.m_Instance.GetPhoneRegistrationId();
		}
		else
		{
			device_id = "123123";
		}

		packet.SendGuestLogin(device_id);
    }
}
