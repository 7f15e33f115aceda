/*
 * Builds the ranking screen's rows from data held in its public fields. ShowBossFishList turns
 * m_BossFishList into animated fish rows, ShowUserRankList turns m_RankingList into user rows
 * through SetPenalInfo, and ShowMyRank fills the player's own fixed row from the m_My values and
 * the first created character. Each method only reads these fields, so they must be filled before
 * the matching Show method is called. The list views destroy their old rows, instantiate one row
 * prefab per entry under a UIGrid parent and flag the grid to reposition. The rankType string
 * ("height", "cnt" or "rarity") chooses the score field and unit caption shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class RankingDataInfo : MonoBehaviour {

    /// <summary>
    /// ShowMyRank reads m_MyRank as text: "1" to "3" get a medal sprite, an empty string shows "-",
    /// and any other value is shown as is.
    /// </summary>
    public string m_MyRank;
    public string m_MyHeight;
    /// <summary>
    /// m_MyWeight, m_MyCnt and m_MyRarity supply the "height", "cnt" and "rarity" scores in
    /// ShowMyRank; only null, not an empty string, falls back to "--".
    /// </summary>
    public string m_MyWeight;
    public string m_MyCnt;
    public string m_MyRarity;

    /// <summary>
    /// Read by index when rows are built and never modified in this class.
    /// </summary>
    public List<RankingListData> m_RankingList = new List<RankingListData>();
    public List<BossFishData> m_BossFishList = new List<BossFishData>();
    public EquipDataInfo m_RankCharInfo;

    /// <summary>
    /// Both row parents must carry a UIGrid component, since the list methods fetch it to
    /// reposition their rows; m_StageParent must have children named "fishList" and "Rank".
    /// </summary>
    public GameObject m_UIFishParent;
    public GameObject m_UIRankParent;
    public GameObject m_StageParent;

    void Start() {
        // GameObject.Find returns null when no active object has this name, so a missing
        // SceneManager makes this line throw.
        GameObject.Find("SceneManager").GetComponent<ChangeBtnImg>().SetRankingBtn();
    }

    public void ShowBossFishList() {

        m_UIFishParent.SetActive(false);
        m_UIFishParent.SetActive(true);

        // Destroy is deferred to the end of the frame, so childCount and the child indices stay
        // stable while this loop walks them, and the old rows sit beside the new ones until then.
        for (int i = 0; i < m_UIFishParent.transform.childCount; i++)
        {
            Destroy(m_UIFishParent.transform.GetChild(i).gameObject);
        }

        for (int i = 0; i < m_BossFishList.Count; i++)
        {
            // The boss fish ID is a string and Convert.ToInt32 throws on a non-numeric value. An
            // ID with no fish info is skipped, since the info is dereferenced by name below.
            cFishInfo _FishInfo = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(m_BossFishList[i].m_BossFishID));
            if (_FishInfo == null)
            {
                continue;
            }
            // Each row is a fresh Rank_Fish prefab, and the ClickFishList added to it stores the
            // fish's string ID.
            GameObject _FishListPrefab = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Rank_Fish"));
            ClickFishList _FishList = _FishListPrefab.AddComponent<ClickFishList>();
            _FishList.m_FishID = m_BossFishList[i].m_BossFishID;
            // The fish model is parented under the row's FishPosition child and given identity
            // local scale, position and rotation, so it sits exactly at that anchor.
            GameObject _NewFish = GLOBAL.GetFishPrefabData(_FishInfo.m_sFileName);
            _NewFish.transform.parent = _FishListPrefab.transform.FindChild("FishPosition").transform;
            _NewFish.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            _NewFish.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            _NewFish.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);

            // For a model file name "A", the clip name is "A_fishswim"; it must exist on the
            // animation prefab, because GetClip returns null otherwise and the lines below then
            // throw.
            string _FishAni = _FishInfo.m_sFileName + "_fishswim";

            Animation _Ani = _NewFish.GetComponent<Animation>();
            // AlwaysAnimate keeps the swim playing even when the model is off screen.
            _Ani.cullingType = AnimationCullingType.AlwaysAnimate;

            GameObject _FishAniPrefab = GLOBAL.GetFishAniPrefabData(_FishAni);
            // The wrap mode is set to Loop before the clip is assigned and added under its own
            // name, so playing it by that name repeats it.
            _FishAniPrefab.GetComponent<Animation>().GetClip(_FishAni).wrapMode = WrapMode.Loop;
            _Ani.clip = _FishAniPrefab.GetComponent<Animation>().GetClip(_FishAni);
            _Ani.AddClip(_FishAniPrefab.GetComponent<Animation>().GetClip(_FishAni), _FishAni);
            _Ani.Play(_FishAni);

            _FishListPrefab.transform.parent = m_UIFishParent.transform;
            _FishListPrefab.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            _FishListPrefab.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            // The row shows the stage name in the name label and the fish's m_sKName in the score
            // label.
            _FishListPrefab.transform.FindChild("LabelUserName").gameObject.GetComponent<UILabel>().text = m_BossFishList[i].m_StageName;
            if(_FishInfo != null)
            {
                _FishListPrefab.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = _FishInfo.m_sKName;
            }
            
        }
        // repositionNow makes the NGUI grid lay out its children again on its next update.
        m_UIFishParent.GetComponent<UIGrid>().repositionNow = true;
    }

    public void ShowUserRankList(string rankType) {

        // Swaps the stage view from the fish list to the user ranking panel before its rows are
        // rebuilt.
        m_StageParent.transform.FindChild("fishList").gameObject.SetActive(false);
        m_StageParent.transform.FindChild("Rank").gameObject.SetActive(true);

        for (int i = 0; i < m_UIRankParent.transform.childCount; i++)
        {
            Destroy(m_UIRankParent.transform.GetChild(i).gameObject);
        }
        m_UIRankParent.SetActive(false);
        m_UIRankParent.SetActive(true);

        // For a rankType outside the three cases, this keeps the previous row's value, or stays
        // empty at first, which SetPenalInfo then shows as "0".
        string _InfoValue = string.Empty;

        // Short lists are padded to three rows. With one entry, index 0 is a real row and indexes
        // 1 and 2 become placeholder rows; with zero entries, all three are placeholders. Longer
        // lists get one row per entry.
        if (m_RankingList.Count <= 3)
        {
            for (int i = 0; i < 3; i++)
            {
                if (i < m_RankingList.Count)
                {
                    switch (rankType)
                    {
                        case "height":
                            _InfoValue = m_RankingList[i].m_Weight;
                            break;
                        case "cnt":
                            _InfoValue = m_RankingList[i].m_Cnt;
                            break;
                        case "rarity":
                            _InfoValue = m_RankingList[i].m_Rarity;
                            break;
                    }
                  
                    // The level argument is always the literal "10" here, not a value taken from
                    // the entry.
                    SetPenalInfo(m_RankingList[i].m_CharID, "10", _InfoValue, m_RankingList[i].m_UserRank, rankType);
                }
                else
                {
                    // The placeholder string is passed as the char ID, and SetPenalInfo compares
                    // it against the same literal to choose its blank layout, so the two literals
                    // must match.
                    SetPenalInfo("순위 없음", string.Empty, "--", string.Empty, rankType);
                }
            }
        }
        else
        {
            for (int i = 0; i < m_RankingList.Count; i++)
            {
                switch (rankType)
                {
                    case "height":
                        _InfoValue = m_RankingList[i].m_Weight;
                        break;
                    case "cnt":
                        _InfoValue = m_RankingList[i].m_Cnt;
                        break;
                    case "rarity":
                        _InfoValue = m_RankingList[i].m_Rarity;
                        break;
                }
                SetPenalInfo(m_RankingList[i].m_CharID, "10", _InfoValue, m_RankingList[i].m_UserRank, rankType);
            }
        }

        m_UIRankParent.GetComponent<UIGrid>().repositionNow = true;

        // ResetPosition returns the clipped scroll view to its start; the chain of child names
        // must match the scene hierarchy or FindChild returns null and this throws.
        m_StageParent.transform.FindChild("Rank").transform.FindChild("Window Root").transform.FindChild("UIPanel (Clipped View)").GetComponent<UIDraggablePanel>().ResetPosition();
    }

    /// <summary>
    /// Builds one user row under m_UIRankParent. Rank must be empty, "-" or an integer string,
    /// because any other text makes Convert.ToInt32 throw; a null rank parses as 0 and takes the
    /// medal branch.
    /// </summary>
    void SetPenalInfo(string charID, string lv, string score, string rank, string rankType) {

        // Only the empty string is replaced, so a null score stays null; RankingListData.Init sets
        // empty strings, and those do get the default.
        if(score == string.Empty)
        {
            score = "0";
        }

        if(rank == string.Empty)
        {
            rank = "-";
        }

        GameObject _UserListPrefab = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Rank_User"));
        ClickRankList _RankingItem = _UserListPrefab.AddComponent<ClickRankList>();
        // The parent stays inactive while the row is attached and filled, and it is reactivated at
        // the end of this method.
        m_UIRankParent.SetActive(false);
        _UserListPrefab.transform.parent = m_UIRankParent.transform;
        _UserListPrefab.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        _UserListPrefab.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

        _RankingItem.m_UserID = charID;

        // Placeholder rows blank the LabelLVFix, rank and level labels and hide the medal sprite,
        // so only the placeholder name and the score remain.
        if (charID == "순위 없음")
        {
            _UserListPrefab.transform.FindChild("LabelLVFix").gameObject.GetComponent<UILabel>().text = string.Empty;
            _UserListPrefab.transform.FindChild("LabelRank").gameObject.GetComponent<UILabel>().text = string.Empty;
            _UserListPrefab.transform.FindChild("LabelUserName").gameObject.GetComponent<UILabel>().text = charID;
            _UserListPrefab.transform.FindChild("LabelLV").gameObject.GetComponent<UILabel>().text = string.Empty;
           
            _UserListPrefab.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(false);
        }
        else
        {
            // Convert.ToInt32 throws on "-", which is the value an empty rank was replaced with
            // above, so that value skips the parse and is shown as a plain rank.
            if (rank == "-" || System.Convert.ToInt32(rank) > 3)
            {
                _UserListPrefab.transform.FindChild("LabelRank").gameObject.GetComponent<UILabel>().text = rank;
                _UserListPrefab.transform.FindChild("LabelUserName").gameObject.GetComponent<UILabel>().text = charID;
                _UserListPrefab.transform.FindChild("LabelLV").gameObject.GetComponent<UILabel>().text = lv;
                _UserListPrefab.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(false);
            }
            else
            {
                // Ranks of 3 or below take this branch, and "2" shows the sprite "Rank_medal_2" in
                // place of rank text. A "0" or negative rank lands here too. The sprite's active
                // state is left as the prefab has it.
                _UserListPrefab.transform.FindChild("LabelLV").gameObject.GetComponent<UILabel>().text = lv;
                _UserListPrefab.transform.FindChild("LabelRank").gameObject.GetComponent<UILabel>().text = string.Empty;
                _UserListPrefab.transform.FindChild("LabelUserName").gameObject.GetComponent<UILabel>().text = charID;
                _UserListPrefab.transform.FindChild("Sprite (txt_mine)").gameObject.GetComponent<UISprite>().spriteName = "Rank_medal_" + rank;
            }
        }

        // rankType picks the unit caption beside the score; any other value leaves both score
        // labels as the prefab has them.
        switch (rankType)
        {
            case "height":
                _UserListPrefab.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = score;
                _UserListPrefab.transform.FindChild("LabelUserScore2").gameObject.GetComponent<UILabel>().text = "Cm";
                break;
            case "cnt":
                _UserListPrefab.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = score;
                _UserListPrefab.transform.FindChild("LabelUserScore2").gameObject.GetComponent<UILabel>().text = "마리";
                break;
            case "rarity":
                _UserListPrefab.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = score;
                _UserListPrefab.transform.FindChild("LabelUserScore2").gameObject.GetComponent<UILabel>().text = "점";
                break;
        }
        m_UIRankParent.SetActive(true);
        m_UIRankParent.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Fills the fixed Rank_My row under "UIPanel (Window)". The level and name come from the first
    /// created character, so that array must hold at least one entry.
    /// </summary>
    public void ShowMyRank(string rankType) {

        GameObject _RankingMy = GameObject.Find("UIPanel (Window)").transform.FindChild("Rank_My").gameObject;

        _RankingMy.transform.FindChild("LabelLV").gameObject.GetComponent<UILabel>().text = System.Convert.ToString(GameDataObject.GetInstance().m_stCreateCharacterInfo[0].m_iLevel);
        // Ranks are compared as text, so "1" to "3" get a medal, while a value such as "01" is
        // shown as plain text.
        if ( m_MyRank == "1" || m_MyRank == "2" || m_MyRank == "3") {
            _RankingMy.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
            _RankingMy.transform.FindChild("Sprite (txt_mine)").gameObject.GetComponent<UISprite>().spriteName = "Rank_medal_" + m_MyRank;
            _RankingMy.transform.FindChild("LabelMyRank").gameObject.GetComponent<UILabel>().text = string.Empty;
        }
        else {
            _RankingMy.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(false);
            if(m_MyRank == string.Empty) {
                _RankingMy.transform.FindChild("LabelMyRank").gameObject.GetComponent<UILabel>().text = "-";
            } else {
                _RankingMy.transform.FindChild("LabelMyRank").gameObject.GetComponent<UILabel>().text = m_MyRank;
            }
            if(m_MyRank == string.Empty)
            {
                Debug.Log(m_MyRank);
            }
        }

        _RankingMy.transform.FindChild("LabelUserName").gameObject.GetComponent<UILabel>().text = GameDataObject.GetInstance().m_stCreateCharacterInfo[0].m_sCharacterID;
       
        switch (rankType) {
            case "height":
                if (m_MyWeight == null) {
                    _RankingMy.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = "--";
                }
                else {
                    _RankingMy.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = m_MyWeight;
                }
                _RankingMy.transform.FindChild("LabelUserScore2").gameObject.GetComponent<UILabel>().text = "Cm";
                break;
            case "cnt":
                if (m_MyCnt == null) {
                    _RankingMy.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = "--";
                }
                else {
                    _RankingMy.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = m_MyCnt;
                }
                _RankingMy.transform.FindChild("LabelUserScore2").gameObject.GetComponent<UILabel>().text = "마리";
                break;
            case "rarity":
                if (m_MyRarity == null) {
                    _RankingMy.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = "--";
                }
                else {
                    _RankingMy.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = m_MyRarity;
                }
                _RankingMy.transform.FindChild("LabelUserScore2").gameObject.GetComponent<UILabel>().text = "점";
                break;
        }
    }
}

/// <summary>
/// A default instance of this struct has null strings until Init runs, and SetPenalInfo turns only
/// empty strings, not null, into its defaults.
/// </summary>
public struct RankingListData {

    public string m_UserRank;
    public string m_CharID;
    public string m_Height;
    public string m_Weight;
    public string m_Cnt;
    public string m_Rarity;
    public string m_MyRank;

    public void Init() {
        m_UserRank = string.Empty;
        m_CharID = string.Empty;
        m_Height = string.Empty;
        m_Weight = string.Empty;
        m_Cnt = string.Empty;
        m_Rarity = string.Empty;
        m_MyRank = string.Empty;
    }
}
