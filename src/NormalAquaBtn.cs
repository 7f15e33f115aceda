/*
 * Switches from the event aquarium view to the normal one, then requests the aquarium list and
 * event info. Setting FirstEnter makes AddAquarium select the base tank.
 */
using UnityEngine;

public class NormalAquaBtn : MonoBehaviour {
	
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease }
	public Trigger trigger;

	void OnClick ()
	{
		GameObject.Find ("EventAquaUI").GetComponent<EventAquaUI>().Hide();
		GameObject.Find ("NormalAquaUI").GetComponent<NormalAquaUI>().Show(); 
		PacketSender sender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent <PacketSender>();
		sender.SendAquariumList ();
		sender.SendEventAquaInfo ();
		SharedObject2.GetInstance ().currAquaKind = AquaKind.NormalAqua;
		SharedObject2.GetInstance ().currAquaEvent = AquaEvent.FirstEnter;
	}
}
