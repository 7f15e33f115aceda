/*
 * Drives the character creation screen: male and female confirm popups are hidden at Start and
 * shown or hidden by button handlers, and either confirm goes through commonconfirm. That method
 * reads the typed name and rejects it if it is too long, equals a fixed table text or contains a
 * ban word. Otherwise it builds a signup JSON request with device, account and character fields,
 * sends it through NetworkManager and records it in SharedObject2.m_SendPacketList. A spinner
 * shown during the ban-word check is hidden either directly or, after a rejection, by Update on
 * the next frame.
 */
using UnityEngine;
using JSONSharp;
using JSONSharp.Collections;
using JSONSharp.Values;
using System.Collections.Generic;

public class CreateCharacter : MonoBehaviour {
	private GameObject m_oPopupMale;
	private GameObject m_oPopupFemale;
	
	private bool spinner = false;
	
	/// <summary>
	/// The popups must be active when Start runs, because GameObject.Find returns only active
	/// objects; once hidden here, they stay reachable only through these fields.
	/// </summary>
	void Start ()
	{
		m_oPopupMale = GameObject.Find("Panel_popup1");
		m_oPopupFemale = GameObject.Find("Panel_popup2");
		
		m_oPopupMale.SetActive(false);
		m_oPopupFemale.SetActive(false);
		
		GameObject check_name = GameObject.Find("UI Root (3D)").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").gameObject;
		GameObject check_name2 = GameObject.Find("UI Root (2D)").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").gameObject;

	}
	
	void Update ()
	{
		// Set only by a ban-word rejection in commonconfirm, so the spinner is hidden one frame
		// after the rejection popup is shown.
		if (spinner)
		{
			GameObject.Find("UnityCom").GetComponent<AndroidComBase>().centerandroidHideSpinner();
			spinner = false;
		}

	}
	
	
	public void OnClickedCreateMaleBtn ()
	{
		m_oPopupMale.SetActive(true);
	}
	
	public void OnClickedCreateFemaleBtn ()
	{
		m_oPopupFemale.SetActive(true);
	}
	
	public void OnClickedConfirmFemaleBtn()
	{
		commonconfirm("F");
	}
	public void OnClickedConfirmMaleBtn()
	{
		commonconfirm("M");
	}
	
	public void OnClickedMaleCancelBtn ()
	{
		m_oPopupMale.SetActive(false);
	}
	
	public void OnClickedFemaleCancelBtn ()
	{
		m_oPopupFemale.SetActive(false);
	}

