/*
 * Prepares a reply: puts the sender remembered by MailDetailInfo into the recipient label and
 * clears the text in the write panel's input label.
 */
using UnityEngine;

public class MailBoxReMail : MonoBehaviour {
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	public Trigger trigger = Trigger.OnClick;
	
	void OnClick()
	{
		string UserName = SharedObject2.GetInstance().MailDetailUserName;
		GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SendUserNick.GetComponent<UILabel>().text = UserName;
		
		GameObject MailTxt = GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Anchor/Panel_popup/Panel_write/Panel_txttap2/Input/Label").gameObject;
		MailTxt.GetComponent<UILabel>().text = string.Empty;
	}
}
