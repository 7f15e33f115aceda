/*
 * On click, opens a fixed web page through User.m_Instance.OpenURLWeb.
 */
using UnityEngine;

public class ClickCustomer : MonoBehaviour {

	void OnClick()
	{
		User.m_Instance.OpenURLWeb("https://www.facebook.com/examplegamepage");
	}
	
}
