// Stand-in for the LeGame sign-in, friends, invite and payment SDK: it answers each call by message to "ComeBackObj", as the SDK does; a test account signs in, and a purchase stays unpaid unless a test calls TestOnlySetChargePaid.
using UnityEngine;

public class LeGameSDKHelper
{
	// The account that LoginUI reports as signed in, and the push registration id of this machine (settings).
	public static string TestAccountID = "test_account";
	public static string TestRegistrationID = "test_registration_id";

	static LeGameSDKHelper instance;
	static bool testOnlyChargePaid;

	public static LeGameSDKHelper Instance
	{
		get
		{
			if (instance == null)
				instance = new LeGameSDKHelper();
			return instance;
		}
	}

	public readonly string TRADITIONAL_CHINESE = "zh_TW";
	public readonly string GET_INVITED_FRIENDS = "invited";

	public class SDKUser
	{
		public bool IsFacebook;
		public string UserID;
	}

	public SDKUser User = new SDKUser();

	public void Init(string appId, string language) {}

	public void LoginUI()
	{
		User.UserID = TestAccountID;
		User.IsFacebook = false;
		Send("OnLoginFinish", "login ok: " + TestAccountID);
	}

	public void Logout()
	{
		User.UserID = null;
		User.IsFacebook = false;
	}

	// The test account has no friends: [{"id","name","picture"}, ...] with none in it.
	public void getFriendList(string type)
	{
		Send("OnGetFriendList", "[]");
	}

	public void getRegistrationId()
	{
		Send("OnGetRegistrationId", TestRegistrationID);
	}

	// The invite screen answers that the invite was sent.
	public void Invite()
	{
		Send("OnSendFBInvite", "{\"status\":\"1\",\"message\":\"invite sent\"}");
	}

	// Unpaid unless a test has called TestOnlySetChargePaid(true).
	public void Charge(string purchaseId, string serverId, string roleId)
	{
		if (testOnlyChargePaid)
			Send("OnPayFinish", "{\"status\":\"1\",\"message\":\"paid " + purchaseId + "\"}");
		else
			Send("OnPayFinish", "{\"status\":\"-1\",\"message\":\"not paid " + purchaseId + "\"}");
	}

	// Test-only: makes Charge answer paid. Nothing in src or the host calls it.
	public static void TestOnlySetChargePaid(bool paid)
	{
		testOnlyChargePaid = paid;
	}

	// The SDK answers later, as its own screens and the store do: on the next frame, by message to "ComeBackObj".
	static void Send(string method, string message)
	{
		GameObject obj = GameObject.Find("ComeBackObj");
		if (obj == null) return;
		Answer answer = obj.AddComponent<Answer>();
		answer.method = method;
		answer.message = message;
	}

	class Answer : MonoBehaviour
	{
		internal string method;
		internal string message;

		void Update()
		{
			Destroy(this);
			gameObject.SendMessage(method, message);
		}
	}
}
