/*
 * Shows the player's submitted complaints as a list of rows and opens a popup with a row's
 * question and answer when one is selected. On enable it hides the grid and asks the shared
 * manager to post a getlist request. The manager's response routing then passes the body to
 * Request_getlist. That method destroys the existing rows and starts a coroutine that creates one
 * row per list entry, one per frame, copying id, time, status and title into each row. Row clicks
 * come back to this object through each row's button-message target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class UXQnAAnswer : MonoBehaviour {
	private UXQnAManager mgr;
	private GameObject _prefebItem;
	private List<UXCustomerItem> _listItem = new List<UXCustomerItem>();
	public UIGrid _gridList;
	public UXQnAAnswerPopup _uxAnswerPopup;

	// Use this for initialization
	void Awake ()
	{
		// Awake runs before OnEnable, so mgr is set before the first getlist request is sent.
		mgr = GameObject.Find("UI Root (2D)").GetComponent<UXQnAManager>();
		_prefebItem = Resources.Load("2D/CusstomerResource/Prefebs/Customer_Item") as GameObject;
	}

	void OnEnable()
	{
		// The grid stays hidden until at least four rows exist or every row has been added.
		_gridList.gameObject.SetActive(false);
		Send_getlist();
	}

	#region 事件
	void OnSelectedItem(GameObject obj)
	{
		Debug.Log("UXQnAAnswer::OnSelectedItem -> " + obj);

		UXCustomerItem script = obj.GetComponent<UXCustomerItem>();

		_uxAnswerPopup.gameObject.SetActive(true);
		_uxAnswerPopup._lbQDesc.text = script._lbQDesc.text;
		// Copies whatever the row's answer label holds at the moment of the click.
		_uxAnswerPopup._lbADesc.text = script._lbAdesc.text;
	}
	#endregion // 事件

	#region getlist
	/// <summary> Sample Send_getlist()
	/// 查詢問題列表
	/// </summary>
	public void Send_getlist()
	{
		#region 查詢
		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("uid", SharedObject2.GetInstance().AccountID);		// String 	平台帳號ID 
		dic.Add("appid", "YOUR_APP_ID");			            // String 	遊戲識別碼 
		mgr.POST(eHTTP.getlist, dic);
		#endregion	// 查詢
	}
	/// <summary> Sample Request_getlist()
	/// 取得問題列表
	/// </summary>
	public void Request_getlist(string str)
	{
		JsonData json = JsonMapper.ToObject(str);
		if (json["code"].ToString() == "-1")
		{
			mgr.SetMessagePopup(-1, json["desc"].ToString());
			return;
		}

		JsonData jsonList = json["list"];

		foreach (Transform child in _gridList.transform)
		{
			// Destroy takes effect at the end of the frame, so old rows can still be children
			// while the first new row is added.
			Destroy(child.gameObject);
		}
		if (jsonList.Count > 0)
		{
			StartCoroutine(coAddItem(jsonList, 0, jsonList.Count));
		}
	}
	#endregion // getlist

	/// <summary>
	/// Adds the entry at index _cnt, yields one frame, then restarts itself with the next index
	/// until _max is reached. With 6 entries, rows 0 to 5 are added over six frames, and the grid
	/// is repositioned and shown from the fourth row on and again after the last.
	/// </summary>
	IEnumerator coAddItem(JsonData _data, int _cnt, int _max)
	{
		GameObject obj = Instantiate(_prefebItem, new Vector3(0, 600, 0), Quaternion.identity) as GameObject;
		obj.transform.parent = _gridList.transform;
		obj.transform.localScale = new Vector3(1, 1, 1);
		JsonData json = _data[_cnt];
		//{ "complaintid": "25", "postTime": "2015-03-25 14:08:25", "status": "1", "title": "this is a Game test" },
		
		obj.GetComponent<UXCustomerItem>()._id = json["complaintid"].ToString();
		obj.GetComponent<UXCustomerItem>()._postTime = json["postTime"].ToString();
		obj.GetComponent<UXCustomerItem>()._status = json["status"].ToString();
		obj.GetComponent<UXCustomerItem>()._lbQDesc.text = json["title"].ToString();
		obj.transform.localPosition = new Vector3(0, 0, 0);
		// Clicks on the row are sent to this object, where OnSelectedItem handles them.
		obj.GetComponent<UIButtonMessage>().target = gameObject;
		
		_cnt++;
		if (_cnt >= 4)
		{
			//criteria to Reposition Grid
			_gridList.Reposition();
			_gridList.gameObject.SetActive(true);
		}
		
		yield return null;
		if (_cnt >= _max)
		{
			//criteria to Reposition Grid
			_gridList.Reposition();
			_gridList.gameObject.SetActive(true);
		}
		else
		{
			StartCoroutine(coAddItem(_data, _cnt, _max));
		}
	}
}
