/*
 * Click handler that sends a move request for the shared current fish. The name of the parent
 * GameObject is used as the destination aquarium, so that parent must be named by aquarium
 * sequence.
 */
using UnityEngine;

public class ClickFishAquaTrans : MonoBehaviour {

	public Trigger trigger;

	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}

	void OnClick () {
		
		Debug.Log("aqua name : " + this.transform.parent.gameObject.name);
		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
		
		packetSender.SendMoveFish(SharedObject2.GetInstance ().curFishSeq,
		                          this.transform.parent.gameObject.name);
		
	}
}
