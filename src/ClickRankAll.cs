/*
 * Re-requests the ranking over the whole period, using the rank type last stored in SharedObject2,
 * an empty fish ID and page 1.
 */
using UnityEngine;

//////////////////////////////////
//	Description:  Rank - ALL
//////////////////////////////////

public class ClickRankAll : MonoBehaviour 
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
        // Turning the grid object off and on runs its disable and enable callbacks before the new
        // request goes out.
        m_UIGrid.SetActive(false);
        m_UIGrid.SetActive(true);
        PacketSender PacketSend = GameObject.Find("RankingManager").GetComponent<PacketSender>();
        PacketSend.SendRankingInfo(eScene.SCENE_RANKING_INFO, SharedObject2.GetInstance().SendRankType, string.Empty, "all", "1");
    }
    //------------------------------------------------------------//
}
