/*
 * Builds the friend screen's scrolling lists one row per pass from its public queues, driven by
 * the shared mode string FriendListFlag. CreateFriendList clears the grids, picks row prefabs and
 * a feed parent for the mode, and sends the matching request. FriendRecommend or CreateFriendInfo
 * then raise m_CreateFriendFlag so Update starts CreateFriendListByCorutin. Each pass takes the
 * head of m_FriendList (plus a feed entry in K and F modes) and, in C and S modes, the head of
 * m_FriendTypeC, then either raises the flag again or repositions the grids and hides the loading
 * indicators. Dragging past the list end requests the next page.
 */
using UnityEngine;

using System.Collections.Generic;
using System.Collections;

public class CreateScrool : MonoBehaviour
{

    /// <summary>
    /// Grid repositioned when a K-mode build ends and emptied by NoFriendList.
    /// </summary>
    public GameObject m_FriendGrid;
    public GameObject m_FriendSearchGrid;
    /// <summary>
    /// Feed parent in F mode; m_KakaoFriendFeedInfoParent is the feed parent in K mode.
    /// </summary>
    public GameObject m_FriendFeedInfoGrid;
    public GameObject m_KakaoFriendFeedInfoParent;

    /// <summary>
    /// Parent of the recommendation rows built by SetFriendRecommend, the feed parent in R and S
    /// modes, and the place DeleteFollowList searches by name.
    /// </summary>
    public GameObject m_GameInviteNoKakao;

    /// <summary>
    /// Queues read at index 0 and shortened by one per pass: m_FriendList feeds SetFriendData,
    /// m_FriendTypeC feeds SetFriendRecommend. They must be filled before a build is triggered; an
    /// empty queue ends that part of the build.
    /// </summary>
    public List<MyFriendInfo> m_FriendList = new List<MyFriendInfo>();
    public List<MyFriendInfo> m_FriendTypeC = new List<MyFriendInfo>();

    /// <summary>
    /// Consumed one entry per friend row in K and F modes, so feed entries pair with friends only
    /// by order.
    /// </summary>
    public List<MyFriendFeedInfo> m_FriendFeedList = new List<MyFriendFeedInfo>();

    /// <summary>
    /// Chosen by CreateFriendList from the mode; it stays null until that method has run with F, K,
    /// R or S.
    /// </summary>
    GameObject m_FeedParent;
    private GameObject m_FriendObj;
    private GameObject m_RecommendFriend;
    private GameObject m_FriendParent;
    private GameObject m_RecommendFriendParent;
    private GameObject m_FriendLoadingObj;
    public GameObject m_FriendLoadingLeftObj;
    private GameObject m_FriendFeedObj;

    /// <summary>
    /// Row most recently built; SetFriendProfileImage reads it, so SetFriendData must set it before
    /// starting that coroutine.
    /// </summary>
    private GameObject m_FriendInstance;
    /// <summary>
    /// Raised by FriendRecommend, CreateFriendInfo and the end of a pass; Update consumes it to
    /// start the next pass.
    /// </summary>
    bool m_CreateFriendFlag;
    /// <summary>
    /// Counts profile images applied; CreateFriendList resets it to 0 when entering K mode.
    /// </summary>
    int m_FriendIndex;
    /// <summary>
    /// Counts friend rows built; reset to 0 when a build ends.
    /// </summary>
    int m_KakaoFriendIndex;

    /// <summary>
    /// Account ID of the row being built, read by SetFriendProfileImage after its frame wait.
    /// </summary>
    private string m_FriendAccount;

    /// <summary>
    /// Page asked for by FinishedPanel; starts at 1, the page CreateFriendList and ResetFriendList
    /// request, and is only ever incremented.
    /// </summary>
    private int m_PageCnt = 1;

    private UIDraggablePanel m_DragPanel;

