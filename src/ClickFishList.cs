/*
 * Requests page 1 of the weekly height ranking for m_FishID and stores "height" as the shared rank
 * type, which ClickRankAll and ClickRankWeek reuse for their requests.
 */
using UnityEngine;

//////////////////////////////////
//	Description:  물고기별 리스트
//////////////////////////////////

public class ClickFishList : MonoBehaviour 
{
    public Trigger 	trigger;
    public string m_FishID;
    
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
    }

	// Click Event-------------------------------------------------//
    void OnClick()
    {
        // This PacketSender is taken from the RankingManager object itself, not from the
        // PacketSender child of SceneManager.
        PacketSender PacketSend = GameObject.Find("RankingManager").GetComponent<PacketSender>();

        SharedObject2.GetInstance().SendRankType = "height";

        PacketSend.SendRankingInfo(eScene.SCENE_RANKING_INFO, "height", m_FishID, "week", "1");
    }
    //------------------------------------------------------------//
}
