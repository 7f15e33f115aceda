/*
 * Shows the popup for the previous period's ranking. A click requests page 1 of that ranking.
 * Entries are collected through SetBeforRankData and the player's own entry through m_BeforMyRank.
 * CreateBeforRankPenal then rebuilds the rows, fills the player's row and opens the popup. Only
 * ResetBeforRankList empties the collected entries, so without a reset between loads, earlier rows
 * are drawn again.
 */
using UnityEngine;

//////////////////////////////////
//	Description:  지난주 랭킹 버튼
//////////////////////////////////

public class ClickBeforRanking : MonoBehaviour 
{
    /// <summary>
    /// Parent of the ranking rows; it must carry a UIGrid component, because CreateBeforRankPenal
    /// flags it for layout.
    /// </summary>
    public GameObject m_PenalParent;
    public GameObject m_BeforRankPopup;
    public GameObject m_MyRankObj;
    GameObject m_UserPenal;
    private System.Collections.Generic.List<BeforRanData> m_BeforRankList = new System.Collections.Generic.List<BeforRanData>();
    /// <summary>
    /// Player's own previous entry; it must be set before CreateBeforRankPenal runs, because
    /// SetMyRankingData reads it at the end of that method.
    /// </summary>
    public BeforMyRanData m_BeforMyRank;
    void Start()
    {
        // Row prefab, loaded once here and cloned for each entry.
        m_UserPenal = Resources.Load("2D/Prefebs/Rank_User") as GameObject;
    }
    
	// Click Event-------------------------------------------------//
    void OnClick()
    {
        PacketSender PacketSend= GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        PacketSend.SendRankingPrev("1");
    }

    public void ResetBeforRankList()
    {
        m_BeforRankList.Clear();
    }

    public void CreateBeforRankPenal()
    {
        // Destroy takes effect only at the end of the frame, so childCount stays fixed and each
        // old row is reached by index. This clearing must run before new rows are added, or they
        // would be destroyed too.
        for(int i = 0; i < m_PenalParent.transform.childCount; i++)
        {
            Destroy(m_PenalParent.transform.GetChild(i).gameObject);
        }

        for(int i = 0;i < m_BeforRankList.Count; i++)
        {
            GameObject CloneObject = Instantiate(m_UserPenal) as GameObject;
            CloneObject.transform.parent = m_PenalParent.transform;
            CloneObject.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
            CloneObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
           
            string str_Sprite = string.Empty;

            // Ranks "1" to "3" get a medal sprite on a visible marker. Any other rank, including
            // an empty one, hides the marker and leaves the sprite name empty.
            switch(m_BeforRankList[i].m_Rank)
            {
            case "1":
                 str_Sprite = "Rank_medal_1";
                 CloneObject.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
                 break;
            case "2":
                 str_Sprite = "Rank_medal_2";
                 CloneObject.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
                 break;
            case "3":
                 str_Sprite = "Rank_medal_3";
                 CloneObject.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
                 break;
            default:
                 CloneObject.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(false);
                 break;
            }

            CloneObject.transform.FindChild("Sprite (txt_mine)").gameObject.GetComponent<UISprite>().spriteName = str_Sprite;
            // The rank is followed by the text stored under that key in
            // CConvertKorean.KoreaHashTable.
            CloneObject.transform.FindChild("LabelRank").gameObject.GetComponent<UILabel>().text = m_BeforRankList[i].m_Rank + CConvertKorean.KoreaHashTable["120"].ToString();
            CloneObject.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = m_BeforRankList[i].m_RankPoint;
            CloneObject.transform.FindChild("LabelLV").gameObject.GetComponent<UILabel>().text = m_BeforRankList[i].m_CharLv;
            CloneObject.transform.FindChild("LabelUserName").gameObject.GetComponent<UILabel>().text = m_BeforRankList[i].m_CharID;
        }
        // The grid is only flagged here and lays out its children later, not immediately.
        m_PenalParent.GetComponent<UIGrid>().repositionNow = true;
        SetMyRankingData();
    }

    void SetMyRankingData()
    {
        string str_Sprite = string.Empty;

        // Same medal rule as the list rows: only ranks "1" to "3" show the marker.
        switch(m_BeforMyRank.m_Rank)
        {
        case "1":
             str_Sprite = "Rank_medal_1";
             m_MyRankObj.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
             break;
        case "2":
             str_Sprite = "Rank_medal_2";
             m_MyRankObj.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
             break;
        case "3":
             str_Sprite = "Rank_medal_3";
             m_MyRankObj.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
             break;
        default:
             m_MyRankObj.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(false);
             break;
        }

        CharacterInfoEx CharInfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
        // An empty rank shows "-" and an empty score shows "0". Name and level come from
        // CharacterInfoEx on SceneManager, not from the ranking entry.
        if(m_BeforMyRank.m_Rank == string.Empty)
        {
            m_MyRankObj.transform.FindChild("LabelMyRank").gameObject.GetComponent<UILabel>().text = "-";
        }
        else
        {
            m_MyRankObj.transform.FindChild("LabelMyRank").gameObject.GetComponent<UILabel>().text = m_BeforMyRank.m_Rank;
        }


        if(m_BeforMyRank.m_RankPoint == string.Empty)
        {
            m_MyRankObj.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = "0";
        }
        else
        {
            m_MyRankObj.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = m_BeforMyRank.m_RankPoint;
        }
        
        m_MyRankObj.transform.FindChild("LabelUserName").gameObject.GetComponent<UILabel>().text = CharInfo.char_id;
        m_MyRankObj.transform.FindChild("LabelLV").gameObject.GetComponent<UILabel>().text = CharInfo.lvl;
        

        // The popup opens only after the list and the player's row are filled.
        m_BeforRankPopup.SetActive(true);
    }


    public void SetBeforRankData(BeforRanData data)
    {
        m_BeforRankList.Add(data);
    }

    //------------------------------------------------------------//
}
