/*
 * One raid entry in a list. It holds the server's values as strings and counts down the remaining
 * seconds on screen. Start chooses the visible button: ended when fish HP is "0", close when time
 * has run out, join otherwise. OnClick stores the raid's HP and sequence in SharedObject2 and on
 * the reward button, then requests the raid's record list.
 */
using UnityEngine;

public class RaidData : MonoBehaviour 
{
    public string	m_SuperRaidSeq;
    public string	m_OwnerID;
	public string	m_FishID;
	public string	m_FishMaxHp;
	public string	m_FishRemainHP;
	public string	m_FishHeight;
	public string	m_FishWeight;
	public string	m_FishGrade;
	public string	m_FishRarity;
	public string	m_FishFactor;
	public string	m_RemainSec;
	public string	m_EnableRewardYN;
	public string	m_RegionID;
	public string	m_StageID;
	public string   m_TimeLimit;
    public GameObject m_TimeObj;
    public GameObject m_BtnJoin;
    public GameObject m_Btnend;
    public GameObject m_BtnClose;
    float m_RemainTime;
    /// <summary>
    /// Set only when a live fish runs out of time; it halts the per-second countdown in Update.
    /// </summary>
    bool m_TimeStop;
	// Use this for initialization
	void Start () 
    {
        TimeSetting();
        m_RemainTime = 0.0f;
        
        // TimeSetting has already shown the full value, so the stored value ends one second below
        // what is displayed.
        float RemainTime = System.Convert.ToSingle(m_RemainSec);
        RemainTime -= 1.0f;

		if(m_FishRemainHP == "0")
        {
            m_RemainSec = "0";
            m_TimeObj.GetComponent<UILabel>().text = "0 : 00";
            m_Btnend.SetActive(true);
            m_BtnJoin.SetActive(false);
        }
        else
        {
            if(RemainTime <= 0.0f)
            {
                m_RemainSec = "0";
                m_TimeObj.GetComponent<UILabel>().text = "0 : 00";
                m_BtnClose.SetActive(true);
                m_BtnJoin.SetActive(false);
            }
            else
            {
                m_RemainSec = RemainTime.ToString();
                m_BtnJoin.SetActive(true);
                m_Btnend.SetActive(false);
            }
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        if(m_TimeStop == false)
        {
            m_RemainTime += Time.deltaTime;
            // The timer resets to zero instead of dropping by one, so any excess over a second is
            // lost on each tick.
            if(m_RemainTime >= 1.0f)
            {
                TimeSetting();
                m_RemainTime = 0.0f;
                float RemainTime = System.Convert.ToSingle(m_RemainSec);
                RemainTime -= 1.0f;
                // A fish with HP "0" never stops the timer, so m_RemainSec keeps falling below
                // zero and TimeSetting shows "0 : 00".
                if(m_FishRemainHP != "0" && RemainTime <= 0.0f)
                {
                    m_RemainSec = "0";
                    m_TimeStop = true;
                    m_TimeObj.GetComponent<UILabel>().text = "0 : 00";
                    m_Btnend.SetActive(false);
                    m_BtnJoin.SetActive(false);
                    m_BtnClose.SetActive(true);
                }
                else
                {
                    m_RemainSec = RemainTime.ToString();
                }
            }
        }
	}


    void TimeSetting()
    {
        int RemainTime = System.Convert.ToInt32(m_RemainSec);

        int RemainTimeSec = RemainTime % 60;
        int RemainTimeMin = (RemainTime / 60) % 60;
        
        // C# remainder keeps the sign, so -1 gives -1 seconds and takes this branch. Other cases:
        // 754 shows 12 : 34, 65 shows 1 : 05, and minutes wrap at 60, so 3700 shows 1 : 40.
        if(RemainTimeMin < 0 || RemainTimeSec < 0)
        {
            m_TimeObj.GetComponent<UILabel>().text = "0 : 00";
        }
        else
        {
            if(RemainTimeSec < 10)
            {
                m_TimeObj.GetComponent<UILabel>().text = RemainTimeMin + " : " + "0" + RemainTimeSec;
            }
            else
            {
                m_TimeObj.GetComponent<UILabel>().text = RemainTimeMin + " : " + RemainTimeSec;
            }
        }
    }

    void OnClick()
    {
        SharedObject2.GetInstance().g_RaidMaxHP = m_FishMaxHp;
        SharedObject2.GetInstance().g_RaidCurHP = m_FishRemainHP;
        SharedObject2.GetInstance().g_FriendRaidFishSeq = m_SuperRaidSeq;
        PacketSender send = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        GameObject obj = GameObject.Find("UI").transform.FindChild("Camera/Anchor/Window Root_Fish/Background/Button_Reward").gameObject;
        // The reward button in the shared fish window gets the same sequence before the record
        // list request goes out.
        obj.GetComponent<ClickReward>().m_RaidFishSeq = m_SuperRaidSeq;
        send.SendSuperRaidRecordList(m_SuperRaidSeq);
    }

    public void SetRaidRecordListData()
    {

    }
}
