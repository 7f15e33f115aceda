/*
 * On click, acts on the parent object's name according to the shared mode: R and S send a friend
 * accept for that name, while F and W only log it.
 */
using UnityEngine;

public class FriendSelect : MonoBehaviour
{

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
        PacketSender _PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
       
        // Any other mode, empty included, does nothing beyond the PacketSender lookup.
        if (SharedObject.GetInstance().FriendListFlag == "F")
        {
            Debug.Log("daily p : " + parent.name);
        }

        else if (SharedObject.GetInstance().FriendListFlag == "W")
        {
            Debug.Log("friend req cancle " + parent.name);
        }
        else if (SharedObject.GetInstance().FriendListFlag == "R")
        {
            Debug.Log("friend accept " + parent.name);
            _PacketSender.AcceptFriend(parent.name);
        }
        else if (SharedObject.GetInstance().FriendListFlag == "S")
        {
            Debug.Log("friend req " + parent.name);
            _PacketSender.AcceptFriend(parent.name);
        }
	
	}
	

}
