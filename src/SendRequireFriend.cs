/*
 * On click, looks in SharedObject's userlist for a user whose nick equals the parent object's
 * name, and does nothing if none matches. Otherwise it stores that nick as SelectUserNick and
 * activates the two-button user-info popup. It then fills the popup's title, user id label and
 * message.
 */
using UnityEngine;

public class SendRequireFriend : MonoBehaviour {

	public Trigger trigger;
	public GameObject parent;
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	void OnClick()
	{
		string id = string.Empty;
		bool bFind = false;
		foreach( UserInfo p in SharedObject.GetInstance().userlist)
		{
			if( p.Nick.CompareTo(parent.name) == 0)
			{
				id = p.ID; bFind = true;
			}
		}
		
		if( !bFind ) return;
		
		SharedObject.GetInstance().SelectUserNick = parent.name;
		
		GameObject.Find("UI_popup_userinfo_2btn").SetActiveRecursively(true);
		GameObject.Find("UI_popup_userinfo_2btn").GetComponent<NotiValue>().Title.GetComponent<UILabel>().text = "친구 추가";
		GameObject.Find("UI_popup_userinfo_2btn").GetComponent<NotiValue>().UserInfo.transform.Find("Label_userid").GetComponent<UILabel>().text = parent.name;
		GameObject.Find("UI_popup_userinfo_2btn").GetComponent<NotiValue>().Msg.GetComponent<UILabel>().text = "친구 신청을 하시겠습니까?";
	}
}
