/*
 * On click, calls SendRankingBossFish on the PacketSender of the object named RankingManager,
 * which must be active to be found.
 */
using UnityEngine;

public class RankingHightFish : MonoBehaviour {

    public Trigger trigger;

    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
    }

    void OnClick()
    {
        PacketSender _PacketSender = GameObject.Find("RankingManager").GetComponent<PacketSender>();
        _PacketSender.SendRankingBossFish();
    }
}