    /// <summary>
    /// Caches the grid parents and both loading indicators by scene path; if any named object is
    /// absent, Find returns null and the chained calls throw.
    /// </summary>
    void Start()
    {

        SharedObject2.GetInstance().g_KakaoLogOut = false;
        m_FriendParent = GameObject.Find("friendList").transform.FindChild("Camera/Anchor - Center/Window Root/UIPanel(Clipped View)/FriendUIGrid").gameObject;
        m_RecommendFriendParent = GameObject.Find("leftList_Invite").transform.FindChild("Camera/Anchor - Center/Window Root/UIPanel(Clipped View)/UIGrid").gameObject;
        m_FriendLoadingObj = GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Anchor/Panel_friendslist/tap3").gameObject.GetComponent<ReceiveFriendListBtn>().m_FriendLoading;
        m_FriendLoadingLeftObj = GameObject.Find("UI Root (2D)").transform.FindChild("Camera/Anchor/Panel_friendslist/tap3").gameObject.GetComponent<ReceiveFriendListBtn>().m_FriendLoadingLeft;
    }


    /// <summary>
    /// Starts at most one pass per frame. Clearing the flag after StartCoroutine works because the
    /// pass always yields on its nested SetFriendData coroutine before it can raise the flag again
    /// at its end.
    /// </summary>
    void Update()
    {
        if (m_CreateFriendFlag == true)
        {
            StartCoroutine(CreateFriendListByCorutin());
            m_CreateFriendFlag = false;
        }
    }

    public void FriendRecommend()
    {
        m_CreateFriendFlag = true;
    }

    /// <summary>
    /// Prepares a fresh build for the current mode and sends that mode's request; the loading
    /// indicators shown here are hidden only when a pass finds its queues empty.
    /// </summary>
    public void CreateFriendList()
    {

       

        m_FriendLoadingObj.SetActive(true);
        m_FriendLoadingLeftObj.SetActive(true);

        GameObject.Find("friendList_cacao_invite").transform.FindChild("Camera").gameObject.SetActive(false);
        GameObject.Find("friendList").transform.FindChild("Camera").gameObject.SetActive(true);

        // Hooks FinishedPanel to the draggable panel enclosing the friend grid so drag ends can
        // trigger paging.
        m_DragPanel = m_FriendParent.transform.parent.gameObject.GetComponent<UIDraggablePanel>();
        m_DragPanel.onDragFinished = FinishedPanel;

        // Destroy is deferred to the end of the frame, so childCount does not shrink while this
        // loop runs.
        for (int i = 0; i < m_FriendParent.transform.childCount; i++)
        {
            Destroy(m_FriendParent.transform.GetChild(i).gameObject);
        }

        // Each mode picks its own row prefab and feed parent; R and S share the invite prefab and
        // load the recommendation prefab. Any other value keeps the previous prefabs and
        // m_FeedParent.
        switch (SharedObject.GetInstance().FriendListFlag)
        {
            case "F":
                m_FriendObj = (GameObject)Resources.Load("2D/Prefebs/friends_friendlist");
                m_FriendFeedObj = (GameObject)Resources.Load("2D/Prefebs/friends_friendtext2");
                m_FeedParent = m_FriendFeedInfoGrid;
                break;
            case "K":
                m_FriendObj = (GameObject)Resources.Load("2D/Prefebs/friends_friendlist_cacao");
                m_FriendFeedObj = (GameObject)Resources.Load("2D/Prefebs/friends_friendtext3");
                m_FeedParent = m_KakaoFriendFeedInfoParent;
                m_FriendIndex = 0;
                break;
            case "R":
                m_FriendObj = (GameObject)Resources.Load("2D/Prefebs/friends_friendlist_invite");
                m_RecommendFriend = (GameObject)Resources.Load("2D/Prefebs/friends_recommend");
                m_FeedParent = m_GameInviteNoKakao;
                break;
            case "S":
                m_FriendObj = (GameObject)Resources.Load("2D/Prefebs/friends_friendlist_invite");
                m_RecommendFriend = (GameObject)Resources.Load("2D/Prefebs/friends_recommend");
                m_FeedParent = m_GameInviteNoKakao;
                break;
        }

        for (int i = 0; i < m_FeedParent.transform.childCount; i++)
        {
            Destroy(m_FeedParent.transform.GetChild(i).gameObject);
        }

        PacketSender _PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

        // K and F request feeds for all friends; R is rewritten to C before asking for page 1, so
        // later passes run in C mode; S sends nothing here.
        if (SharedObject.GetInstance().FriendListFlag == "K")
        {
            
            _PacketSender.SendFeedListForAll("K");
        }
        else if (SharedObject.GetInstance().FriendListFlag == "R")
        {
            
            SharedObject.GetInstance().FriendListFlag = "C";
            _PacketSender.SendFriendList(eScene.SCENE_FRIEND_INFO, "C", string.Empty, "1");
        }
        else if (SharedObject.GetInstance().FriendListFlag == "F")
        {
            

            _PacketSender.SendFeedListForAll("F");
        }
    }

