/*
 * On click, shows ListGrid and has the PacketSender under SceneManager request the raid reward
 * list for the RaidID stored in this object's own MapStageInfo.
 */
using UnityEngine;

public class StageGetableItem : MonoBehaviour {

	public enum Trigger {
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	public GameObject ListGrid;

	void OnClick ()
	{
		ListGrid.SetActive(true);
		string RaidFishID = GetComponent<MapStageInfo>().RaidID;
		Debug.Log("Raid Fish ID : " + RaidFishID);
		PacketSender ps = GameObject.Find("SceneManager").transform.FindChild("PacketSender").GetComponent<PacketSender>();
		ps.SendRaidRewardList(RaidFishID);
	}
}
