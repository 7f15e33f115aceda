/*
 * Click handler that hides the normal aquarium UI, shows the event aquarium UI, asks for event
 * aquarium info and records EventAqua as the current aquarium kind. Both UI objects must exist in
 * the scene.
 */
using UnityEngine;

public class EventAquaBtn : MonoBehaviour {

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

		GameObject.Find ("NormalAquaUI").GetComponent<NormalAquaUI>().Hide ();
		GameObject.Find ("EventAquaUI").GetComponent<EventAquaUI>().Show ();

		PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
		
		packetSender.SendEventAquaInfo ();

		SharedObject2.GetInstance().currAquaKind = AquaKind.EventAqua;
	}
}