    /// <summary>
    /// Clears the recommendation rows without touching m_FriendTypeC.
    /// </summary>
    public void InitRecommend()
    {
        for (int i = 0; i < m_GameInviteNoKakao.transform.childCount; i++)
        {
            Destroy(m_GameInviteNoKakao.transform.GetChild(i).gameObject);
        }
    }


    public void CreateFriendInfo()
    {
        m_CreateFriendFlag = true;
    }

    /// <summary>
    /// Started by name, so the coroutine method's name must match this string.
    /// </summary>
    public void ResetFriendList()
    {
        StartCoroutine("ResetFriendList_Delay");
       
    }

    /// <summary>
    /// Waits half a second, then asks again for page 1 in whatever mode is current at that moment.
    /// </summary>
    IEnumerator ResetFriendList_Delay()
    {
        yield return new WaitForSeconds(0.5f);
        PacketSender _PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        _PacketSender.SendFriendList(eScene.SCENE_FRIEND_INFO, SharedObject.GetInstance().FriendListFlag, string.Empty, "1");
    }


    /// <summary>
    /// Pages only once the grid holds more than 9 rows. CalculateConstrainOffset gives the shift
    /// needed to bring the content back inside the clipped panel; a negative y is taken as the cue
    /// to request the next page, for example page 2 after page 1, in the same mode.
    /// </summary>
    void FinishedPanel()
    {
        if (m_FriendParent.transform.childCount > 9)
        {
            Vector3 vector = m_DragPanel.panel.CalculateConstrainOffset(m_DragPanel.bounds.min, m_DragPanel.bounds.max);
            if (vector.y < 0)
            {
                m_PageCnt++;
                PacketSender _PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                _PacketSender.SendFriendList(eScene.SCENE_FRIEND_INFO, SharedObject.GetInstance().FriendListFlag, string.Empty, m_PageCnt.ToString());
            }
        }
    }