	/// <summary>
	/// Controls only the male popup.
	/// </summary>
	public void SetLoginPopup(bool bPopup)
	{
		m_oPopupMale.SetActive(bPopup);     
	}
	
	
	/// <summary>
	/// sex picks which popup's children are searched for the Label_id label; the first such label's
	/// text goes into m_sChreateTempID, which every later check and request field reads.
	/// </summary>
	private void commonconfirm(string sex )
	{
		Transform[] children = null;
		if(sex == "F")
		{
			children = m_oPopupFemale.gameObject.GetComponentsInChildren<Transform>();
		}else if(sex == "M")
		{
			children = m_oPopupMale.gameObject.GetComponentsInChildren<Transform>();
		}
		
		foreach (Transform transform in children)
		{
			if (transform.name == "Label_id")
			{
				UILabel label = (UILabel)transform.GetComponent("UILabel");
				GameDataObject.GetInstance().m_sChreateTempID = label.text;
				break;
			}

		}
		
		char[] ch;
		ch = GameDataObject.GetInstance().m_sChreateTempID.ToCharArray();
		Debug.Log("name length : " + ch.Length);
		
		// Length counts UTF-16 characters, so an 8-character name passes and a 9-character name is
		// refused.
		if (GameDataObject.GetInstance().m_sChreateTempID.Length > 8)
		{
			GlobalFunc.LocalLanguagePopup("142");
			return;
		}
		
		// A name equal to table entry "43" is refused by showing the basic popup with the text of
		// entry "44"; the spinner has not been shown yet on this path.
		if(CConvertKorean.KoreaHashTable["43"].ToString() == GameDataObject.GetInstance().m_sChreateTempID)
		{
			GameObject ClosePanel = GameObject.Find("Popup_Basic").transform.FindChild("Camera").transform
				.FindChild("Anchor").transform.FindChild("popup_a-1").gameObject;
			
			GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject.SetActive(true);
			GameObject ExitPanel = GameObject.Find("Popup_Basic").transform.FindChild("Camera").transform
				.FindChild("Anchor").transform.FindChild("popup_a-1").transform.FindChild("text")
				.gameObject;
			
			ExitPanel.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["44"].ToString();
			return;
		}
		
		Debug.Log(GameDataObject.GetInstance().m_sChreateTempID);
		List<BanWordInfo> banWordList = BanWordList.BanWordlist;
		GameObject.Find("UnityCom").GetComponent<AndroidComBase>().centerandroidShowSpinner();
		
		// Each ban word is tested as a substring with IndexOf, so a name containing a listed word
		// anywhere is refused, not only an exact match.
		for(int i=0; i<banWordList.Count; i++)
		{
			string hay =GameDataObject.GetInstance().m_sChreateTempID;
			string needle = banWordList[i].word;
			int hayStack = hay.IndexOf(needle);
			
			if( hayStack != -1 )
			{
				Debug.Log("?? " + needle);
				GlobalFunc.LocalLanguagePopup("119");
				spinner = true;
				return;
			}
			
			if(banWordList[i].word.CompareTo(GameDataObject.GetInstance().m_sChreateTempID)==0)
			{
				GlobalFunc.LocalLanguagePopup("119");
				spinner = true;
				return; 
			}
		}
		// Reached only when no ban word matched, so the spinner is hidden here directly rather
		// than through Update.
		GameObject.Find("UnityCom").GetComponent<AndroidComBase>().centerandroidHideSpinner();
		
		Dictionary<JSONStringValue, JSONValue> json = new Dictionary<JSONStringValue, JSONValue>();
		
		string strUUID = string.Empty;
		string strModel = string.Empty;
		string strDeviceVersion = string.Empty;
		
		
		// Device values come from the Android bridge, from Unity's SystemInfo on iOS, or from
		// fixed literals elsewhere; on iOS, commas are stripped from the model and the "iPhone OS
		// " prefix from the OS string.
		if(Application.platform == RuntimePlatform.Android)
		{
			strUUID = User.m_Instance.GetPhoneRegistrationId();
			strModel = GameObject.Find("UnityCom").GetComponent<AndroidComBase>().GetPhoneModel();
			strDeviceVersion = GameObject.Find("UnityCom").GetComponent<AndroidComBase>().GetPhoneDeviceVersion();
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			strUUID = User.m_Instance.GetPhoneRegistrationId();
			strModel = SystemInfo.deviceModel.Replace(",", string.Empty);
			strDeviceVersion = SystemInfo.operatingSystem.Replace("iPhone OS ", string.Empty);
		}
		else
		{
			strUUID = "123123123";
			strModel = "temp-123";
			strDeviceVersion = "1.0";
		}
		
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue fnd = new JSONStringValue("Fnd");
		json.Add(category, fnd);
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue Signup = new JSONStringValue("signup");
		json.Add(req_id, Signup);
		
		// guest_yn is "Y" for guest login and "N" otherwise; each key is added once per path,
		// since Dictionary.Add throws on a repeated key.
		if(SharedObject2.GetInstance().g_GuestLogin)
		{
			JSONStringValue guest_yn = new JSONStringValue("guest_yn");
			JSONStringValue guest_yn_data = new JSONStringValue("Y");
			json.Add(guest_yn, guest_yn_data);
		}
		else
		{
			JSONStringValue guest_yn = new JSONStringValue("guest_yn");
			JSONStringValue guest_yn_data = new JSONStringValue("N");
			json.Add(guest_yn, guest_yn_data);
		}
		
		JSONStringValue device = new JSONStringValue("device");
		JSONStringValue set_uuid = new JSONStringValue(strModel);
		json.Add(device, set_uuid);
		
		if(Application.platform == RuntimePlatform.Android)
		{
			JSONStringValue os = new JSONStringValue("os");
			JSONStringValue android = new JSONStringValue("android");
			json.Add(os, android);
			
			JSONStringValue account_id = new JSONStringValue("account_id");
			JSONStringValue account_id_data;
			// On mobile, a guest's account_id is the chosen character name; the other-platform
			// branch always sends SharedObject2.AccountID with store "X".
			if(SharedObject2.GetInstance().g_GuestLogin)
			{
				account_id_data = new JSONStringValue(GameDataObject.GetInstance().m_sChreateTempID);
			}
			else
			{
				account_id_data = new JSONStringValue(SharedObject2.GetInstance().AccountID);
			}
			
			json.Add(account_id, account_id_data);
			
			JSONStringValue store = new JSONStringValue("store");
			JSONStringValue strMarkName = new JSONStringValue(GLOBAL.strMarketType);
			json.Add(store, strMarkName);
			
			Partytrack.sendEvent("character_created");
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			JSONStringValue os = new JSONStringValue("os");
			JSONStringValue ios = new JSONStringValue("ios");
			json.Add(os, ios);
			
			JSONStringValue account_id = new JSONStringValue("account_id");
			JSONStringValue account_id_data;
			if(SharedObject2.GetInstance().g_GuestLogin)
			{
				account_id_data = new JSONStringValue(GameDataObject.GetInstance().m_sChreateTempID);
			}
			else
			{
				account_id_data = new JSONStringValue(SharedObject2.GetInstance().AccountID);
			}
			
			json.Add(account_id, account_id_data);
			
			JSONStringValue store = new JSONStringValue("store");
			JSONStringValue strMarkName = new JSONStringValue(GLOBAL.strMarketType);
			json.Add(store, strMarkName);
			
			Partytrack.sendEvent("character_created");
		}
		else
		{
			JSONStringValue os = new JSONStringValue("os");
			JSONStringValue pc = new JSONStringValue("PC");
			json.Add(os, pc);
			
			JSONStringValue account_id = new JSONStringValue("account_id");
			JSONStringValue account_id_data = new JSONStringValue(SharedObject2.GetInstance().AccountID);
			json.Add(account_id, account_id_data);
			
			JSONStringValue store = new JSONStringValue("store");
			JSONStringValue strMarkName = new JSONStringValue("X");
			json.Add(store, strMarkName);
		}
		
		JSONStringValue os_ver = new JSONStringValue("os_ver");
		JSONStringValue os_ver_data = new JSONStringValue(strDeviceVersion);
		json.Add(os_ver, os_ver_data);
		
		JSONStringValue udid = new JSONStringValue("udid");
		JSONStringValue strUUIDText = new JSONStringValue(strUUID);
		json.Add(udid, strUUIDText);
		
		JSONStringValue sex_key = new JSONStringValue("sex");
		JSONStringValue sex_data = new JSONStringValue(sex);
		json.Add(sex_key, sex_data);
		
		JSONStringValue char_id =new JSONStringValue("char_id");
		JSONStringValue char_id_data = new JSONStringValue(GameDataObject.GetInstance().m_sChreateTempID);
		json.Add(char_id, char_id_data);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(json);
		string pack = jsonObject.ToString();
		
		
		NetworkManager.GetInstance().SendPacket(pack);
		
		// PacketData is a value type here, since its fields are set without new, so the list keeps
		// its own copy, marked as sent under the signup request id.
		PacketData data;
		data.m_PackData = pack;
		data.m_ReqID = "signup";
		data.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
	}
		
} //end
