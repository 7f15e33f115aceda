/*
 * On click, sends a base-aqua packet carrying the parent object's name, but only when
 * SharedObject2 holds a previously selected aqua.
 */
using UnityEngine;

public class SetBaseAqua : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease
    }
    
    public Trigger trigger;
    
    void OnClick()
    {
		if (SharedObject2.GetInstance().prevSelectAqua != null)
		{
			PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			packetSender.SendBaseAqua(transform.parent.name);
		}
			
    }
}
