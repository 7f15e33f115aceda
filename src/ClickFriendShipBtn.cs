/*
 * On click, accepts a friend request for the player whose name FriendInfoManager holds, but only
 * while the button's background sprite is btn_sub2.
 */
using UnityEngine;

public class ClickFriendShipBtn : MonoBehaviour {

	void OnClick()
	{
		PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		FriendEquipData ScriptObj = UnityEngine.GameObject.Find("FriendInfoManager").GetComponent<FriendEquipData>(); // MODIFY 2013.07.05
		
        if(transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName == "btn_sub2")
        {
            sender.AcceptFriend(ScriptObj.m_BaseInfo.m_Name);
            // After the swap the sprite check above fails, so later clicks send nothing.
            transform.FindChild("Background").gameObject.GetComponent<UISprite>().spriteName = "btn_sub7";
        }
	}
}
