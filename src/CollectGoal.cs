/*
 * Click handler that finds the scene's PacketSender and sends the request to collect the event
 * aquarium's goal.
 */
using UnityEngine;

public class CollectGoal : MonoBehaviour 
{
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
		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
		
		packetSender.SendEventAquaCollectGoal();
	}
}
