/*
 * Monthly ranking tab: a click requests page 1 of the month rankings, the month reward items and
 * the previous month's reward, then resets RankingManager.
 */
using UnityEngine;

//////////////////////////////////
//	Description:  랭킹씬 ALL 버튼
//////////////////////////////////

public class ClickAllUserRanking : MonoBehaviour
{
    // Click Event-------------------------------------------------//
    void OnClick()
    {
        // PacketSender is looked up under SceneManager on every click, so both objects must exist
        // when the button is pressed.
        PacketSender PacketSend= GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        PacketSend.SendRankingInfoByTerm(eScene.SCENE_RANKING_INFO,"month","1");

        PacketSend.SendRankingRewardItem(eScene.SCENE_RANKING_INFO,"month");
        PacketSend.SendRankingPrevReward("month");
        
        RankingManager RankingManager = GameObject.Find("RankingManager").GetComponent<RankingManager>();
        RankingManager.Reset();
    }
    //------------------------------------------------------------//
}
