// Stand-in for the EvreVio SDK helper (app activation and the SDK sample's calls): accepts every call and does nothing.
using UnityEngine;

public class EvreVioSDKHelper
{
	static EvreVioSDKHelper instance;

	public static EvreVioSDKHelper Instance
	{
		get
		{
			if (instance == null)
				instance = new EvreVioSDKHelper();
			return instance;
		}
	}

	public readonly string TRADITIONAL_CHINESE = "zh_TW";
	public readonly string GET_INVITED_FRIENDS = "invited";
	public readonly string GET_INVITABLE_FRIENDS = "invitable";

	public class SDKUser
	{
		public int Credits;
	}

	public SDKUser User = new SDKUser();

	public void ActivateAndroidApp() {}
	public void Init(string appId, string language) {}
	public void LoginUI() {}
	public void Logout() {}
	public void Charge(string purchaseId, string serverId, string roleId) {}
	public void Invite() {}
	public void loginFacebook() {}
	public void Share(string name, string caption, string description, string link, string picture) {}
	public void getUserProfile() {}
	public void getFriendList(string type) {}
	public void sendInvitation(string[] friendIds, string message) {}
	public void postPhoto(Texture2D photo) {}
	public void showAnnouncement() {}
	public void getRegistrationId() {}
}
