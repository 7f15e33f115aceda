/*
 * Event ranking tab: requests page 1 of the event_aqua term and its reward items, raises the
 * shared g_EventAquaRanking flag, then requests the previous event reward.
 */
using UnityEngine;

//////////////////////////////////
//	Description:  이벤트 랭킹 버튼
//////////////////////////////////

public class ClickEventRanking : MonoBehaviour 
{
    // Click Event-------------------------------------------------//
    void OnClick()
    {
        PacketSender PacketSend= GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        PacketSend.SendRankingInfoByTerm(eScene.SCENE_EVENT_AQUA_RANKING, "event_aqua","1");
        PacketSend.SendRankingRewardItem(eScene.SCENE_EVENT_AQUA_RANKING, "event_aqua");

        SharedObject2.GetInstance().g_EventAquaRanking = true;

        PacketSend.SendRankingPrevReward("event_aqua");
    }
    //------------------------------------------------------------//
}
