/*
 * On click, shows the left loading indicator and requests page 1 of the friend list with flag "S".
 * The text of the Nick label is sent as the search term.
 */
using UnityEngine;

public class SearchFriend : MonoBehaviour {

	public Trigger trigger;
	public GameObject Nick;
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
		Debug.Log("search friend");
		PacketSender pSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		CreateScrool temp = GameObject.Find("FriendScene").GetComponent<CreateScrool>();
		temp.m_FriendLoadingLeftObj.SetActive(true);
		
		SharedObject.GetInstance().FriendListFlag = "S";
		pSender.SendFriendList( eScene.SCENE_FRIEND_INFO, SharedObject.GetInstance().FriendListFlag, Nick.GetComponent<UILabel>().text , "1");
	}
}
