/*
 * Opens the friend fish list on click and, on the first click only, sends a friend aquarium info
 * request through PacketSender.
 */
using UnityEngine;
public class IngameFriendFishList : MonoBehaviour {
    bool once=false;
    public enum Trigger
    {
        OnClick,OnMouseOver,OnMouseOut,OnPress,OnRelease,
    }
    public Trigger trigger = Trigger.OnRelease;
    public GameObject fish_list;
    void OnClick()
    {
        fish_list.SetActive(true);
        if (!once)
        {
           PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
           	if(packetSender)
           	{
            		packetSender.SendFriendAquariumInfo(SharedObject2.GetInstance().CurfriendAquaSeq);
            }
            // This is set even when no PacketSender component is found, so later clicks never
            // retry the request.
            once=true;
        }
    }
}