    /// <summary>
    /// One build pass: at most one friend row, then one recommendation row in C or S mode, then a
    /// choice between another pass and finishing.
    /// </summary>
    IEnumerator CreateFriendListByCorutin()
    {


        yield return StartCoroutine(SetFriendData());

        if ((SharedObject.GetInstance().FriendListFlag == "C" || SharedObject.GetInstance().FriendListFlag == "S"))
        {
            yield return StartCoroutine(SetFriendRecommend());
        }

        // With both queues empty in C mode the build ends: grids repositioned, indicators hidden,
        // mode cleared to empty. Clearing the mode also sends the test below into its final else
        // branch instead of looping.
        if (m_FriendTypeC.Count <= 0 &&  SharedObject.GetInstance().FriendListFlag == "C" && m_FriendList.Count <= 0)
        {
            m_FriendParent.GetComponent<UIGrid>().repositionNow = true;
            m_RecommendFriendParent.GetComponent<UIGrid>().repositionNow = true;

            SharedObject2.GetInstance().ResetGrid(m_FriendParent);
            SharedObject2.GetInstance().ResetGrid(m_RecommendFriendParent);

            m_FriendLoadingObj.SetActive(false);
            m_FriendLoadingLeftObj.SetActive(false);

            m_KakaoFriendIndex = 0;
            SharedObject.GetInstance().FriendListFlag = string.Empty;
        }
        
        
        // Same ending for S mode.
        if ( m_FriendTypeC.Count <= 0 && SharedObject.GetInstance().FriendListFlag == "S" && m_FriendList.Count <= 0)
        {
            m_FriendParent.GetComponent<UIGrid>().repositionNow = true;
            m_RecommendFriendParent.GetComponent<UIGrid>().repositionNow = true;

            SharedObject2.GetInstance().ResetGrid(m_FriendParent);
            SharedObject2.GetInstance().ResetGrid(m_RecommendFriendParent);

            m_FriendLoadingObj.SetActive(false);
            m_FriendLoadingLeftObj.SetActive(false);

            m_KakaoFriendIndex = 0;
            SharedObject.GetInstance().FriendListFlag = string.Empty;
        }

        // In C and S modes an empty friend queue still loops because recommendation rows may
        // remain; that loop stops only when a block above clears the mode. In any other mode an
        // empty friend queue ends the build.
        if (m_FriendList.Count <= 0)
        {
            if (SharedObject.GetInstance().FriendListFlag == "C" || SharedObject.GetInstance().FriendListFlag == "S")
            {
                m_CreateFriendFlag = true;
            }
            else
            {
                if (SharedObject.GetInstance().FriendListFlag == "K")
                {
                    // K mode repositions m_FriendGrid and its own feed parent instead of
                    // m_FriendParent.
                    m_FriendGrid.GetComponent<UIGrid>().repositionNow = true;
                    m_FeedParent.GetComponent<UIGrid>().repositionNow = true;

                    SharedObject2.GetInstance().ResetGrid(m_FriendGrid);
                    SharedObject2.GetInstance().ResetGrid(m_FeedParent);
                   
                }
                else
                {
                    
                    m_FriendParent.GetComponent<UIGrid>().repositionNow = true;
                    m_FeedParent.GetComponent<UIGrid>().repositionNow = true;

                    SharedObject2.GetInstance().ResetGrid(m_FriendParent);
                    SharedObject2.GetInstance().ResetGrid(m_FeedParent);
                }
                m_FriendLoadingObj.SetActive(false);
                m_FriendLoadingLeftObj.SetActive(false);

                m_KakaoFriendIndex = 0;
            }

            
        }
        else
        {
            m_CreateFriendFlag = true;
        }
    }

    /// <summary>
    /// Waits one frame, then gives the row's texture its own copy of the material before assigning
    /// the profile image for m_FriendAccount, so the image does not appear on every texture sharing
    /// the original material.
    /// </summary>
    IEnumerator SetFriendProfileImage()
    {
        yield return null;
        
        

        Material tempMaterial = new Material(m_FriendInstance.transform.FindChild("Sprite (bg_itembox)").gameObject.GetComponent<UITexture>().material);
        m_FriendInstance.transform.FindChild("Sprite (bg_itembox)").gameObject.GetComponent<UITexture>().material = tempMaterial;
        m_FriendInstance.transform.FindChild("Sprite (bg_itembox)").gameObject.GetComponent<UITexture>().material.mainTexture = User.m_Instance.GetProfileImage(m_FriendAccount);

        m_FriendIndex++;
    }

