/*
 * On click, stops looping sound 21 and sends the event-aquarium add-fish request, which takes no
 * arguments, through the scene's PacketSender.
 */
using UnityEngine;

public class EventAquaAddFish : MonoBehaviour
{
	public enum Trigger
	{
		OnClick = 0,
		OnMouseOver = 1,
		OnMouseOut = 2,
		OnPress = 3,
		OnRelease = 4,
	}
	public Trigger trigger;
	void OnClick()
	{
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(21); 
		
		PacketSender packetsender = GameObject.Find( "SceneManager" ).transform.Find("PacketSender").GetComponent<PacketSender>( );
		packetsender.SendEventAquaAddFish();
	}
}
