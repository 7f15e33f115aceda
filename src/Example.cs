/*
 * Draws a test panel of immediate-mode GUI buttons, each calling one method on a shared SDK helper
 * instance and writing the pressed button's label into an editable text field. OnGUI wraps all
 * drawing between BeginUIResizing and EndUIResizing. These scale a layout authored in 1280x800
 * units uniformly and centre it on any screen. A static list keeps the previous GUI matrix between
 * the two calls, so they must stay paired in each OnGUI pass.
 */
using UnityEngine;
using System.Collections.Generic;

public class Example : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Start () {
		// This only logs an unassigned photo; the Post photo button still passes it on.
		if(photo==null)
		{
			Debug.Log("photo is null");
		}
		
	}

	// Update is called once per frame
	void Update () {
	
	}

	private const string APP_ID="YOUR_APP_ID";
	
	void OnGUI()
	{
		// Must run before any drawing so that every Rect below is read in 1280x800 layout units.
		BeginUIResizing();
		
		// Styles are rebuilt on every OnGUI pass, which Unity can run several times per frame;
		// buttonStyle is not used by any control here.
		GUIStyle buttonStyle=new GUIStyle();
		buttonStyle.fontSize=23;
		buttonStyle.normal.textColor=Color.white;		
		
		GUIStyle textFieldStyle=new GUIStyle(GUI.skin.textField);
		textFieldStyle.fontSize=23;
		
		GUIStyle normalBtnStyle=new GUIStyle(GUI.skin.button);
		normalBtnStyle.fontSize=23;
		
		// Assigning the return value keeps the user's edits until a button below overwrites
		// clickText.
		clickText=GUI.TextField(new Rect(35f,5,260f,40),clickText,textFieldStyle);
		
		if(GUI.Button(new Rect(35f,50,250f,90),"Inital SDK",normalBtnStyle))
		{
			clickText="click inital SDK!";
			
			EvreVioSDKHelper.Instance.Init(APP_ID,EvreVioSDKHelper.Instance.TRADITIONAL_CHINESE);
		}
		if(GUI.Button(new Rect(300f,50,250f,90),"Login",normalBtnStyle))
		{
			clickText="click login!";
			EvreVioSDKHelper.Instance.LoginUI();
		}

		
		if(GUI.Button(new Rect(565f,50,250f,90),"Logout",normalBtnStyle))
		{
			clickText="click logout!";
			EvreVioSDKHelper.Instance.Logout();
		}
		
		// The result is discarded, so any edit is lost on the next pass and the field acts as a
		// caption.
		GUI.TextField(new Rect(35f,150+10,127,40),"purchaseId:",textFieldStyle);
		purchaseId=GUI.TextField(new Rect(165,150+10,120,40),purchaseId,textFieldStyle);	
		
		// Credits is read from the helper's User on every pass, so the display follows changes
		// without a refresh call.
		GUI.TextField(new Rect(35f,200+10,250,40),"Credit:"+EvreVioSDKHelper.Instance.User.Credits,textFieldStyle);
		
		if(GUI.Button(new Rect(300f,150+10,250f,90),"Payment",normalBtnStyle))
		{
			clickText="click payment!";
			
			EvreVioSDKHelper.Instance.Charge(purchaseId,"v2001","p2222");
		}
		
		if(GUI.Button(new Rect(35f,260+10,250f,90),"Invite UI",normalBtnStyle))
		{
			clickText="click invite UI!";
			EvreVioSDKHelper.Instance.Invite();
		}
		
		if(GUI.Button(new Rect(300f,260+10,250f,90),"Login Facebook",normalBtnStyle))
		{
			clickText="click Login Facebook!";
			EvreVioSDKHelper.Instance.loginFacebook();
		}
		
		if(GUI.Button(new Rect(565f,260+10,250f,90),"Share content",normalBtnStyle))
		{
			clickText="click share content!";
			string link="https://tw.yahoo.com";
			string img_src="http://www.gameportal.example/images/Logo.png";
			
			EvreVioSDKHelper.Instance.Share("test","a little test","1234567890",link,img_src);
		}
		
		if(GUI.Button(new Rect(830f,260+10,250f,90),"FB Profile",normalBtnStyle))
		{
			clickText="click FB Profile!";
			EvreVioSDKHelper.Instance.getUserProfile();
		}
		
		if(GUI.Button(new Rect(35f,370+10,250f,90),"Friend list(invited)",normalBtnStyle))
		{
			clickText="click friend list(invited)!";
			EvreVioSDKHelper.Instance.getFriendList(EvreVioSDKHelper.Instance.GET_INVITED_FRIENDS);
		}
		if(GUI.Button(new Rect(300f,370+10,250f,90),"Friend list(invitable)",normalBtnStyle))
		{
			clickText="click Friend list(invitable)!";
			EvreVioSDKHelper.Instance.getFriendList(EvreVioSDKHelper.Instance.GET_INVITABLE_FRIENDS);
		}
		
		if(GUI.Button(new Rect(565f,370+10,250f,90),"Send invitation",normalBtnStyle))
		{
			clickText="click send invitation!";
			string message="join me";
			
			EvreVioSDKHelper.Instance.sendInvitation(null,message);
		}
		
		if(GUI.Button(new Rect(830f,370+10,250f,90),"Post photo",normalBtnStyle))
		{
			clickText="click Post photo!";
			EvreVioSDKHelper.Instance.postPhoto(photo);
		}
		
		if(GUI.Button(new Rect(35f,480+10,250f,90),"Announcement",normalBtnStyle))
		{
			clickText="click announcement!";
			EvreVioSDKHelper.Instance.showAnnouncement();
		}
		if(GUI.Button(new Rect(300f,480+10,250f,90),"activate",normalBtnStyle))
		{
			clickText="Android activate app!";
			EvreVioSDKHelper.Instance.ActivateAndroidApp();
		}
		
		if(GUI.Button(new Rect(565f,480+10,250f,90),"Get Broadcast ID",normalBtnStyle))
		{
			clickText="click broadcast id!";
			EvreVioSDKHelper.Instance.getRegistrationId();
		}
		
		GUI.TextField(new Rect(35f,590,120,40),"message:",textFieldStyle);
		// Shows ComeBack's static RESULT_MESSAGE on each pass, so whatever is stored there appears
		// here.
		GUI.TextField(new Rect(160f,590,490,40), ComeBack.RESULT_MESSAGE,textFieldStyle);
		
		this.EndUIResizing();
	}
	
	
	
	//For Resize GUI
	private static bool _didResizeUI = false;
	public Texture2D icon;
	public Texture2D photo;
	public string clickText=string.Empty;
	private string purchaseId="potion_001";
	static public Vector2 NativeResolution = new Vector2(1280, 800);
	static float _guiScaleFactor = -1;
	static Vector3 _offset = Vector3.zero;
	/// <summary>
	/// BeginUIResizing pushes onto this list and EndUIResizing pops from it; an End with no
	/// matching Begin indexes an empty list and throws ArgumentOutOfRangeException.
	/// </summary>
	private static List<Matrix4x4> stack = new List<Matrix4x4>();
	public void BeginUIResizing()
    {
        Vector2 nres = NativeResolution;
        _didResizeUI = true;
        stack.Add(GUI.matrix);
        Matrix4x4 mat = new Matrix4x4();
        float screenWidth = Screen.width;
        float screenHeight = Screen.height;
        float targetAspect = screenWidth / screenHeight;
        Vector3 offset = Vector3.zero;
        // The screen is compared with the native aspect, 1.6. A narrower screen fits its width and
        // is centred vertically: at 1024x768 the scale is 0.8 and offset.y is (768-640)/2 = 64. A
        // wider screen fits its height: at 1920x1080 the scale is 1.35 and offset.x is
        // (1920-1728)/2 = 96.
        if (targetAspect < (nres.x / nres.y))
        {
            _guiScaleFactor = Screen.width / nres.x;
            offset.y += (Screen.height - nres.y * _guiScaleFactor) * 0.5f;
        }
        else
        {
            _guiScaleFactor = Screen.height / nres.y;
            offset.x += (Screen.width - nres.x * _guiScaleFactor) * 0.5f;
        }
        mat.SetTRS(offset, Quaternion.identity, Vector3.one * _guiScaleFactor);
        // Multiplies into the current matrix rather than replacing it, so any outer GUI transform
        // still applies.
        GUI.matrix *= mat;
    }
	
	public void EndUIResizing()
	{
		// Restores the matrix saved by the matching Begin before removing it from the list.
		GUI.matrix = stack[stack.Count-1];
		stack.RemoveAt(stack.Count-1);
		_didResizeUI = false;
	}
	
	
}
