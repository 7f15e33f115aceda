/*
 * Builds the super raid list UI. A click or SetRaidListInMenu clears the grid, shows
 * m_RaidListFake and requests the list through PacketSender. Entries are queued with
 * SetRaidListData, and StartCreate arms a flag that Update turns into a CreateWait coroutine.
 * CreateWait builds one row from the head of m_RaidList, removes that entry and re-arms the flag,
 * so rows appear one per pass. When the queue is empty, the UIGrid is repositioned and reset
 * through SharedObject2, and m_RaidListFake is hidden. Each row gets RaidData, ClickGoRaid and
 * ClickReward components filled from its SuperRaidData.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ClickRaidFishListBtn : MonoBehaviour {

    /// <summary>
    /// Shown when a list request is sent, and hidden only once the queue has been fully turned into
    /// rows.
    /// </summary>
    public GameObject m_RaidListFake;
    /// <summary>
    /// Grid parent that receives the row instances. Its children are destroyed before each new list
    /// request.
    /// </summary>
    public GameObject m_RaidInfoParentObj;
    /// <summary>
    /// Queue of entries waiting for a row. CreateRaidList always reads and then removes index 0.
    /// </summary>
    List<SuperRaidData> m_RaidList = new List<SuperRaidData>();
    /// <summary>
    /// Set by StartCreate, or by CreateWait while entries remain. Update consumes it, so it starts
    /// at most one CreateWait per frame.
    /// </summary>
    bool m_RaidListCreate = false;


    GameObject m_RaidInfoObj;

	void Start ()
    {
        // Row prefab, loaded from Resources once and instantiated for each entry.
        m_RaidInfoObj = (GameObject)Resources.Load("2D/Prefebs/SuperRaid_FishList");
	}
	
	void Update ()
    {
	    if(m_RaidListCreate)
        {
            // The flag is cleared right after the start, so the same pass is not started again on
            // the next frame.
            StartCoroutine(CreateWait());
            m_RaidListCreate = false;
        }
	}

    void OnClick()
    {
        // Destroy is deferred to the end of the frame, so childCount stays constant during the
        // loop and indexing by i reaches every child.
        for(int i = 0; i < m_RaidInfoParentObj.transform.childCount; i ++)
        {
            Destroy(m_RaidInfoParentObj.transform.GetChild(i).gameObject);
        }

        m_RaidListFake.SetActive(true);
        
        // This only sends the request. Rows are built later, after entries are queued and
        // StartCreate is called.
        PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        PS.SendSuperRaidList();
    }

    /// <summary>
    /// Runs the same reset-and-request sequence as OnClick, for callers other than a click.
    /// </summary>
    public void SetRaidListInMenu()
    {
        for (int i = 0; i < m_RaidInfoParentObj.transform.childCount; i++)
        {
            Destroy(m_RaidInfoParentObj.transform.GetChild(i).gameObject);
        }

        m_RaidListFake.SetActive(true);

        PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        PS.SendSuperRaidList();
    }

    /// <summary>
    /// Appends without any duplicate check, so an entry added twice yields two rows.
    /// </summary>
    public void SetRaidListData(SuperRaidData data)
    {
        m_RaidList.Add(data);
    }

    /// <summary>
    /// Only arms the flag, so building starts on the next Update and includes every entry queued
    /// before then.
    /// </summary>
    public void StartCreate()
    {
        m_RaidListCreate = true;
    }

    /// <summary>
    /// With three queued entries, pass one builds a row, leaves 2 and re-arms the flag. Pass two
    /// leaves 1. Pass three leaves 0 and finalizes the grid in that same pass. With nothing queued,
    /// it finalizes at once and hides m_RaidListFake.
    /// </summary>
    IEnumerator CreateWait()
    {
        if (m_RaidList.Count != 0)
        {
            yield return StartCoroutine(CreateRaidList());
        }

        // The count is checked again here because CreateRaidList has just removed the head entry.
        if (m_RaidList.Count <= 0)
        {
            m_RaidInfoParentObj.GetComponent<UIGrid>().repositionNow = true;
            SharedObject2.GetInstance().ResetGrid(m_RaidInfoParentObj);
            m_RaidListFake.SetActive(false);
        }
        else
        {
            m_RaidListCreate = true;
        }
    }

    /// <summary>
    /// Builds a single row from m_RaidList[0] and then removes that entry. If Instantiate returns
    /// null, it yields once and leaves the queue unchanged, so CreateWait re-arms and tries the
    /// same entry again.
    /// </summary>
    IEnumerator CreateRaidList()
    {
        Debug.Log("m_RaidList.Count = " + m_RaidList.Count);
        GameObject obj = (GameObject)Instantiate(m_RaidInfoObj);

        if (obj != null)
        {
            Debug.Log("Creating");
            // Assigning the parent keeps the world pose, so local position and scale are reset
            // afterwards to put the row at the grid origin with unit scale.
            obj.transform.parent = m_RaidInfoParentObj.transform;
            obj.transform.localPosition = new Vector3(0f, 0f, 0f);
            obj.transform.localScale = new Vector3(1f, 1f, 1f);

            // These components are added at runtime and filled below. The record button's RaidData
            // receives the whole entry plus references to the row's time label and its join, end
            // and closing buttons.
            obj.transform.FindChild("Button_Record").gameObject.AddComponent<RaidData>();
            obj.transform.FindChild("Button_Join").gameObject.AddComponent<ClickGoRaid>();
            obj.transform.FindChild("Button_end").gameObject.AddComponent<ClickReward>();
            // The end button's ClickReward gets the raid seq it sends when clicked.
            obj.transform.FindChild("Button_end").gameObject.GetComponent<ClickReward>().m_RaidFishSeq = m_RaidList[0].super_raid_seq;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_SuperRaidSeq = m_RaidList[0].super_raid_seq;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_OwnerID = m_RaidList[0].owner_id;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_FishID = m_RaidList[0].fish_id;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_FishMaxHp = m_RaidList[0].max_hp;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_FishRemainHP = m_RaidList[0].remain_hp;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_FishHeight = m_RaidList[0].height;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_FishWeight = m_RaidList[0].weight;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_FishGrade = m_RaidList[0].grade;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_FishRarity = m_RaidList[0].rarity;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_FishFactor = m_RaidList[0].factor;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_EnableRewardYN = m_RaidList[0].enable_reward_yn;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_RegionID = m_RaidList[0].region_id;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_StageID = m_RaidList[0].stage_id;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_RemainSec = m_RaidList[0].remain_sec;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_TimeLimit = m_RaidList[0].time_limit;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_TimeObj = obj.transform.FindChild("Label_Time").gameObject;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_BtnJoin = obj.transform.FindChild("Button_Join").gameObject;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_Btnend = obj.transform.FindChild("Button_end").gameObject;
            obj.transform.FindChild("Button_Record").gameObject.GetComponent<RaidData>().m_BtnClose = obj.transform.FindChild("Button_Closing").gameObject;

            // The join button keeps a reference to the record button together with the entry's
            // region and stage IDs.
            obj.transform.FindChild("Button_Join").gameObject.GetComponent<ClickGoRaid>().m_DataObj = obj.transform.FindChild("Button_Record").gameObject;
            obj.transform.FindChild("Button_Join").gameObject.GetComponent<ClickGoRaid>().m_RegionID = m_RaidList[0].region_id;
            obj.transform.FindChild("Button_Join").gameObject.GetComponent<ClickGoRaid>().m_StageID = m_RaidList[0].stage_id;

            obj.transform.FindChild("Label_FishName").gameObject.GetComponent<UILabel>().text = m_RaidList[0].fish_Name;
            obj.transform.FindChild("Label_FindName").gameObject.GetComponent<UILabel>().text = m_RaidList[0].owner_id;
            obj.transform.FindChild("Now_Hp").gameObject.GetComponent<UILabel>().text = m_RaidList[0].remain_hp;
            obj.transform.FindChild("Max_Hp").gameObject.GetComponent<UILabel>().text = m_RaidList[0].max_hp;
            // The fill is remain_hp over max_hp, both parsed as floats. For example, "300" and
            // "1200" give 0.25. A max of "0" gives infinity or NaN rather than an exception, and a
            // non-numeric string makes Convert.ToSingle throw.
            obj.transform.FindChild("Fish_hp").gameObject.GetComponent<UISlider>().sliderValue
                = System.Convert.ToSingle(m_RaidList[0].remain_hp) / System.Convert.ToSingle(m_RaidList[0].max_hp);

            // This is overwritten for every row, so after a batch it holds the grade of the last
            // row built.
            SharedObject2.GetInstance().g_CurClickRaidFishGrade = m_RaidList[0].grade;

            // Grades "1" to "5" map to the c, b, a, s and ss sprites. Any other value keeps the
            // prefab's sprite.
            switch (m_RaidList[0].grade)
            {
                case "1":
                    obj.transform.FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_c";
                    break;
                case "2":
                    obj.transform.FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_b";
                    break;
                case "3":
                    obj.transform.FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_a";
                    break;
                case "4":
                    obj.transform.FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_s";
                    break;
                case "5":
                    obj.transform.FindChild("Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_ss";
                    break;
            }
                
            // Removing the head makes the next pass read the following entry.
            m_RaidList.Remove(m_RaidList[0]);
        }
        else
        {
            yield return null;
        }
    }
}
