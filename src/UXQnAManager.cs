/*
 * Coordinates the customer-service screen. It switches between the question and answer tabs and is
 * the HTTP gateway the tab panels send their requests through. On Awake it selects the question
 * tab and requests the complaint types. POST maps each request kind to an endpoint on the global
 * base URL and starts a coroutine. On success, that coroutine passes the response text to the
 * panel that owns the kind; customer, merchant and getMessage responses are dropped here. A
 * transport error is logged and shown in the message box.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class UXQnAManager : MonoBehaviour 
{
	public UXQnAQuestion _uxQuestion;
	public UXQnAAnswer _uxAnswer;
	public UIImageButton _tabQuestion;
	public UIImageButton _tabAnswer;
	public UIQnAMessageBox _msgBox;
	
	void Awake () 
	{		
		// Shows the question panel and hides the answer panel before any request is sent.
		SetTabClick(0);
		
		#region 初始化
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("appid", "YOUR_APP_ID");	    // String 	遊戲識別碼 
		//得到字串
		//{"code":-1,"desc":"error","type":[]}
		POST(eHTTP.getTypes, dic);
		#endregion	// 初始化
	}
	
	
	#region Tab
	public void OnReturnInGameClick(GameObject obj)
	{
		Debug.Log("UXQnAManager::OnReturnInGameClick -> NextScene : Scend_Ingame");
		
		// Stops a looping sound and sets the main scene as the next scene before switching through
		// the loading scene.
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(4u);
		SharedObject2.GetInstance().NextScene = "Scene_main";
		SceneManager.GetInstance().MoveLoadingScene(true);
	}
	public void OnTabQuestionClick(GameObject obj)
	{
		SetTabClick(0);
	}
	public void OnTabAnswerClick(GameObject obj)
	{
		SetTabClick(1);
	}
	/// <summary>
	/// idx 0 selects the question tab and any other value selects the answer tab. The selected
	/// tab's button is disabled so it cannot be pressed again, and only the matching panel stays
	/// active.
	/// </summary>
	void SetTabClick(int idx)
	{
		if (idx == 0)
		{
			_tabQuestion.target.spriteName = "bg_tap_on";
			_tabQuestion.enabled = false;
			_tabAnswer.target.spriteName = "bg_tap_off";
			_tabAnswer.enabled = true;

			_uxQuestion.gameObject.SetActive(true);
			_uxAnswer.gameObject.SetActive(false);
		}
		else
		{
			_tabQuestion.target.spriteName = "bg_tap_off";
			_tabQuestion.enabled = true;
			_tabAnswer.target.spriteName = "bg_tap_on";
			_tabAnswer.enabled = false;

			_uxQuestion.gameObject.SetActive(false);
			// Activating the answer panel runs its OnEnable, which sends a fresh getlist request
			// each time the tab is opened.
			_uxAnswer.gameObject.SetActive(true);
		}
	}
	#endregion // Tab

	#region 팝업
	/// <param name="type">0 : 성공, -1 : 에러</param>
	public void SetMessagePopup(int type, string _desc)
	{
		_msgBox.gameObject.SetActive(true);
		_msgBox.SetMessage(gameObject, type, _desc);
	}
	#endregion // 팝업
	
	#region HTTP
	public WWW GET(eHTTP kind, string url) {
		// GET uses the URL as given and sends no form, but routes its response the same way.
		WWW www = new WWW(url);
		StartCoroutine(WaitForRequest(kind, www));
		return www;
	}
	
	public WWW POST(eHTTP kind, Dictionary<string, string> post) 
	{
		string url = GLOBAL.strCustomerServiceURL;
		// Kinds not listed here leave the base URL unchanged.
		switch (kind)
		{
		case eHTTP.getTypes:
			url += "getType";
			break;
		case eHTTP.addComplaint:
			url += "addComplaint";
			break;
		case eHTTP.getlist:
			url += "getlist";
			break;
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
			s += kv.Value + " % ";
			form.AddField(kv.Key, kv.Value);
		}
		Debug.Log("WWW POST!: " + s);
		
		// error처리때문에 _www로 return
		WWW _www = new WWW(url, form);
		StartCoroutine(WaitForRequest(kind, _www));
		return _www;
	}
	
	IEnumerator WaitForRequest(eHTTP kind, WWW www) 
	{
		// Resumes once the request has finished, whether it succeeded or failed.
		yield return www;
		// check for errors
		
		if (www.error == null) 
		{
			Debug.Log("WWW Ok!: " + www.text);
			switch (kind)
			{
			case eHTTP.getTypes:
				_uxQuestion.Request_getTypes(www.text);
				break;
			case eHTTP.addComplaint:
				_uxQuestion.Request_addComplaint(www.text);
				break;
			case eHTTP.getlist:
				_uxAnswer.Request_getlist(www.text);
				break;
			case eHTTP.customer:
				break;
			case eHTTP.merchant:
				break;
			case eHTTP.getMessage:
				break;
			}
		} 
		else 
		{
			Debug.Log("WWW Error: " + www.error);
			// Type -1 marks an error in the message box.
			SetMessagePopup(-1, www.error);
		}    
	}
	#endregion // HTTP
}
