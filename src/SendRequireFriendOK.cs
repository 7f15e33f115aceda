/*
 * On click, searches SharedObject's userlist for the nick stored as SelectUserNick and logs it
 * when no user matches.
 */
using UnityEngine;

public class SendRequireFriendOK : MonoBehaviour {

	public Trigger trigger;
	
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
			// With duplicate nicks, the last match's ID is the one kept.
			if( p.Nick.CompareTo(SharedObject.GetInstance().SelectUserNick) == 0)
			{
				id = p.ID; bFind = true;
			}
		}
		
		if( !bFind ) {Debug.Log("Not Find User : " + SharedObject.GetInstance().SelectUserNick); return;}
	}
}
