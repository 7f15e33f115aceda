/*
 * Routes a button click to the Login component on the object named Login, choosing the method by
 * this button's Trigger. The guest button sends a request, the login and join buttons open their
 * popups, and the OK and cancel triggers call the matching Login handlers.
 */
using UnityEngine;

public class LoginInvoke : MonoBehaviour {

	
	void Start () {
		GameObject LoginPanel = GameObject.Find("Panel_popup");
	}


	public enum Trigger { OnClickedGuestLoginBtn, OnClickedLoginBtn, OnClickedJoinBtn, OnClickedLoginOkBtn, OnClickedLoginCancelBtn ,OnClickedJoinOkBtn, OnClickedJoinCancelBtn }

	/// <summary>
	/// Public, so each button instance carries its own trigger.
	/// </summary>
	public Trigger trigger;
	private void OnClick()
	{
		// Every branch also checks enabled, so a disabled component ignores the click; each branch
		// looks Login up again at click time.
		if (enabled && trigger == Trigger.OnClickedGuestLoginBtn)
        {
            Login login = (Login)GameObject.Find("Login").GetComponent("Login");
            login.SendRequestGuestLogin();			
		}
		else if (enabled && trigger == Trigger.OnClickedLoginBtn)
        {
            Login login = (Login)GameObject.Find("Login").GetComponent("Login");
            login.SetLoginPopup(true);
		}
		else if (enabled && trigger == Trigger.OnClickedJoinBtn)
        {
            Login login = (Login)GameObject.Find("Login").GetComponent("Login");
            login.SetJoinPopup(true);
		}
        else if (enabled && trigger == Trigger.OnClickedLoginOkBtn)
        {
            Login login = (Login)GameObject.Find("Login").GetComponent("Login");
            login.LoginOk();        
        }
        else if (enabled && trigger == Trigger.OnClickedLoginCancelBtn)
        {
            Login login = (Login)GameObject.Find("Login").GetComponent("Login");
            login.LoginCancel();
        }
        else if (enabled && trigger == Trigger.OnClickedJoinOkBtn)
        {
            Login login = (Login)GameObject.Find("Login").GetComponent("Login");
            login.JoinOk();
        }
        else if (enabled && trigger == Trigger.OnClickedJoinCancelBtn)
        {
            Login login = (Login)GameObject.Find("Login").GetComponent("Login");
            login.JoinCancel();
        }
	}
}
