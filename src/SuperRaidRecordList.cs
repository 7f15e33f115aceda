/*
 * Builds the super raid record window. InitList clears old rows, fills the HP and time bars and
 * starts the countdown. Rank and reward entries are queued through the two Set methods.
 * CreateStart activates the object and raises m_CreateFlage; Update then starts CheckList passes,
 * each turning at most one queued rank entry and one reward entry into a row, until both queues
 * are empty. SetRaidFishInfo fills the shared fish panel and places the model.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SuperRaidRecordList : MonoBehaviour 
{
    /// <summary>
    /// Row prefabs loaded in Start; while one is null its create coroutine makes no row.
    /// </summary>
    GameObject m_RankObj;
    GameObject m_RewardObj;
    GameObject m_RaidTime;
    public GameObject m_RankObjParent;
    public GameObject m_RewardObjParent;
    /// <summary>
    /// Queues consumed from the front; each created row removes its entry.
    /// </summary>
    public List<SuperRaidInfoData> m_SuperRaidInfoList = new List<SuperRaidInfoData>();
    public List<SuperRaidRewardInfoData> m_SuperRaidRewardList = new List<SuperRaidRewardInfoData>();
    GameObject m_TimeObj;
    /// <summary>
    /// Total and remaining raid seconds as strings; the time bar shows m_CurSec / m_MaxSec.
    /// </summary>
    public string m_MaxSec;
    public string m_CurSec;
    public string m_RewardYN;
    public string m_CastingType;
    public string m_ChumID;
    public string m_ChumGrade;
    public string m_OwnerID;
    public string m_FishHeight;
    public string m_FishID;
    /// <summary>
    /// Raised by CreateStart, and by CheckList while entries remain. Update starts one CheckList
    /// pass each time it sees the flag set.
    /// </summary>
    bool m_CreateFlage;
    bool m_TimeSettingFlage;
    float m_RemainTime;
	// Use this for initialization
	void Start () 
    {
        // Start runs before the first Update after CreateStart activates the object, so the
        // prefabs are loaded before the first CheckList pass.
        m_RankObj = Resources.Load("2D/Prefebs/SuperRaid_Rank") as GameObject;
        m_RewardObj = Resources.Load("2D/Prefebs/SuperRaid_Item") as GameObject;

        m_RaidTime = transform.FindChild("Background/Progress Bar_Time").gameObject;
        
	}

    void Update()
    {
        if(m_CreateFlage)
        {
            // CheckList suspends at its first yield, so this clear runs before CheckList decides
            // whether to raise the flag again. Passes therefore do not overlap through this path.
            StartCoroutine(CheckList());
            m_CreateFlage = false;
        }

        // Once a full second accumulates, the current value is shown and then reduced by one. With
        // m_CurSec "2", the first tick shows 0 : 02 and stores 1. The next tick shows 0 : 01,
        // reaches 0, stops and sets the label to 0 : 00.
        if(m_TimeSettingFlage)
        {
            m_RemainTime += Time.deltaTime;
            if(m_RemainTime >= 1.0f)
            {
                TimeSetting();
                m_RemainTime = 0.0f;

                float RemainTime = System.Convert.ToSingle(m_CurSec);
                RemainTime -= 1.0f;
                if(RemainTime <= 0.0f)
                {
                    m_RemainTime = 0.0f;
                    m_TimeSettingFlage = false;
                    m_TimeObj.GetComponent<UILabel>().text = "0 : 00";
                }
                else
                {
                    m_CurSec = RemainTime.ToString();
                    // The bar shows the value after the decrement; for example, 89 of 360 seconds
                    // gives about 0.247.
                    m_RaidTime.GetComponent<UISlider>().sliderValue  = System.Convert.ToSingle(m_CurSec) / System.Convert.ToSingle(m_MaxSec);
                }
            }
        }

    }



    IEnumerator CheckList()
    {
        // Rank row first, then reward row; each inner coroutine creates at most one row per pass.
        yield return StartCoroutine(CreateRaidInfoData());
        yield return StartCoroutine(CreateRaidRewardData());

        // When both queues are empty, the grids are laid out, the placeholder lists are hidden and
        // the passes end. Otherwise the flag is raised so a later Update starts another pass.
        if(m_SuperRaidInfoList.Count == 0 && m_SuperRaidRewardList.Count == 0)
        {
            m_RewardObjParent.gameObject.GetComponent<UIGrid>().repositionNow = true;
            m_RankObjParent.gameObject.GetComponent<UIGrid>().repositionNow = true;
            SharedObject2.GetInstance().ResetGrid(m_RewardObjParent);
            SharedObject2.GetInstance().ResetGrid(m_RankObjParent);
            transform.FindChild("Window Root_Rank/UIPanel (Window)/Left_Fake_List").gameObject.SetActive(false);
            transform.FindChild("Window Root_Rank/UIPanel (Window)/Right_Fake_List").gameObject.SetActive(false);
            Debug.Log("CreateDone");
            m_CreateFlage = false;
        }
        else 
        {
            Debug.Log("m_SuperRaidInfoList.Count = " + m_SuperRaidInfoList.Count);
            Debug.Log("m_SuperRaidRewardList.Count = " + m_SuperRaidRewardList.Count);
            Debug.Log("NotCreateDone");
            m_CreateFlage = true;
        }
    }

    IEnumerator CreateRaidRewardData()
    {
        if(m_SuperRaidRewardList.Count != 0)
        {
            yield return StartCoroutine(CreateRewardData());
        }
        else
        {
            yield return null;
        }
    }

    IEnumerator CreateRewardData()
    {
        if(m_RewardObj != null)
        {
            GameObject CloneObject = Instantiate(m_RewardObj) as GameObject;
            CloneObject.transform.parent = m_RewardObjParent.transform;
            CloneObject.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
            CloneObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);

            GlobalFunc.SetIcon(CloneObject,m_SuperRaidRewardList[0].m_RewardID,m_SuperRaidRewardList[0].m_RewardQty);
            CloneObject.transform.FindChild("LabelItemName").gameObject.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(m_SuperRaidRewardList[0].m_RewardID);
            CloneObject.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(m_SuperRaidRewardList[0].m_ItemGrade);

            // Remove finds this same front entry, so the next pass takes the following reward.
            m_SuperRaidRewardList.Remove(m_SuperRaidRewardList[0]);
        }
        else
        {
            yield return null;
        }
    }

    IEnumerator CreateRaidInfoData()
    {
        if(m_SuperRaidInfoList.Count != 0)
        {
            yield return StartCoroutine(CreateInfoData());
        }
        else
        {
            yield return null;
        }
    }

    IEnumerator CreateInfoData()
    {
        // With no prefab, the front entry is not removed and stays queued for the next pass.
        if(m_RankObj != null)
        {
            GameObject CloneObject = Instantiate(m_RankObj) as GameObject;
            CloneObject.transform.parent = m_RankObjParent.transform;
            CloneObject.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
            CloneObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);

            CloneObject.transform.FindChild("Label_Name").gameObject.GetComponent<UILabel>().text = m_SuperRaidInfoList[0].m_CharID;
            CloneObject.transform.FindChild("Label_DamageNum").gameObject.GetComponent<UILabel>().text = m_SuperRaidInfoList[0].m_Deal;
            CloneObject.transform.FindChild("Label_JoinNum").gameObject.GetComponent<UILabel>().text = m_SuperRaidInfoList[0].m_DealCnt;
            
            m_SuperRaidInfoList.Remove(m_SuperRaidInfoList[0]);
        }
        else    
        {
            yield return null;
        }
    }

    /// <summary>
    /// Fills the fish panel under the UI object. Owner, chum item name and height come from this
    /// object's fields. The grade sprite comes from g_CurClickRaidFishGrade, the name from
    /// XmlDatabase and the finish icon from the shared current HP.
    /// </summary>
    public void SetRaidFishInfo()
    {
        GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Panel_Raid_Info/Panel_First_person/Label_First_person").gameObject.GetComponent<UILabel>().text = m_OwnerID;
        GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Panel_Raid_Info/Panel_Use_Gbait/Label_Use_Gbait").gameObject.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(m_ChumID);
        GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Panel_Raid_Info/Label_FishHeight").gameObject.GetComponent<UILabel>().text = m_FishHeight;

        // Grades "1" to "5" map to grade_c, grade_b, grade_a, grade_s and grade_ss; any other
        // value leaves the sprite unchanged.
        switch(SharedObject2.GetInstance().g_CurClickRaidFishGrade)
        {
        case "1":
            GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Panel_Raid_Info/Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_c";
            break;
        case "2":
            GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Panel_Raid_Info/Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_b";
            break;
        case "3":
            GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Panel_Raid_Info/Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_a";
            break;
        case "4":
            GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Panel_Raid_Info/Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_s";
            break;
        case "5":
            GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Panel_Raid_Info/Sprite (grade_s)").gameObject.GetComponent<UISprite>().spriteName = "grade_ss";
            break;
        default:
            break;
        }


        cFishInfo FishInfo = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(m_FishID));

        GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Background/Label_FishName").gameObject.GetComponent<UILabel>().text = FishInfo.m_sKName;
        string m_FishHP = SharedObject2.GetInstance().g_RaidCurHP;
        // The finish icon follows the HP stored in SharedObject2, such as the value RaidData
        // stores on click, not a field of this object.
        if(m_FishHP == "0")
        {
            GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Panel_Raid_Info/Sprite (superraid_icon_finish_s)").gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Panel_Raid_Info/Sprite (superraid_icon_finish_s)").gameObject.SetActive(false);
        }
        
        GameObject CloneObject = GLOBAL.GetFishPrefabData(FishInfo.m_sFileName);
        // The swim clip is named after the fish file plus "_fishswim". It is set to loop, made the
        // default clip and added under that name, because Play looks clips up by name.
        string swim = FishInfo.m_sFileName + "_fishswim";
	    Animation modelAni = CloneObject.animation;
	    modelAni.cullingType = AnimationCullingType.AlwaysAnimate;

	    GameObject CloneAniObject = GLOBAL.GetFishAniPrefabData(swim);
	    CloneAniObject.animation.GetClip(swim).wrapMode = WrapMode.Loop;
	    modelAni.clip = CloneAniObject.animation.GetClip(swim);
	    modelAni.AddClip(CloneAniObject.animation.GetClip(swim), swim);
	    modelAni.Play(swim);
                
        GameObject DestroyParent = GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Panel_Raid_Info/SuperRaid_Dummy").gameObject;
        // Old models under the dummy are destroyed before the new one is parented; otherwise this
        // loop would reach the new model too.
        for(int i = 0; i < DestroyParent.transform.childCount; i++)
        {
            Destroy(DestroyParent.transform.GetChild(i).gameObject);
        }

        CloneObject.transform.parent = DestroyParent.transform;
        CloneObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
        CloneObject.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
        CloneObject.transform.localRotation = Quaternion.Euler(0.0f,0.0f,0.0f);
    }

    public void SetSuperRaidInfoData(SuperRaidInfoData data)
    {
        m_SuperRaidInfoList.Add(data);
    }

    public void SetSuperRaidRewardData(SuperRaidRewardInfoData data)
    {
        m_SuperRaidRewardList.Add(data);
    }


    public void InitList()
    {
        // Destroy is deferred, so old rows go at the end of the frame while childCount stays fixed
        // for each loop.
        for(int i = 0; i < m_RankObjParent.transform.childCount; i++)
        {
            Destroy(m_RankObjParent.transform.GetChild(i).gameObject);
        }

        for(int i = 0; i < m_RewardObjParent.transform.childCount; i++)
        {
            Destroy(m_RewardObjParent.transform.GetChild(i).gameObject);
        }

        GameObject RaidFish = transform.FindChild("Background/Progress Bar_Fish").gameObject;
        // Found again here as in Start, so InitList does not depend on Start having run.
        m_RaidTime = transform.FindChild("Background/Progress Bar_Time").gameObject;

        RaidFish.transform.FindChild("Label_Max").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().g_RaidMaxHP;
        RaidFish.transform.FindChild("Label_Now").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().g_RaidCurHP;

        float MaxHp = System.Convert.ToSingle(SharedObject2.GetInstance().g_RaidMaxHP);
        float CurHp = System.Convert.ToSingle(SharedObject2.GetInstance().g_RaidCurHP);

        // A dead fish forces the remaining time to zero, so the time bar shows empty. For example,
        // HP 250 of 1000 gives a fish bar of 0.25, and 90 of 360 seconds gives a time bar of 0.25.
        if(CurHp <= 0.0f)
            m_CurSec = "0";

        float MaxSec = System.Convert.ToSingle(m_MaxSec);
        float CurSec = System.Convert.ToSingle(m_CurSec);

        RaidFish.GetComponent<UISlider>().sliderValue = CurHp / MaxHp;
        m_RaidTime.GetComponent<UISlider>().sliderValue = CurSec / MaxSec;

        // m_TimeObj is first assigned here, and the countdown flag is raised only after it, so the
        // TimeSetting calls from Update always have a label.
        m_TimeObj = m_RaidTime.transform.FindChild("Label_TimeNum").gameObject;
        TimeSetting();
        m_TimeSettingFlage = true;

        if(m_RewardYN == "Y")
        {
            GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Background/Button_Reward").gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Background/Button_Reward").gameObject.SetActive(false);
        }

        transform.FindChild("Window Root_Rank/UIPanel (Window)/Left_Fake_List").gameObject.SetActive(true);
        transform.FindChild("Window Root_Rank/UIPanel (Window)/Right_Fake_List").gameObject.SetActive(true);

    }


    void TimeSetting()
    {
        int RemainTime = System.Convert.ToInt32(m_CurSec);

        // Same split as in RaidData but without a negative guard: 754 seconds shows 12 : 34, and 5
        // shows 0 : 05.
        int RemainTimeSec = RemainTime % 60;
        int RemainTimeMin = (RemainTime / 60) % 60;
        if(RemainTimeSec < 10)
        {
            m_TimeObj.GetComponent<UILabel>().text = RemainTimeMin + " : " + "0" + RemainTimeSec;
        }
        else
        {
            m_TimeObj.GetComponent<UILabel>().text = RemainTimeMin + " : " + RemainTimeSec;
        }
    }

    /// <summary>
    /// Activating the object lets Start and Update run; the flag starts the first CheckList pass.
    /// </summary>
    public void CreateStart()
    {
        gameObject.SetActive(true);
        m_CreateFlage = true;
    }

}
