/*
 * Picking a friend entry writes that object's own name into the recipient label and closes
 * FriendListPopup.
 */
using UnityEngine;

public class MailFriendSelect : MonoBehaviour {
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
		GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().SendUserNick.GetComponent<UILabel>().text = name;
		GameObject.Find("MailBoxObj").GetComponent<MailBoxObj>().FriendListPopup.SetActive(false);
	}


}
