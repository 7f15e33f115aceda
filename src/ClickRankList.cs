/*
 * A ranking row that alternates two actions by click count. Odd clicks fetch the user's info for
 * the ranking scene. Even clicks fetch it for the character scene and move to the friend info
 * scene through the loading scene.
 */
using UnityEngine;

//////////////////////////////////
//	Description:  랭킹 리스트 - 1,2위
//////////////////////////////////

public class ClickRankList : MonoBehaviour 
{
    public Trigger 	trigger;
    public string m_UserID;
    /// <summary>
    /// Set to 1 in Start. At 1 the next click is a single click; at 2 it is a double click. The
    /// count is not time-based, so any second click counts however late.
    /// </summary>
    int m_ClickCnt;

    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
    }
    void Start()
    {
        m_ClickCnt = 1;
    }
	// Click Event-------------------------------------------------//
    void OnClick()
    {
        if(m_ClickCnt < 2)
        {
            OneClick();
            m_ClickCnt += 1;
        }
        else
        {
            DoubleClick();
            m_ClickCnt = 1;
        }
        
    }

    void OneClick()
    {
        Debug.Log("OneClick : " + m_UserID);
        // A row carrying the fixed placeholder ID sends nothing, though the click is still counted
        // in OnClick.
        if(m_UserID.Equals("순위 없음"))
            return;
        SharedObject2.GetInstance().SelectFriend = m_UserID;
        PacketSender send = GameObject.Find("RankingManager").GetComponent<PacketSender>();
        send.SendFriendInfo(m_UserID, eScene.SCENE_RANKING_INFO);
    }

    void DoubleClick()
    {
        Debug.Log("DoubleClick : " + m_UserID);
        if(m_UserID.Equals("순위 없음"))
            return;
        PacketSender send = GameObject.Find("RankingManager").GetComponent<PacketSender>();
        send.SendFriendInfo(m_UserID,eScene.SCENE_RANKING_CHAR);

        SharedObject2.GetInstance().m_BeforScene = "Scene_Ranking";
        SharedObject2.GetInstance().NextScene = "Scene_Frdinfo";
        SceneManager.GetInstance().MoveLoadingScene(false);
    }

    //------------------------------------------------------------//
}
