/*
 * Clicking switches the shared rank type to "rarity" and requests page 1 of the weekly rarity
 * ranking through the PacketSender on RankingManager.
 */
using UnityEngine;

public class RankingRarity : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	
	void OnClick () {
		SharedObject2.GetInstance().SendRankType = "rarity";
		PacketSender packetSender = GameObject.Find("RankingManager").GetComponent<PacketSender>();
		packetSender.SendRankingInfo(eScene.SCENE_RANKING_INFO, "rarity", string.Empty, "week", "1");
	}
}