    /// <summary>
    /// Builds one recommendation row from the head of m_FriendTypeC under m_GameInviteNoKakao, or
    /// just yields a frame when the queue is empty.
    /// </summary>
    IEnumerator SetFriendRecommend()
    {
        
        if (m_FriendTypeC.Count <= 0)
        {
            yield return null;
        }
        else
        {
            GameObject obj = (GameObject)Instantiate(m_RecommendFriend);
            m_FriendInstance = obj;

            // Assigning a parent keeps the prefab's world placement, so local position and scale
            // are reset to fit the grid.
            obj.transform.parent = m_GameInviteNoKakao.transform;
            obj.transform.localPosition = new Vector3(0, 0, 0);
            obj.transform.localScale = new Vector3(1, 1, 1);

            obj.transform.FindChild("Button_friend_invite").gameObject.AddComponent<FollowFriend>();
            obj.transform.FindChild("Button_friend_invite").gameObject.GetComponent<FollowFriend>().m_FriendID = m_FriendTypeC[0].m_CharID;
            // A state of K or F shows only the disabled invite button; any other state, empty
            // included, shows the live one.
            if (m_FriendTypeC[0].m_FriendShipState == "K" || m_FriendTypeC[0].m_FriendShipState == "F")
            {
                obj.transform.FindChild("Button_friend_invite").gameObject.SetActive(false);
                obj.transform.FindChild("Button_friend_invite_disable").gameObject.SetActive(true);
            }
            else
            {
                obj.transform.FindChild("Button_friend_invite").gameObject.SetActive(true);
                obj.transform.FindChild("Button_friend_invite_disable").gameObject.SetActive(false);
            }
            
            obj.transform.FindChild("Button_friend_info").gameObject.AddComponent<VisitFriend>();
            obj.transform.FindChild("Button_friend_info").gameObject.GetComponent<VisitFriend>().m_CharID = m_FriendTypeC[0].m_CharID;
            // Named after the character ID so DeleteFollowList can find this row with FindChild.
            obj.name = m_FriendTypeC[0].m_CharID;

            
            obj.transform.FindChild("Label_id").gameObject.GetComponent<UILabel>().text = m_FriendTypeC[0].m_CharID;
            obj.transform.FindChild("Label_level").gameObject.GetComponent<UILabel>().text = m_FriendTypeC[0].m_CharLev;
            CalculatTime(m_FriendTypeC[0].m_LastAcccess, obj);

            m_FriendTypeC.Remove(m_FriendTypeC[0]);
        }
    }

