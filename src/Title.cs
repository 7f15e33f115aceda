/*
 * Sets up the title screen and builds the login request. Start branches on SharedObject2 flags:
 * after a logout it shows the login buttons, with the guest button only when g_AppleReqYN is "Y",
 * hides TitleButton, clears g_LogOut and reopens the agreement web view; when only
 * g_ChangeGuestKakao is set it changes nothing; otherwise it hides the friend-list camera.
 * SendLogin writes the account, device, OS and store values as JSON, sends the text through
 * NetworkManager and records it in m_SendPacketList.
 */
using UnityEngine;
using System.Collections.Generic;
using JSONSharp.Values;
using JSONSharp;
using JSONSharp.Collections;

public class Title : MonoBehaviour {	//타이틀 화면 배치
#region mono
	
	// Use this for initialization	
	void Start () {
        SharedObject2.GetInstance().waitforloading = false;
		// Each FindChild returns null on a missing path, so a renamed child under this panel makes
		// the following SetActive calls throw.
		Transform Title_Panel = GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Anchor/Panel");
        Debug.LogWarning("DBG *** Title.Start()");
        Debug.LogWarning("DBG Start().SharedObject2.GetInstance().g_LogOut:" + SharedObject2.GetInstance().g_LogOut);
        Debug.LogWarning("DBG Start().SharedObject2.GetInstance().g_ChangeGuestKakao:" + SharedObject2.GetInstance().g_ChangeGuestKakao);
        if (SharedObject2.GetInstance().g_LogOut == true)
        {
            if (SharedObject2.GetInstance().g_AppleReqYN == "Y")
            {
                 Title_Panel.transform.FindChild("Button_For_kakao").gameObject.SetActive(true);
                 Title_Panel.transform.FindChild("Button_Guest").gameObject.SetActive(true);
            }
            else
            {
                //아이폰 ios7 미만의 경우 심사때문에 이상 게스트로그인 버튼 비활성화
                Title_Panel.transform.FindChild("Button_Guest").gameObject.SetActive(false);    
                Title_Panel.transform.FindChild("Button_For_kakao").gameObject.SetActive(true);     

            }
			// Both logout branches end with only the login buttons visible; TitleButton is hidden
			// either way.
			Title_Panel.transform.FindChild("TitleButton").gameObject.SetActive(false);
            SharedObject2.GetInstance().g_LogOut = false;											// 로그 아웃의 경우 타이틀 초기화과 동시에 이 다음 코드들을 지나치는 것을 방지하기 위한 처리.
            GameObject.Find("UnityCom").GetComponent<AndroidComBase>().ResetAgreeView();    // 분기 근원지 타이틀로 돌아올떄 약관에 대한 정보 재 요청
            GameObject.Find("UnityCom").GetComponent<AndroidComBase>().AgreeWebView();      // 웹뷰 다시 띄우기
			GameObject.Find("Title_Mask").transform.FindChild("Camera").gameObject.SetActive(true);
		}
        else if (SharedObject2.GetInstance().g_ChangeGuestKakao == true)
        {

        }
        else								// 로그 아웃이 아닌 일반적 타이틀 로딩의 경우의 처리.
		{
			// Reached only when neither g_LogOut nor g_ChangeGuestKakao is set.
			GameObject.Find("SceneManager_friendList").transform.FindChild("Camera").gameObject.SetActive(false);
		}
	}	
#endregion
    
    /// <summary>
    /// Each argument fills one field: id goes to account_id, identificationNumber to udid and osVer
    /// to os_ver, while category is fixed to "Fnd" and req_id to "login".
    /// </summary>
    public void SendLogin(string id, string device, string store, string identificationNumber, string os, string osVer ){
        Dictionary<JSONStringValue, JSONValue> _values = new Dictionary<JSONStringValue, JSONValue>();
        JSONStringValue _category = new JSONStringValue("category");
        JSONStringValue _categoryValue = new JSONStringValue("Fnd");
        _values.Add(_category, _categoryValue);
        JSONStringValue _reqid = new JSONStringValue("req_id");
        JSONStringValue _reqidValue = new JSONStringValue("login");
        _values.Add(_reqid, _reqidValue);
        JSONStringValue _account_id = new JSONStringValue("account_id");
        JSONStringValue _account_idValue = new JSONStringValue(id);
        _values.Add(_account_id, _account_idValue);
        JSONStringValue _device = new JSONStringValue("device");
        JSONStringValue _deviceValue = new JSONStringValue(device);
        _values.Add(_device, _deviceValue);
        JSONStringValue _os = new JSONStringValue("os");
        JSONStringValue _osValue = new JSONStringValue(os);
        _values.Add(_os, _osValue);
        JSONStringValue _os_ver = new JSONStringValue("os_ver");
        JSONStringValue _os_verValue = new JSONStringValue(osVer);
        _values.Add(_os_ver, _os_verValue);
        JSONStringValue _store = new JSONStringValue("store");
        JSONStringValue _storeValue = new JSONStringValue(store);
        _values.Add(_store, _storeValue);
        JSONStringValue _udid = new JSONStringValue("udid");
        JSONStringValue _udidValue = new JSONStringValue(identificationNumber);
        _values.Add(_udid, _udidValue);

        JSONObjectCollection collection = new JSONObjectCollection(_values);
        string xmlString = collection.ToString();// JSON 객체를 문자열로 변환

        NetworkManager.GetInstance().SendPacket(xmlString);	// 위에서 보내진 문자열을 서버로 전송
        // PacketData is declared without new, so it is a value type and these three assignments
        // must set all of its fields before Add; the stored entry carries the same text, req_id
        // "login" and is marked as sent.
        PacketData packetData;
        packetData.m_PackData = xmlString;
        packetData.m_ReqID = "login";
        packetData.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(packetData);
    }
 }
