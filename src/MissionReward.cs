/*
 * When clicked, sends a mission reward request for this button's point value and stores its index
 * on the shared object.
 */
using UnityEngine;

public class MissionReward : MonoBehaviour
{
	public string index;
	public string point;
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease }
	public Trigger trigger;
	

	
	void OnClick ()
	{
		PacketSender sender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent <PacketSender>();
		sender.SendMissionReward(point);
		SharedObject2.GetInstance().CurrMissionPointLimitIndex = index;
	}
}