    /// <summary>
    /// Removes the row named charID; if none exists FindChild returns null and reading gameObject
    /// throws. Afterwards the parent is toggled off and on and its grid marked for repositioning.
    /// </summary>
    public void DeleteFollowList(string charID)
    {
        GameObject tempObj = m_GameInviteNoKakao.transform.FindChild(charID).gameObject;
        Destroy(tempObj);

        m_GameInviteNoKakao.SetActive(false);
        m_GameInviteNoKakao.SetActive(true);
        m_GameInviteNoKakao.GetComponent<UIGrid>().repositionNow = true;
        SharedObject2.GetInstance().ResetGrid(m_GameInviteNoKakao);
    }
    /// <summary>
    /// Builds one friend row from the head of m_FriendList, or yields a frame when the queue is
    /// empty. Buttons are wired only when the mode's prefab contains them, so one routine serves
    /// every prefab variant.
    /// </summary>
    IEnumerator SetFriendData()
    {
        if (m_FriendList.Count <= 0)
        {
            yield return null;
        }
        else
        {
            GameObject obj = (GameObject)Instantiate(m_FriendObj);
            m_FriendInstance = obj;
            obj.transform.parent = m_FriendParent.transform;
            obj.transform.localPosition = new Vector3(0, 0, 0);
            obj.transform.localScale = new Vector3(1, 1, 1);

            // A missing child makes FindChild return null, which tests false, so that button is
            // skipped.
            if (obj.transform.FindChild("Button_Accept"))
            {
                obj.transform.FindChild("Button_Accept").gameObject.AddComponent<FriendAccept>();
                obj.transform.FindChild("Button_Accept").gameObject.GetComponent<FriendAccept>().m_AccountID = m_FriendList[0].m_CharID;
            }
            if (obj.transform.FindChild("Button_Deny"))
            {
                obj.transform.FindChild("Button_Deny").gameObject.AddComponent<FriendNoAccept>();
                obj.transform.FindChild("Button_Deny").gameObject.GetComponent<FriendNoAccept>().m_AccountID = m_FriendList[0].m_CharID;
            }

            if (obj.transform.FindChild("Button_Delete"))
            {
                obj.transform.FindChild("Button_Delete").gameObject.AddComponent<FriendDelete>();
                obj.transform.FindChild("Button_Delete").gameObject.GetComponent<FriendDelete>().m_AccountID = m_FriendList[0].m_CharID;
            }


            if (obj.transform.FindChild("Button_GiftOn"))
            {
                obj.transform.FindChild("Button_GiftOn").gameObject.AddComponent<GiftBtn>();
                obj.transform.FindChild("Button_GiftOn").gameObject.GetComponent<GiftBtn>().m_AccountID = m_FriendList[0].m_CharID;
                // Only K rows also give the gift button the account ID, character ID and an
                // unblocked message flag.
                if (SharedObject.GetInstance().FriendListFlag == "K")
                {
                    obj.transform.FindChild("Button_GiftOn").gameObject.GetComponent<GiftBtn>().m_KakaoAccountID = m_FriendList[0].m_AccountID;
                    obj.transform.FindChild("Button_GiftOn").gameObject.GetComponent<GiftBtn>().m_MessageBlock = false;
                    obj.transform.FindChild("Button_GiftOn").gameObject.GetComponent<GiftBtn>().m_CharID = m_FriendList[0].m_CharID;
                }

                int giftDt;
                // An empty string gives 0; any other value, null included, goes through
                // Convert.ToInt32, which returns 0 for null and throws on non-numeric text.
                if (m_FriendList[0].m_LastGiftDt != string.Empty || m_FriendList[0].m_LastGiftDt == null)
                {
                    giftDt = System.Convert.ToInt32(m_FriendList[0].m_LastGiftDt);
                }
                else
                {
                    giftDt = 0;
                }

                // Compared with 24*60*60 = 86400: 0 or at least 86400 shows Button_GiftOn,
                // anything between shows Button_GiftOff. For example 3600 shows the off button,
                // 90000 the on button.
                if (giftDt >= 1 * 24 * 60 * 60)
                {
                    obj.transform.FindChild("Button_GiftOff").gameObject.SetActive(false);
                    obj.transform.FindChild("Button_GiftOn").gameObject.SetActive(true);
                }
                else if (giftDt == 0)
                {
                    obj.transform.FindChild("Button_GiftOff").gameObject.SetActive(false);
                    obj.transform.FindChild("Button_GiftOn").gameObject.SetActive(true);
                }
                else
                {
                    obj.transform.FindChild("Button_GiftOff").gameObject.SetActive(true);
                    obj.transform.FindChild("Button_GiftOn").gameObject.SetActive(false);
                }

                // On iPhone both gift buttons are hidden whatever the value.
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    obj.transform.FindChild("Button_GiftOff").gameObject.SetActive(false);
                    obj.transform.FindChild("Button_GiftOn").gameObject.SetActive(false);
                }
                
                // Gives GiftBtn both buttons so it can swap them; Button_GiftOff must exist
                // whenever Button_GiftOn does.
                obj.transform.FindChild("Button_GiftOn").gameObject.GetComponent<GiftBtn>().m_GiftOn = obj.transform.FindChild("Button_GiftOn").gameObject;
                obj.transform.FindChild("Button_GiftOn").gameObject.GetComponent<GiftBtn>().m_GiftOff = obj.transform.FindChild("Button_GiftOff").gameObject;
            }
            



            obj.transform.FindChild("Button_friend_info").gameObject.AddComponent<VisitFriend>();
            obj.transform.FindChild("Button_friend_info").gameObject.GetComponent<VisitFriend>().m_CharID = m_FriendList[0].m_CharID;


            obj.transform.FindChild("Label_id").gameObject.GetComponent<UILabel>().text = m_FriendList[0].m_CharID;
            obj.transform.FindChild("Label_level").gameObject.GetComponent<UILabel>().text = m_FriendList[0].m_CharLev;
            CalculatTime(m_FriendList[0].m_LastAcccess, obj);

            m_FriendAccount = m_FriendList[0].m_AccountID;


            // K rows get a profile image and then one feed row; F rows get only the feed row;
            // other modes add neither.
            if (SharedObject.GetInstance().FriendListFlag == "K")
            {
                yield return StartCoroutine(SetFriendProfileImage());
                yield return StartCoroutine(CreateFriendFeedInfo());
            }

            else if (SharedObject.GetInstance().FriendListFlag == "F")
            {
                yield return StartCoroutine(CreateFriendFeedInfo());
            }



            // Dropping the head advances the queue, so the next pass reads the next friend at
            // index 0.
            m_FriendList.Remove(m_FriendList[0]);
            m_KakaoFriendIndex++;
        }
    }

    /// <summary>
    /// Adds one feed row from the head of m_FriendFeedList under m_FeedParent, or yields a frame
    /// when no entries remain.
    /// </summary>
    IEnumerator CreateFriendFeedInfo()
    {
        
        if (m_FriendFeedList.Count != 0)
        {

            GameObject obj = (GameObject)Instantiate(m_FriendFeedObj);
            obj.transform.parent = m_FeedParent.transform;
            obj.transform.localPosition = new Vector3(0, 0, 0);
            obj.transform.localScale = new Vector3(1, 1, 1);

            System.Collections.Hashtable tKoreaHash = CConvertKorean.KoreaHashTable;




            // Text wraps the target ID and conditions in NGUI colour tags ([FFA500] starts orange,
            // [-] ends it) between localized fragments fetched by key. A feed type not listed here
            // leaves the prefab's label as it is, yet the entry is still consumed.
            switch (m_FriendFeedList[0].m_FeedType)
            {
                case "boss":
                    obj.transform.FindChild("Label_daynum").GetComponent<UILabel>().text = "[FFA500]" + m_FriendFeedList[0].m_TargetID
                                                                                                                + "[-]" + tKoreaHash["8"].ToString()
                                                                                                                + tKoreaHash["10"].ToString()
                                                                                                                + "[FFA500]" + m_FriendFeedList[0].m_FeedCond1
                                                                                                                + "[-]" + tKoreaHash["11"].ToString()
                                                                                                                + "[FFA500]" + m_FriendFeedList[0].m_FeedCond2
                                                                                                                + "[-]";

                    break;
                case "lvl_up":
                    obj.transform.FindChild("Label_daynum").GetComponent<UILabel>().text = "[FFA500]" + m_FriendFeedList[0].m_TargetID
                                                                                                                + "[-]" + tKoreaHash["8"].ToString()
                                                                                                                + "[FFA500]" + m_FriendFeedList[0].m_FeedCond1
                                                                                                                + "[-]" + tKoreaHash["9"].ToString();
                    break;
                case "get_item":
                    obj.transform.FindChild("Label_daynum").GetComponent<UILabel>().text = "[FFA500]" + m_FriendFeedList[0].m_TargetID
                                                                                                                + "[-]" + tKoreaHash["8"].ToString()
                                                                                                                + tKoreaHash["10"].ToString()
                                                                                                                + "[FFA500]" + m_FriendFeedList[0].m_FeedCond1
                                                                                                                + "[-][FFA500]" + tKoreaHash["12"].ToString()
                                                                                                                + m_FriendFeedList[0].m_FeedCond2 + "[-]";

                    break;

            }

            m_FriendFeedList.Remove(m_FriendFeedList[0]);

        }
        else
        {
            yield return null;
        }

    }

    /// <summary>
    /// Hides the search grid and empties the friend grid, toggling it off and on after the
    /// destroys; in S mode a localized popup follows.
    /// </summary>
    public void NoFriendList()
    {
        m_FriendSearchGrid.SetActive(false);

        for (int i = 0; i < m_FriendGrid.transform.childCount; i++)
        {
            Destroy(m_FriendGrid.transform.GetChild(i).gameObject);
        }

        m_FriendGrid.SetActive(false);
        m_FriendGrid.SetActive(true);

        System.Collections.Hashtable tKoreaHash = CConvertKorean.KoreaHashTable;

        if (SharedObject.GetInstance().FriendListFlag == "S")
        {
            GlobalFunc.LocalLanguagePopup("42");
        }

    }

    public void SetFriendSearchFlage()
    {
        m_FriendSearchGrid.SetActive(true);
    }

    /// <summary>
    /// Shows time since last access as one unit on the row: days, else hours, else minutes, with
    /// anything under a minute shown as 1 minute. Input is seconds as numeric text, capped at 7
    /// days (604800).
    /// </summary>
    private void CalculatTime(string lastAccess, GameObject obj)
    {
        int temp = System.Convert.ToInt32(lastAccess);
        string tempStr = string.Empty;
        if (temp >= 7 * 24 * 60 * 60)
        {
            tempStr = (7 * 24 * 60 * 60).ToString();
        }
        else
        {
            tempStr = lastAccess;
        }

        // hourTime and dayTime are totals, not remainders; hourTime is shown only when dayTime is
        // 0, so it stays below 24. Example: 5400 gives minute 30, hour 1, day 0, so the label
        // reads 1 with the hour caption; 200000 gives day 2.
        int dataTime = System.Convert.ToInt32(tempStr);
  
        int secondTime = dataTime % 60;
        int minuteTime = (dataTime / 60) % 60;
        int hourTime = (dataTime / 60) / 60;
        int dayTime = ((dataTime / 60) / 60) / 24;

        // All unit captions start hidden so exactly one is shown below.
        obj.transform.FindChild("Label_daytext").gameObject.SetActive(false);
        obj.transform.FindChild("Label_hourtext").gameObject.SetActive(false);
        obj.transform.FindChild("Label_mintext").gameObject.SetActive(false);

        if (dayTime >= 1)
        {
            // The cap keeps dayTime at most 7, so this branch only sees exactly 7.
            if (dayTime >= 7)
            {
                obj.transform.FindChild("Label_daynum").gameObject.GetComponent<UILabel>().text = "7";
                obj.transform.FindChild("Label_daytext").gameObject.SetActive(true);
            }
            else
            {
                obj.transform.FindChild("Label_daynum").GetComponent<UILabel>().text = System.Convert.ToString(dayTime);
                obj.transform.FindChild("Label_daytext").gameObject.SetActive(true);
            }
            
        }
        else if (hourTime >= 1)
        {
            obj.transform.FindChild("Label_daynum").GetComponent<UILabel>().text = System.Convert.ToString(hourTime);
            obj.transform.FindChild("Label_hourtext").gameObject.SetActive(true);
        }
        else if (minuteTime >= 1)
        {
            obj.transform.FindChild("Label_daynum").GetComponent<UILabel>().text = System.Convert.ToString(minuteTime);
            obj.transform.FindChild("Label_mintext").gameObject.SetActive(true);
        }
        else
        {
            // Under 60 seconds, such as 45, still reads as 1 minute.
            obj.transform.FindChild("Label_daynum").GetComponent<UILabel>().text = "1";
            obj.transform.FindChild("Label_mintext").gameObject.SetActive(true);
            
        }
    }

    /// <summary>
    /// Clears F-mode feed rows only; the K-mode feed parent is left alone.
    /// </summary>
    public void InitFriendFeedInfo()
    {
        for (int i = 0; i < m_FriendFeedInfoGrid.transform.childCount; i++)
        {
            Destroy(m_FriendFeedInfoGrid.transform.GetChild(i).gameObject);
        }
    }
}
