/*
 * Handles the question tab. It fills the complaint-type dropdown from the getTypes response. It
 * also submits a new complaint built from the player's account, role, chosen type, question text
 * and an optional LineID. Requests go through the shared manager, whose response routing calls
 * Request_getTypes and Request_addComplaint here. Results appear in the manager's message box, and
 * the question text is cleared after a successful submit.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class UXQnAQuestion : MonoBehaviour {
	private UXQnAManager mgr;
	public UILabel _lbType;
	public UILabel _lbDesc;
	public UILabel _lbLineID;
	public UIPopupList _listPopup;
	public UILabel _txtQuestion;

	// Use this for initialization
	void Start ()
	{
		// Found by the same fixed scene object name the answer panel uses.
		mgr = GameObject.Find("UI Root (2D)").GetComponent<UXQnAManager>();
	}

	#region Google 추가 분
	#region getTypes
	/// <summary> Sample Request_getTypes()
	/// 取得Type
	/// </summary>
	public void Request_getTypes(string str)
	{
		JsonData json = JsonMapper.ToObject(str);
		if (json["code"].ToString() == "-1")
		{
			mgr.SetMessagePopup(-1, json["desc"].ToString());
		}
		else
		{
			// Clearing first keeps repeated responses from duplicating entries; the first type
			// then becomes the shown selection.
			_listPopup.items.Clear();
			JsonData jsonType = json["type"];
			for(int i = 0;i < jsonType.Count;++i)
			{
				_listPopup.items.Add(jsonType[i].ToString());
			}
			_listPopup.textLabel.text = jsonType[0].ToString();
		}
	}
	#endregion	// getTypes

	#region addComplaint
	/// <summary> Sample Request_addComplaint()
	/// 送出發問 結果
	/// </summary>
	public void Request_addComplaint(string str)
	{
		JsonData json = JsonMapper.ToObject(str);
		//{"code":1}
		if (json["code"].ToString() == "-1")
		{
			mgr.SetMessagePopup(0, json["desc"].ToString());
		}
		else
		{
			mgr.SetMessagePopup(0, "發送成功");
			_txtQuestion.text = string.Empty;
		}
	}
	#endregion	// addComplaint
	#endregion // Google 추가 분

	#region 事件
	public void OnSendQuestionClick(GameObject obj)
	{
		Debug.Log("Send addComplaint length : " + _txtQuestion.text.Length);
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uid", SharedObject2.GetInstance().AccountID);		// String 	平台帳號ID 
		dic.Add("appid", "YOUR_APP_ID");			            // String 	遊戲識別碼 
		dic.Add("roleid", SharedObject2.GetInstance().UserID);	                                // String 	角色ID
		dic.Add("serverid", "1");	                                // Int 	伺服器
		// The chosen type is read from the dropdown's label text, not from an index.
		dic.Add("type", _listPopup.textLabel.text);	                            // String	客訴分類
		dic.Add("title", _txtQuestion.text);	                    // String 	客訴提問內文

		// LineID is sent only when the label differs from the fixed sample text.
		if (_lbLineID.text != "example@email.com")
		{
			dic.Add("lineid", _lbLineID.text);	                        // String 	受訪LineID (必須為OA這傳送訊息才會被受理)
		}		
		//得到字串
		//{"code":1}
		mgr.POST(eHTTP.addComplaint, dic);
	}
	#endregion // 事件
}
