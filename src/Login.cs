/*
 * Drives the login screen. Start finds the login popup and Panel2 and hides the popup. The public
 * methods, called by LoginInvoke on button clicks, show or hide the popups or send sign-up and
 * guest-login requests. Each request is built as a three-key JSON object, sent through
 * NetworkManager, and recorded with its request id in the shared sent-packet list.
 */
using UnityEngine;
using JSONSharp;
using System.Collections.Generic;
using System.Net;
using JSONSharp.Collections;
using JSONSharp.Values;

public class Login : MonoBehaviour
{
	private GameObject m_LoginPopup = null;
	private GameObject m_JoinPopup = null;	
	private GameObject m_Panel2 = null;

	void Start ()
	{
		m_LoginPopup = GameObject.Find("Panel_popup");
		m_Panel2 = GameObject.Find("Panel2");
		// The popup is found while still active and only then hidden; GameObject.Find skips
		// inactive objects, so reversing this order would leave m_LoginPopup null.
		m_LoginPopup.SetActive(false);

		Debug.Log("LoginBtn Position = " + m_Panel2.transform.localPosition);
	}

    public void SetLoginPopup(bool bLogin)
    {
        m_LoginPopup.SetActive(bLogin);
    }

    public void SetJoinPopup(bool bJoin)
    {
        m_JoinPopup.SetActive(bJoin);
    }
    
    public void LoginOk()
    {

    }

    public void LoginCancel()
    {
        SetLoginPopup(false);
    }

    public void JoinOk()
    {
        string strAccountID = string.Empty;

        // GetComponentsInChildren includes the popup itself and all descendants; the first one
        // named Label_id supplies the text, and if none matches the account id sent stays empty.
        Transform[] allChildren = m_JoinPopup.gameObject.GetComponentsInChildren<Transform>();

        foreach (Transform child in allChildren)
        {
            if (child.name == "Label_id")
            {
                UILabel uiLabel_Input = (UILabel)child.GetComponent("UILabel");

				strAccountID = uiLabel_Input.text;

                break;
            }    
        }
      
        Dictionary<JSONStringValue,JSONValue> dicJSON = new Dictionary<JSONStringValue, JSONValue >(3);
		dicJSON.Add(new JSONStringValue("category"), new JSONStringValue("Fnd"));
        dicJSON.Add(new JSONStringValue("req_id"), new JSONStringValue("signup"));
		dicJSON.Add(new JSONStringValue("account_id"), new JSONStringValue(strAccountID));

		JSONObjectCollection jsonObj = new JSONObjectCollection(dicJSON);
		string jsonString = jsonObj.ToString();		
        
		NetworkManager.GetInstance().SendPacket(jsonString);
        // Each field is filled before the value is added, so the sent list keeps the exact JSON
        // string and its req_id beside the send.
        PacketData packetData;

		packetData.m_PackData = jsonString;
		packetData.m_ReqID    = "signup";
		packetData.m_IsPackSend = true;

		// 패킷 보낸 데이터 저장
		SharedObject2.GetInstance().m_SendPacketList.Add(packetData);
				
        SetJoinPopup(false);
      
	}

    public void JoinCancel()
    {
        SetJoinPopup(false);
    }

    public void SendRequestLogin()
    {
		SetLoginPopup(false);
    }

    public void SendRequestJoin()
    {
        SetJoinPopup(false);
    }

    public void SendRequestGuestLogin()
    {
		// Uses the first address the local host name resolves to as the udid sent with the guest
		// login.
		IPHostEntry iph = Dns.Resolve(Dns.GetHostName());
		IPAddress ipaddr = iph.AddressList[0];
		string strIpAddr = ipaddr.ToString();

		Dictionary<JSONStringValue,JSONValue> dicJSON = new Dictionary<JSONStringValue, JSONValue >(3);
		dicJSON.Add(new JSONStringValue("category"), new JSONStringValue("Fnd"));
		dicJSON.Add(new JSONStringValue("req_id"), new JSONStringValue("guest_login"));
		dicJSON.Add(new JSONStringValue("udid"), new JSONStringValue(strIpAddr));

		JSONObjectCollection jsonObj = new JSONObjectCollection(dicJSON);
		string jsonString = jsonObj.ToString();

		NetworkManager.GetInstance().SendPacket(jsonString);

		PacketData packetData;

		packetData.m_PackData = jsonString;
		packetData.m_ReqID    = "guest_login";
		packetData.m_IsPackSend = true;
		
		// 패킷 보낸 데이터 저장
		SharedObject2.GetInstance().m_SendPacketList.Add(packetData);

    }
    
}
