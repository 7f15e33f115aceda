using UnityEngine;

//////////////////////////////////
//	Description:  Rank - Week
//////////////////////////////////

public class ClickRankWeek : MonoBehaviour 
{
    public Trigger 	trigger;
    public GameObject m_UIGrid;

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
        // Turning the grid off and on again resets it before the weekly results arrive.
        m_UIGrid.SetActive(false);
        m_UIGrid.SetActive(true);
        PacketSender PacketSend = GameObject.Find("RankingManager").GetComponent<PacketSender>();
        // Uses the saved rank type with no fish filter; this only differs from ClickRankAll in the
        // "week" period.
        PacketSend.SendRankingInfo(eScene.SCENE_RANKING_INFO, SharedObject2.GetInstance().SendRankType, string.Empty, "week", "1");
    }
    //------------------------------------------------------------//
}
