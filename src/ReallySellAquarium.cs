/*
 * When clicked, sends the sell request for the aquarium in prevSelectAqua. SelectAquarium or
 * SellAquarium must have set it first.
 */
using UnityEngine;

public class ReallySellAquarium : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease }
	public Trigger trigger;
	
	void OnClick ()
	{
		AquaComp comp = SharedObject2.GetInstance ().prevSelectAqua.GetComponent <AquaComp> ();
		
		PacketSender sender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent <PacketSender>();
		sender.SellAqua (comp.seq);
	}
}
