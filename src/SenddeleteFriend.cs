/*
 * On click, searches SharedObject's userlist for a user whose nick equals the parent object's
 * name, and logs that name when none is found.
 */
using UnityEngine;

public class SenddeleteFriend : MonoBehaviour {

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
		
		if( !bFind ) {Debug.Log("Not Find User : " + parent.name); return;}
	}
}
