/*
 * Builds the visited friend's aquarium list and fills the detail view of one friend aquarium.
 * CreateFriendAquaListPenal turns each entry of m_FriendAquaDataList into a clickable row, so the
 * list must be filled before that call. SetBaseFriendAquaInfo writes the header and aquarium
 * labels, then shows the time since the friend's last access and the background panel that matches
 * the aquarium id. Both id mappings sort the same eight ids into a default, a normal and a high
 * group.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class FriendAquariumContainer : MonoBehaviour
{
    /// <summary>
    /// Not filled in this class; each entry becomes one row showing its name, max gold and fish
    /// counts.
    /// </summary>
    public List<FriendAquaData> m_FriendAquaDataList = new List<FriendAquaData>();
    
    /// <summary>
    /// Holds the friend id and level labels and the day, hour and minute groups of the last-access
    /// display.
    /// </summary>
    public GameObject m_LastAccessParent;
    public GameObject m_FirendAquaPenal;
    /// <summary>
    /// Grid parent of the rows; it must carry a UIGrid for the final reposition.
    /// </summary>
    public GameObject m_FriendAquaListPenal;
    public GameObject m_FriendAquaBackGround;
	
    /// <summary>
    /// Rebuilds every row from m_FriendAquaDataList; an empty list just clears the grid.
    /// </summary>
    public void CreateFriendAquaListPenal()
    {
        // Destroy is deferred to the end of the frame, so childCount stays fixed while this loop
        // walks the children by index.
        for (int i = 0; i < m_FriendAquaListPenal.transform.childCount; i++)
        {
            Destroy(m_FriendAquaListPenal.transform.GetChild(i).gameObject);
        }

        // Deactivating and then reactivating the grid fires OnDisable and OnEnable on its
        // components.
        m_FriendAquaListPenal.SetActive(false);
        m_FriendAquaListPenal.SetActive(true);

        for (int i = 0; i < m_FriendAquaDataList.Count; i++)
        {
            // The aquarium prefab must contain the labels, the progress bar and the Icon_aqua
            // child that are looked up below.
            GameObject aquaPenal = (GameObject)GameObject.Instantiate(Resources.Load("2D/Prefebs/aquarium"));
            aquaPenal.AddComponent<ClickFriendAquaList>();
            aquaPenal.GetComponent<ClickFriendAquaList>().m_ClickAquaSeq = m_FriendAquaDataList[i].m_FriendAquaSeqNum;
            aquaPenal.transform.parent = m_FriendAquaListPenal.transform;

            // Assigning transform.parent keeps the world transform, so local scale and position
            // are reset here; UIGrid sets the final positions.
            aquaPenal.transform.localScale = new Vector3(1, 1, 1);
            aquaPenal.transform.localPosition = new Vector3(0, 0, 0);

            aquaPenal.transform.FindChild("Max_Gold_Value").GetComponent<UILabel>().text = m_FriendAquaDataList[i].m_FriendAquaMaxGold;
            aquaPenal.transform.FindChild("Label_name").GetComponent<UILabel>().text = m_FriendAquaDataList[i].m_FriendAquaName;
            aquaPenal.transform.FindChild("Label_maxfish").GetComponent<UILabel>().text = m_FriendAquaDataList[i].m_FriendAquaMaxFishCnt;
            aquaPenal.transform.FindChild("Label_nowfish").GetComponent<UILabel>().text = m_FriendAquaDataList[i].m_FriendAquaCurFishCnt;
            aquaPenal.transform.FindChild("Progress Bar_Gold").gameObject.SetActive(false);

            SetAquaBg(aquaPenal, m_FriendAquaDataList[i].m_FriendAquaID);
        }

        m_FriendAquaListPenal.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// 1_Aqua_default gives Aqua1, the four nomal ids give Aqua2 and the three high ids give Aqua3;
    /// any other id keeps the prefab's sprite.
    /// </summary>
    private void SetAquaBg(GameObject penal, string aquaID)
    {
        switch (aquaID)
        {
            case "1_Aqua_default":
                penal.transform.FindChild("Icon_aqua").gameObject.GetComponent<UISprite>().spriteName = "Aqua1";
                break;

            case "2_Aqua_nomal_00":
            case "3_Aqua_nomal_01":
            case "4_Aqua_nomal_02":
            case "5_Aqua_nomal_03":
                penal.transform.FindChild("Icon_aqua").gameObject.GetComponent<UISprite>().spriteName = "Aqua2";
                break;

            case "6_Aqua_high_01":
            case "7_Aqua_high_02":
            case "8_Aqua_high_03":
                penal.transform.FindChild("Icon_aqua").gameObject.GetComponent<UISprite>().spriteName = "Aqua3";
                break;
        }
    }

    /// <summary>
    /// The friend id and level come from SharedObject2 rather than from the arguments.
    /// </summary>
    public void SetBaseFriendAquaInfo(string aquaName, string maxFish, string curFish, string aquaID)
    {
        m_LastAccessParent.transform.FindChild("Label_id").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().SelectFriend;
        m_LastAccessParent.transform.FindChild("Label_level").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().m_TargetLev;

        m_FirendAquaPenal.transform.FindChild("Label_aqua_name").gameObject.GetComponent<UILabel>().text = aquaName;
        m_FirendAquaPenal.transform.FindChild("LabelMaxfish").gameObject.GetComponent<UILabel>().text = maxFish;
        m_FirendAquaPenal.transform.FindChild("Label_nowfish").gameObject.GetComponent<UILabel>().text = curFish;

        CalculatTime();
        SetAquaBackGround(aquaID);

    }

    /// <summary>
    /// Shows exactly one of the three panels for a known id; an unknown id leaves all three as they
    /// were, and a null id throws.
    /// </summary>
    private void SetAquaBackGround(string aquaID)
    {
        if (aquaID.CompareTo("1_Aqua_default") == 0)
        {
            m_FriendAquaBackGround.transform.FindChild("PanelAqua_Default").gameObject.SetActive(true);
            m_FriendAquaBackGround.transform.FindChild("PanelAqua_High").gameObject.SetActive(false);
            m_FriendAquaBackGround.transform.FindChild("PanelAqua_Nomal").gameObject.SetActive(false);
        }
        else if (aquaID.CompareTo("2_Aqua_nomal_00") == 0 || aquaID.CompareTo("3_Aqua_nomal_01") == 0 || 
            aquaID.CompareTo("4_Aqua_nomal_02") == 0 || aquaID.CompareTo("5_Aqua_nomal_03") == 0)
        {
            m_FriendAquaBackGround.transform.FindChild("PanelAqua_Default").gameObject.SetActive(false);
            m_FriendAquaBackGround.transform.FindChild("PanelAqua_High").gameObject.SetActive(false);
            m_FriendAquaBackGround.transform.FindChild("PanelAqua_Nomal").gameObject.SetActive(true);
        }
        else if (aquaID.CompareTo("6_Aqua_high_01") == 0 || aquaID.CompareTo("7_Aqua_high_02") == 0 || 
            aquaID.CompareTo("8_Aqua_high_03") == 0)
        {
            m_FriendAquaBackGround.transform.FindChild("PanelAqua_Default").gameObject.SetActive(false);
            m_FriendAquaBackGround.transform.FindChild("PanelAqua_High").gameObject.SetActive(true);
            m_FriendAquaBackGround.transform.FindChild("PanelAqua_Nomal").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows a single unit: days capped at 7, otherwise hours, otherwise minutes, and never less
    /// than 1 minute.
    /// </summary>
    private void CalculatTime()
    {
        m_LastAccessParent.transform.FindChild("day").gameObject.SetActive(false);
        m_LastAccessParent.transform.FindChild("hour").gameObject.SetActive(false);
        m_LastAccessParent.transform.FindChild("minute").gameObject.SetActive(false);

        // LastAccess is read as a count of seconds; text that is not an integer makes
        // Convert.ToInt32 throw.
        int LastAccesst = System.Convert.ToInt32(SharedObject2.GetInstance().LastAccess);

        int sec = LastAccesst % 60;
        int min = (LastAccesst / 60) % 60;
        // hour counts total hours, but it is shown only when day is 0, so it stays within 1 to 23.
        int hour = (LastAccesst / 60 / 60);
        int day = (LastAccesst / 60 / 60 / 24);


        // Example: 5400 seconds gives day 0, hour 1 and min 30, so only the hour group shows 1;
        // 700000 seconds gives day 8, which is shown as 7.
        if (day >= 1)
        {
            if (day >= 7)
            {
                m_LastAccessParent.transform.FindChild("day").transform.FindChild("Label_daynum").GetComponent<UILabel>().text = "7";
                m_LastAccessParent.transform.FindChild("day").gameObject.SetActive(true);
            }
            else
            {
                m_LastAccessParent.transform.FindChild("day").transform.FindChild("Label_daynum").GetComponent<UILabel>().text = System.Convert.ToString(day);
                m_LastAccessParent.transform.FindChild("day").gameObject.SetActive(true);
            }
        }
        else if(hour >= 1)
        {
            m_LastAccessParent.transform.FindChild("hour").transform.FindChild("Label_hournum").GetComponent<UILabel>().text = System.Convert.ToString(hour);
            m_LastAccessParent.transform.FindChild("hour").gameObject.SetActive(true);
        }
        else if (min >= 1)
        {
            m_LastAccessParent.transform.FindChild("minute").transform.FindChild("Label_minnum").GetComponent<UILabel>().text = System.Convert.ToString(min);
            m_LastAccessParent.transform.FindChild("minute").gameObject.SetActive(true);
        }
        else
        {
            m_LastAccessParent.transform.FindChild("minute").transform.FindChild("Label_minnum").GetComponent<UILabel>().text = "1";
            m_LastAccessParent.transform.FindChild("minute").gameObject.SetActive(true);
        }
        
    }
}
