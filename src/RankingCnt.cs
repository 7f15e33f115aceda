/*
 * Count ranking: stores "cnt" as the shared rank type, then requests page 1 of the weekly count
 * ranking with no fish ID.
 */
using UnityEngine;

public class RankingCnt : MonoBehaviour 
{
    public Trigger 	trigger;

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
        SharedObject2.GetInstance().SendRankType = "cnt";
        PacketSender PacketSend = GameObject.Find("RankingManager").GetComponent<PacketSender>();
        PacketSend.SendRankingInfo(eScene.SCENE_RANKING_INFO, "cnt", string.Empty, "week", "1");
    }

}
