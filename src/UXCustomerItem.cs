/*
 * Represents one complaint row in the answer list and fetches its reply messages. Its fields are
 * set by the code that creates the row. On Start, a row whose status is "1" posts a getMessage
 * request with its id. POST builds the endpoint URL from the global customer-service base and the
 * request kind, sends the fields as a form, and starts a coroutine that waits for the response.
 * Only getMessage responses are handled: each message's context and post time are appended to the
 * answer label.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class UXCustomerItem : MonoBehaviour {
	public string _id;
	public string _postTime;
	public string _status;
	public string _reply;
	public UILabel _lbQDesc;
	public UILabel _lbAdesc;

	// Use this for initialization
	void Start () {
		// Start runs after the frame in which the row was instantiated, so the fields assigned
		// right after Instantiate are already set here.
		AutoAnswerUpdate();
	}

	public void AutoAnswerUpdate()
	{
		if (_status == "1")
		{// 解決中
			Send_getMessage();
		}
	}

	#region getMessage
	public void Send_getMessage()
	{
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("complaintid", _id);	    // Int 	客訴流水號
		dic.Add("appid", "YOUR_APP_ID");	    // String	遊戲識別碼
		POST(eHTTP.getMessage, dic);
	}
	
	void Request_getMessage(string str)
	{
		JsonData json = JsonMapper.ToObject(str);
		// A code of "-1" means the server reported an error, and the label is left unchanged.
		if (json["code"].ToString() == "-1") return;
		
		JsonData jsonList = json["list"];
		for (int i = 0; i < jsonList.Count; ++i)
		{
			JsonData _json = jsonList[i];

			// Text is appended, not replaced, so for two messages the label gains four lines:
			// context, time, context, time.
			_lbAdesc.text += _json["context"].ToString()+"\n"+_json["postTime"].ToString()+"\n";
		}
	}
	#endregion // getMessage

	#region customer
	public void Send_customer()
	{
		
	}
	#endregion // customer

	#region merchant
	public void Send_merchant()
	{
		
	}
	#endregion // merchant

	public WWW POST(eHTTP kind, Dictionary<string, string> post)
	{
		string url = GLOBAL.strCustomerServiceURL;
		switch (kind)
		{
		case eHTTP.customer:
			url += "customer";
			break;
		case eHTTP.merchant:
			url += "merchant";
			break;
		case eHTTP.getMessage:
			url += "getMessage";
			break;
		}
		
		WWWForm form = new WWWForm();
		
		string s = string.Empty;
		foreach (KeyValuePair<string, string> kv in post)
		{
			// The joined string is used only for the log line.
			s += kv.Value + " % ";
			form.AddField(kv.Key, kv.Value);
		}
		Debug.Log("WWW POST!: " + s);
		
		WWW _www = new WWW(url, form);
		StartCoroutine(WaitForRequest(kind, _www));
		return _www;
	}
	IEnumerator WaitForRequest(eHTTP kind, WWW www)
	{
		yield return www;
		// check for errors
		
		if (www.error == null)
		{
			Debug.Log("WWW Ok!: " + www.text);
			// Customer and merchant responses are received but ignored.
			switch (kind)
			{
			case eHTTP.customer:
				break;
			case eHTTP.merchant:
				break;
			case eHTTP.getMessage:
				Request_getMessage(www.text);
				break;
			}
		} 
		else 
		{
			Debug.Log("WWW Error: " + www.error);
		}    
	}
}
