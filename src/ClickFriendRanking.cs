/*
 * Weekly ranking tab: requests page 1 of the week term, the week reward items and the previous
 * week's reward, all through the PacketSender under SceneManager.
 */
using UnityEngine;

//////////////////////////////////
//	Description:  친구 랭킹 버튼
//////////////////////////////////

public class ClickFriendRanking : MonoBehaviour 
{
    // Click Event-------------------------------------------------//
    void OnClick()
    {
        PacketSender PacketSend= GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        PacketSend.SendRankingInfoByTerm(eScene.SCENE_RANKING_INFO,"week","1");
        PacketSend.SendRankingRewardItem(eScene.SCENE_RANKING_INFO,"week");
        
        PacketSend.SendRankingPrevReward("week");
    }
    //------------------------------------------------------------//
}
