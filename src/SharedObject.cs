/*
 * A lazily created singleton that holds shared user, friend and mail state along with the previous
 * scene name. It is a plain class in a static field, so its state outlives scene loads for the
 * life of the app.
 */
using UnityEngine;
using System.Collections.Generic;
public class SharedObject
{
	public GameObject profile = null;
	public List<UserInfo> userlist = new List<UserInfo>();
	public List<UserInfo> friendlist = new List<UserInfo>();
	public string SelectUserNick = string.Empty;
	public bool bRecvFriendCount = false;
	public int iRecvFriendCount = 0;
	public GameObject RecvNoti;
	public string SelectMailSeq;
	public string MailSelectItemSeq = string.Empty;
	
	public string FriendListFlag = "w";
	public string g_FriendFeedFlag = string.Empty;
	
	private static SharedObject _instance = null;
	/// <summary>
	/// The first call creates the instance, and every later call returns that same object.
	/// </summary>
	public static SharedObject GetInstance()
	{
		if(_instance == null)
		{
			_instance = new SharedObject();
		}
		return _instance;
	}
	
	private string prevScene = string.Empty;
	/// <summary>
	/// Plain wrapper over prevScene with no checks, so any string, including null, can be stored.
	/// </summary>
	public string PrevScene
	{
		get
		{
			return prevScene;	
		}
		
		set
		{
			prevScene = value;	
		}
	}
}
