/*
 * Runs an NGUI quest window: it switches between the main and daily tabs, builds world-quest rows
 * and stage-quest rows from the lists held by QuestInfos, fills the popup for one selected quest,
 * and fills three daily-quest slots. World rows are built at once, but the grid is laid out one
 * frame later through the reset flag in Update. Stage rows are built in two steps.
 * SetStageQuestList or SetStageQuestList2 stores the world and stage indices, clears the grid and
 * raises reset2. Update then waits for SharedObject2.bStageQuestRecv before it builds the rows,
 * and clears that flag afterwards. SetQuestInfo reads and writes several SharedObject2 flags, and
 * those flags decide which popup buttons appear.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

// 퀘스트 창을 컨트롤 한다.
// 퀘스트 창의 전체화면, 일일 퀘스트, 개별 퀘스트등 
// 각각의 창을 이 스크립트에서 관리해서 스테이지 퀘스트에 적용해 주도록 한다.

public class Quest : MonoBehaviour {

    public GameObject BG;
    public GameObject WorldQuestList;

    /// <summary>
    /// Parent of the rows made by SetWorldQuestList. It must carry a UIGrid for Update and a
    /// ChildOptimize whose Parent holds a UIDraggablePanel.
    /// </summary>
    public GameObject WorldQuestGrid;
    /// <summary>
    /// Hidden and shown again by Update around a stage rebuild, and swapped with WorldQuestList
    /// when a stage is chosen.
    /// </summary>
    public GameObject StageQuestList;
    /// <summary>
    /// Parent of the stage rows built in Update. Its own parent must carry a UIDraggablePanel,
    /// which is reset after each rebuild.
    /// </summary>
    public GameObject StageQuestGrid;

    /// <summary>
    /// Must contain children named Button_DailyQuest1, Button_DailyQuest3 and Button_DailyQuest5,
    /// which SetDailyQuest fills.
    /// </summary>
    public GameObject DailyQuest;
	/// <summary>
	/// Every child lookup in SetQuestInfo starts here by name, so renaming a child in the prefab
	/// breaks that method at run time.
	/// </summary>
	public GameObject questpopup;

	public GameObject StageQuestName;

    /// <summary>
    /// One-frame trigger set by SetWorldQuestList. Update consumes it to reposition the world grid.
    /// </summary>
    bool reset = false;
    /// <summary>
    /// Set by both stage-list methods. Update turns it into reset3 after hiding the stage list.
    /// </summary>
    bool reset2 = false;
    /// <summary>
    /// Stays raised across frames until the stage-quest result flag arrives. Only then are the
    /// stage rows built.
    /// </summary>
    bool reset3 = false;

    /// <summary>
    /// Compared as text with QuestInfo.world in Update. For example, 3 matches "3" but not "03".
    /// </summary>
    int m_worldidx = 0;
    int m_stageidx = 0;

    public GameObject m_QuestNpc1;
    public GameObject m_QuestNpc2;
    public GameObject m_QuestNpc3;
    public GameObject m_QuestNpc4;

    /// <summary>
    /// Holds the Sprite (icon_gold) and Sprite (icon_cash) children that SetQuestInfo switches to
    /// match the reward currency.
    /// </summary>
    public GameObject Panel_money;

    // Use this for initialization
	void Start () {
        List<EnableQuestInfo> curQuestList = QuestInfos.EnableQuestlist;
	}
	
	// Update is called once per frame
	void Update () {
        // Repositioning here, one frame after the rows were made, means the old rows destroyed in
        // SetWorldQuestList are already gone when the grid is laid out.
        if (reset)
        {
            WorldQuestGrid.GetComponent<UIGrid>().repositionNow = true;
            reset = false;
        }
        // Hides the stage list for the rebuild and hands over to reset3. Because reset3 is tested
        // just below in the same call, the rebuild can happen in this frame if the result flag is
        // already set.
        if( reset2 )
        {
            StageQuestList.SetActive(false);
            reset2 = false;

            reset3 = true;
        }
        // While the result flag stays false, this block is skipped every frame, and the stage list
        // stays hidden until the flag turns true.
        if( reset3 && SharedObject2.GetInstance().bStageQuestRecv == true )
        {
            StageQuestList.SetActive(true);

            // Requires a scene object named SceneManager that carries a QuestInfos component.
            List<QuestInfo> questlist = GameObject.Find("SceneManager").GetComponent<QuestInfos>().GetQuestList();

            for (int i = 0; i < questlist.Count; ++i)
            {
                // Keeps only quests whose world and stage text equal the stored indices. For
                // example, with m_worldidx 2 and m_stageidx 5, a quest with world "2" and stage
                // "5" passes and one with stage "4" is skipped.
                if (questlist[i].world.CompareTo(m_worldidx.ToString()) != 0)
                    continue;
                if (questlist[i].stage.CompareTo(m_stageidx.ToString()) != 0)
                    continue;

                // Loads and instantiates the row prefab once for every matching quest.
                GameObject Instance = (GameObject)GameObject.Instantiate(Resources.Load("2D/Prefebs/Quest_MainList"));

                Instance.AddComponent<QuestComp>();
                // Convert.ToInt32 throws a FormatException on text that is not a number.
                Instance.GetComponent<QuestComp>().WorldIdx = System.Convert.ToInt32(questlist[i].world);
                Instance.GetComponent<QuestComp>().StageIdx = System.Convert.ToInt32(questlist[i].stage);
                Instance.GetComponent<QuestComp>().Questnum = System.Convert.ToInt32(questlist[i].num);
                Instance.GetComponent<QuestComp>().enable = questlist[i].enable;
                Instance.GetComponent<QuestComp>().clear = questlist[i].clear;
                string enable = questlist[i].enable;
                string success = questlist[i].success;
                string clear = questlist[i].clear;
                // Reparents the row first and then resets its local scale and position, so it
                // takes the grid's space. The UIGrid then places it when it repositions below.
                Instance.transform.parent = StageQuestGrid.transform;
                Instance.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                Instance.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

                Instance.transform.Find("Label_quest").gameObject.GetComponent<UILabel>().text = questlist[i].name;
                Instance.transform.Find("Label_Num").gameObject.GetComponent<UILabel>().text = questlist[i].num;
                // An enabled quest shows the "now" marker. For a disabled one, the background is
                // dimmed further down.
                if (enable == "Y")
                {
                    Instance.transform.Find("Sprite (q_icon_now)").gameObject.SetActive(true);
                }
                else //enable == N
                {
                }
                if (success == "Y")
                {
                    Instance.transform.Find("Sprite (q_icon_reward)").gameObject.SetActive(true);
                }
                // This test runs after the enable and success markers are set, so a cleared quest
                // ends with only the clear icon, whatever was switched on before.
                if (clear == "Y")
                {
                    Instance.transform.Find("Sprite (q_icon_now)").gameObject.SetActive(false);
                    Instance.transform.Find("Sprite (q_icon_next)").gameObject.SetActive(false);
                    Instance.transform.Find("Sprite (q_icon_reward)").gameObject.SetActive(false);
                    Instance.transform.Find("Sprite (q_icon_clear)").gameObject.SetActive(true);
                }
                else if (enable == "N")
                {
                    // Reached only for a quest that is not cleared and has enable "N": it hides
                    // the "next" marker and swaps in the dimmed bar sprite.
                    Instance.transform.Find("Sprite (q_icon_next)").gameObject.SetActive(false);
                    Instance.transform.Find("SlicedSprite (bg_goldbar)").gameObject.GetComponent<UISprite>().spriteName = "bg_questlist_1_off";
                }
            }

            // Lays the new rows out and scrolls the draggable panel back to its start, so a list
            // that was scrolled before does not open partway down.
            StageQuestGrid.GetComponent<UIGrid>().repositionNow = true;
            StageQuestGrid.transform.parent.gameObject.GetComponent<UIDraggablePanel>().ResetPosition();

            // Lowering reset3 here makes the rebuild run once for each request.
            reset3 = false;


            // 변수 초기화
            /// 결과 패킷을 받은 상태로 그대로 두어서 퀘스트 리젼이 바뀔 때 마다 서버로 리스트 요청을 다시 해서 문제였음
            SharedObject2.GetInstance().bStageQuestRecv = false;
        }
    }

    /// <summary>
    /// Puts the window back to its default view: main tab on, daily tab and daily panel off, world
    /// list shown, stage list hidden and popup closed.
    /// </summary>
    public void Reset()
    {
        //트리거를 켠다.
        BG.SetActive(true);

        // SetActiveRecursively changes the tab object and all of its children at once.
        transform.Find("Panel_background").transform.Find("main_on").gameObject.SetActiveRecursively(true);
        transform.Find("Panel_background").transform.Find("main_off").gameObject.SetActiveRecursively(false);
        transform.Find("Panel_background").transform.Find("daily_on").gameObject.SetActiveRecursively(false);
        transform.Find("Panel_background").transform.Find("daily_off").gameObject.SetActiveRecursively(true);
        transform.Find("Panel_daily").gameObject.SetActive(false);

        WorldQuestList.SetActive(true);
        StageQuestList.SetActive(false);

		questpopup.SetActive(false);
    }

    /// <summary>
    /// Only shows the popup. Its content comes from SetQuestInfo.
    /// </summary>
    public void SelectQuestPopup()
    {
        questpopup.SetActive(true);
    }

    /// <summary>
    /// 퀘스트 정보를 팝업에 기입 해 준다.
    /// </summary>
    /// <param name="mainQ"></param>
    /// <param name="info"></param>
    public void SetQuestInfo(bool mainQ, QuestInfo info)
    {
        // Fills the quest popup from info. Several blocks below each set the confirm, skip, reward
        // and close buttons in turn, so a later block overrides an earlier one. The order of the
        // blocks decides what the user finally sees.
        Debug.Log("SetQuestInfo");
        // 퀘스트 아이디 저장해 두기
        SharedObject2.GetInstance().SelectedQuestID = info.idx;
        // The selected quest's id and exp are kept in SharedObject2, where other code can read
        // them after the popup closes.
        SharedObject2.GetInstance().curQuestExp = info.exp;

        GameObject Title = questpopup.transform.Find("Panel_background").transform.Find("Label_title").gameObject;
        Title.GetComponent<UILabel>().text = info.name;

        GameObject Quest = questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("LabelQuest1").gameObject;
        Quest.GetComponent<UILabel>().text = info.condition;

        GameObject QuestNow = questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("LabelQuest1Now").gameObject;
        GameObject QuestMax = questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("LabelQuest1max").gameObject;

        GameObject BeforeReward = questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("SlicedSprite (icon_fishbowl)").gameObject;

        GameObject npcImg = null;

        // Deactivates the whole character panel and all its sprites. Only the sprite chosen below
        // is switched back on, and the panel itself is reactivated near the end of this method.
        questpopup.transform.Find("Panel_char").gameObject.SetActiveRecursively(false);

        // First pass over the buttons. When g_NextQuestShowFlage is set and the tutorial step is
        // "6" or "7", skip is shown. When the flag is set for any other step, confirm is shown and
        // g_TutorialQuestShow is cleared. Without the flag, skip is shown.
        if (SharedObject2.GetInstance().g_NextQuestShowFlage)
        {
            if (SharedObject2.GetInstance().g_TutorialNum == "6" || SharedObject2.GetInstance().g_TutorialNum == "7")
            {
                questpopup.transform.FindChild("Panel_background/Button_confirm").gameObject.SetActive(false);
                questpopup.transform.FindChild("Panel_background/Label_quest/Button_skip").gameObject.SetActive(true);
            }
            else
            {
                Debug.Log("New Quest");
                Debug.Log("Button_confirm 44444");
                questpopup.transform.FindChild("Panel_background/Button_confirm").gameObject.SetActive(true);
                questpopup.transform.FindChild("Panel_background/Label_quest/Button_skip").gameObject.SetActive(false);
                SharedObject2.GetInstance().g_TutorialQuestShow = false;
            }
        }
        else
        {
            questpopup.transform.FindChild("Panel_background/Button_confirm").gameObject.SetActive(false);
            questpopup.transform.FindChild("Panel_background/Label_quest/Button_skip").gameObject.SetActive(true);
        }

        /// begin quest npc

        switch (info.npcname)
        {
            case "npc_lorina":
            case "npc_clala":
                npcImg = questpopup.transform.Find("Panel_char").Find("Sprite (npc)").gameObject;
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)").gameObject.SetActive(true);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)2").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)3").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)4").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)5").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)6").gameObject.SetActive(false);
                break;
            case "npc_captain":
            case "npc_elin":
            case "npc_laban":
                npcImg = questpopup.transform.Find("Panel_char").Find("Sprite (npc)2").gameObject;
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)2").gameObject.SetActive(true);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)3").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)4").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)5").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)6").gameObject.SetActive(false);
                break;
            case "npc_alice":
            case "npc_jeff":
            case "npc_luis":
                npcImg = questpopup.transform.Find("Panel_char").Find("Sprite (npc)3").gameObject;
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)2").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)3").gameObject.SetActive(true);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)4").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)5").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)6").gameObject.SetActive(false);
                break;
            case "npc_carrol":
                npcImg = questpopup.transform.Find("Panel_char").Find("Sprite (npc)4").gameObject;
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)2").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)3").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)4").gameObject.SetActive(true);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)5").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)6").gameObject.SetActive(false);
                break;
            case "npc_Anna":
            case "npc_Amy":
                npcImg = questpopup.transform.Find("Panel_char").FindChild("Sprite (npc)5").gameObject;
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)2").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)3").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)4").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)5").gameObject.SetActive(true);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)6").gameObject.SetActive(false);
                break;
            case "npc_Bell":
            case "npc_Sieg":
                npcImg = questpopup.transform.Find("Panel_char").FindChild("Sprite (npc)6").gameObject;
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)2").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)3").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)4").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)5").gameObject.SetActive(false);
                questpopup.transform.Find("Panel_char").Find("Sprite (npc)6").gameObject.SetActive(true);
                break;
        }

        // Makes sure the chosen sprite is active even if its parent panel was toggled recursively
        // earlier.
        if (npcImg != null)
            npcImg.SetActive(true);

        /// end - quest npc


        // 아래 버튼 교체
        GameObject Reward = null;
        // Second pass over the buttons. For a quest that is not enabled, the first pass stands.
        // Outside the Scene_Ingame scene, or when g_NextQuestShowFlage is set, confirm replaces
        // skip. Next comes the one-shot g_LastTutorialQuestPupUpBtn, and in any other case skip is
        // shown with its price.
        if (info.enable != "Y")
        {
        }
        else if( SharedObject2.GetInstance().currentScene != "Scene_Ingame" )
        {
            Debug.Log("Button_confirm 33333");
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Skip_value").gameObject.SetActive(false);
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Button_skip").gameObject.SetActive(false);
            questpopup.transform.Find("Panel_background").transform.Find("Button_confirm").gameObject.SetActive(true);
            Debug.Log("==============> quest confirm button active");

        }
        else if(SharedObject2.GetInstance().g_NextQuestShowFlage)
        {
            Debug.Log("Button_confirm 222222");
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Skip_value").gameObject.SetActive(false);
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Button_skip").gameObject.SetActive(false);
            questpopup.transform.Find("Panel_background").transform.Find("Button_confirm").gameObject.SetActive(true);
            Debug.Log("==============> quest confirm button active");
        }
        else if(SharedObject2.GetInstance().g_LastTutorialQuestPupUpBtn )
        {
            Debug.Log("Button_confirm 11111");
            questpopup.transform.Find("Panel_background/Button_confirm").gameObject.SetActive(true);
            questpopup.transform.Find("Panel_background/Label_quest/Button_skip").gameObject.SetActive(false);

            // Consumed here, so only this one popup gets the confirm button from this flag.
            SharedObject2.GetInstance().g_LastTutorialQuestPupUpBtn = false;
        }
        else
        {
            //처음 퀘스트가 아닐 경우
            questpopup.transform.Find("Panel_background").transform.Find("Button_confirm").gameObject.SetActive(false);
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Button_skip").gameObject.SetActive(true);
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Skip_value").gameObject.SetActive(true);
            Debug.Log("==============> quest skip button active");
        }


        // A quest without success hides the reward button and shows the skip price. It also points
        // Reward at that price label, which is filled further down. A succeeded quest hides skip
        // and shows the reward button. This runs after the button passes and can show Skip_value
        // again.
        if (info.success != "Y")
        {
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Button_reward").gameObject.SetActive(false);
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Skip_value").gameObject.SetActive(true);
            Reward = questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Skip_value").transform.Find("LabelCash").gameObject;
        }
        else
        {
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Button_skip").gameObject.SetActive(false);
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Skip_value").gameObject.SetActive(false);
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Button_reward").gameObject.SetActive(true);
        }

        // A cleared quest overrides all earlier choices. It shows the clear background, hides
        // skip, reward and close, and shows the bottom reward button only when mainQ is false.
        if (info.clear != "Y")
        {
            //일반 기입
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Background_clear").gameObject.SetActive(false);
            questpopup.transform.Find("Panel_background").transform.Find("Button_close").gameObject.SetActive(true);
            questpopup.transform.Find("Panel_background").transform.Find("Button_reward").gameObject.SetActive(false);
        }
        else
        {
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Button_skip").gameObject.SetActive(false);
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Button_reward").gameObject.SetActive(false);
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Background_clear").gameObject.SetActive(true);
            questpopup.transform.Find("Panel_background").transform.Find("Label_quest").transform.Find("Skip_value").gameObject.SetActive(false);
            questpopup.transform.Find("Panel_background").transform.Find("Button_close").gameObject.SetActive(false);

            if (mainQ == false)
            {
                questpopup.transform.Find("Panel_background").transform.Find("Button_reward").gameObject.SetActive(true);
            }
            else
            {
                questpopup.transform.Find("Panel_background").transform.Find("Button_reward").gameObject.SetActive(false);
            }
        }

        /// ===== begin 보상 관련 UI 객체 구하기 =====

        GameObject Reward2 = questpopup.transform.Find("Panel_reward").transform.Find("Panel_exp").transform.Find("Label_exp").gameObject;
        // Label for the gold or cash reward. The currency chosen near the end of this method
        // decides which amount it shows.
        GameObject Reward4 = questpopup.transform.Find("Panel_reward").transform.Find("Panel_money").transform.Find("Label_gold").gameObject;
        GameObject Reward5 = questpopup.transform.Find("Panel_reward").transform.Find("Panel_item").gameObject;

        // Blanks the item number and count labels before GlobalFunc.SetIcon draws the reward box.
        Reward5.transform.Find("Label_ItemNum").gameObject.GetComponent<UILabel>().text = string.Empty;
        Reward5.transform.Find("Label_ItemCnt").gameObject.GetComponent<UILabel>().text = string.Empty;

        // 팝업 - 상자 이미지
        GlobalFunc.SetIcon(Reward5, info.rewarditem, "0");
        
        // Found by an absolute path under the GlobalQuest object rather than through questpopup,
        // so that scene hierarchy must exist.
        GameObject itemName = GameObject.Find("GlobalQuest").transform.FindChild("Camera/Anchor/PanelQuest/popup_mainbasic/Panel_background/Label_Reward").gameObject;

        // A non-empty coupon id takes priority over rewarditem. When both equal string.Empty, the
        // empty rewarditem is passed on. Because these tests compare against string.Empty, a null
        // field counts as non-empty here.
        if (info.m_RewardCoponID == string.Empty && info.rewarditem == string.Empty)
        {
            Debug.Log("info.m_RewardCoponID = " + info.m_RewardCoponID);
            itemName.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(info.rewarditem);
        }
        else if (info.m_RewardCoponID != string.Empty)
        {
            Debug.Log("info.m_RewardCoponID = " + info.m_RewardCoponID);
            itemName.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(info.m_RewardCoponID);
        }
        else if (info.rewarditem != string.Empty)
        {
            Debug.Log("info.m_RewardCoponID = " + info.m_RewardCoponID);
            itemName.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(info.rewarditem);
        }

        GameObject itemCnt = GameObject.Find("GlobalQuest").transform.FindChild("Camera/Anchor/PanelQuest/popup_mainbasic/Panel_reward/Panel_item/Label_ItemCnt").gameObject;
        // The count label is hidden only for the exact text "1". Any other text, such as "3", is
        // shown as it is.
        if (info.m_RewardItemCnt != "1")
        {
            itemCnt.GetComponent<UILabel>().text = info.m_RewardItemCnt;
            itemCnt.SetActive(true);
        }
        else
        {
            itemCnt.GetComponent<UILabel>().text = string.Empty;
            itemCnt.SetActive(false);
        }

        GameObject itemGrade = GameObject.Find("GlobalQuest").transform.FindChild("Camera/Anchor/PanelQuest/popup_mainbasic/Panel_reward/Panel_item/Sprite (itembox_normal)").gameObject;
        // The grade text picks the frame sprite through GlobalFunc.GetGradeIconByGrade.
        itemGrade.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(info.m_RewardItemGrade);


        // The same coupon is shown twice: in the popup's item panel and in the Etc object of the
        // GlobalQuestPopup on Popup_Quest.
        SetRewardCoupon(Reward5, info.m_RewardCoponID, info.m_RewardCoponIDCnt);

        GameObject etcObj = GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Etc;
        SetRewardCoupon(etcObj, info.m_RewardCoponID, info.m_RewardCoponIDCnt);
        /// ===== end 보상 관련 UI 객체 구하기 =====


        /// ===== begin 보상 정보 셋팅 =====
        QuestNow.GetComponent<UILabel>().text = info.curr_num;
        QuestMax.GetComponent<UILabel>().text = info.comp_num;

        // Reward is non-null only when the quest has not succeeded, so the skip price is written
        // only then.
        if (Reward != null )
        {
            Reward.GetComponent<UILabel>().text = info.skip_price;
        }
        
        Reward2.GetComponent<UILabel>().text = info.exp;
        // Gold takes priority over cash. If both are "0", neither branch runs, and the amount
        // label and icons keep whatever an earlier popup left in them.
        if (info.gold != "0")
        {
            Reward4.GetComponent<UILabel>().text = info.gold;
            Panel_money.transform.Find("Sprite (icon_gold)").gameObject.SetActive(true);
            Panel_money.transform.Find("Sprite (icon_cash)").gameObject.SetActive(false);
        }
        else if (info.cash != "0")
        {
            Reward4.GetComponent<UILabel>().text = info.cash;
            Panel_money.transform.Find("Sprite (icon_cash)").gameObject.SetActive(true);
            Panel_money.transform.Find("Sprite (icon_gold)").gameObject.SetActive(false);
        }
        
        /// ===== end 보상 정보 셋팅 =====



        GameObject.Find("GlobalQuest").transform.FindChild("Camera").gameObject.SetActive(true);

        // The text on the UIGrid_Quest index label switches from BC to AC once the quest has
        // succeeded. A cleared main quest also forces AC below.
        GameObject LabelExp = GameObject.Find("UIGrid_Quest").transform.Find("indexbook_index").transform.Find("Label").gameObject;
        if (info.success != "Y")
        {
            LabelExp.GetComponent<UILabel>().text = info.BC;
        }
        else
        {
            LabelExp.GetComponent<UILabel>().text = info.AC;
        }
        if (info.clear == "Y")
        {

            // A cleared quest shows its current count equal to its target, for example 5 / 5,
            // whatever curr_num says.
            QuestNow.GetComponent<UILabel>().text = info.comp_num;
            if (mainQ == true)
            {
                LabelExp.GetComponent<UILabel>().text = info.AC;
            }
        }

        // The condition icon and the NPC sprite take their sprite names straight from the quest
        // data.
        BeforeReward.GetComponent<UISprite>().spriteName = info.condition_icon;

        if (npcImg != null)
            npcImg.GetComponent<UISprite>().spriteName = info.npcname;
        questpopup.transform.Find("Panel_char").gameObject.SetActive(true);


        // Scrolls the UIGrid_Quest panel back to its start after its label text has changed.
        GameObject.Find("UIGrid_Quest").transform.parent.gameObject.GetComponent<UIDraggablePanel>().ResetPosition();
    }

    // Set Quest Coupon Reward
    private void SetRewardCoupon(GameObject gameObj, string couponID, string couponCnt)
    {
        // An empty or null coupon id hides the coupon icon and its count. Otherwise the coupon id
        // is used as the sprite name and couponCnt as the label text. gameObj must have children
        // named ItemEtc and Label_ItemNum.
        if (couponID == string.Empty)
        {
            gameObj.transform.Find("ItemEtc").gameObject.SetActive(false);
            gameObj.transform.Find("Label_ItemNum").gameObject.SetActive(false);
            return;
        }
        else if (couponID == null)
        {
            gameObj.transform.Find("ItemEtc").gameObject.SetActive(false);
            gameObj.transform.Find("Label_ItemNum").gameObject.SetActive(false);
            return;

        }
        else
        {
            gameObj.transform.Find("ItemEtc").gameObject.SetActive(true);
            gameObj.transform.Find("Label_ItemNum").gameObject.SetActive(true);
            gameObj.transform.Find("ItemEtc").gameObject.GetComponent<UISprite>().spriteName = couponID;
            gameObj.transform.Find("Label_ItemNum").gameObject.GetComponent<UILabel>().text = couponCnt;

        }
    }

    //일일 퀘스트 상태 셋팅
    public void SetDailyQuest()
    {
        // Entry 0 goes to Button_DailyQuest1, entry 1 to Button_DailyQuest3 and entry 2 to
        // Button_DailyQuest5. Entries past the third are ignored, and with fewer entries the
        // unused buttons keep their old content.
        List<SubQuestInfo> subquestlist = QuestInfos.EnableSubQuestlist;

        for (int i = 0; i < subquestlist.Count; ++i)
        {
            SubQuestInfo subQuestInfo = subquestlist[i];

            // Name, condition and target count come from the quest found by quest_id in
            // DailyQuests. Progress and success come from the sub-quest entry itself.
            QuestInfo questInfo = GameObject.Find("SceneManager").GetComponent<DailyQuests>().GetQuestInfo(subQuestInfo.quest_id);

            switch (i)
            {
                case 0:
                    DailyQuest.transform.Find("Button_DailyQuest1").transform.Find("Label_quest").gameObject.GetComponent<UILabel>().text = questInfo.name;
                    DailyQuest.transform.Find("Button_DailyQuest1").transform.Find("Label_desc").gameObject.GetComponent<UILabel>().text = questInfo.condition;
                    DailyQuest.transform.Find("Button_DailyQuest1").transform.Find("Label_CountNow").gameObject.GetComponent<UILabel>().text = subQuestInfo.curr_num;
                    DailyQuest.transform.Find("Button_DailyQuest1").transform.Find("Label_CountMax").gameObject.GetComponent<UILabel>().text = questInfo.comp_num;

                    // A succeeded daily quest shows the clear and reward icons and hides "now".
                    // Otherwise only "now" is shown.
                    if (subQuestInfo.success == "Y")
                    {
                        DailyQuest.transform.Find("Button_DailyQuest1").transform.Find("Sprite (q_icon_clear)").gameObject.SetActive(true);
                        DailyQuest.transform.Find("Button_DailyQuest1").transform.Find("Sprite (q_icon_now)").gameObject.SetActive(false);
                        DailyQuest.transform.Find("Button_DailyQuest1").transform.Find("Sprite (q_icon_reward)").gameObject.SetActive(true);
                    }
                    else
                    {
                        DailyQuest.transform.Find("Button_DailyQuest1").transform.Find("Sprite (q_icon_clear)").gameObject.SetActive(false);
                        DailyQuest.transform.Find("Button_DailyQuest1").transform.Find("Sprite (q_icon_now)").gameObject.SetActive(true);
                        DailyQuest.transform.Find("Button_DailyQuest1").transform.Find("Sprite (q_icon_reward)").gameObject.SetActive(false);
                    }
                    break;
                case 1:
                    DailyQuest.transform.Find("Button_DailyQuest3").transform.Find("Label_quest").gameObject.GetComponent<UILabel>().text = questInfo.name;
                    DailyQuest.transform.Find("Button_DailyQuest3").transform.Find("Label_desc").gameObject.GetComponent<UILabel>().text = questInfo.condition;
                    DailyQuest.transform.Find("Button_DailyQuest3").transform.Find("Label_CountNow").gameObject.GetComponent<UILabel>().text = subQuestInfo.curr_num;
                    DailyQuest.transform.Find("Button_DailyQuest3").transform.Find("Label_CountMax").gameObject.GetComponent<UILabel>().text = questInfo.comp_num;

                    if (subQuestInfo.success == "Y")
                    {
                        DailyQuest.transform.Find("Button_DailyQuest3").transform.Find("Sprite (q_icon_clear)").gameObject.SetActive(true);
                        DailyQuest.transform.Find("Button_DailyQuest3").transform.Find("Sprite (q_icon_now)").gameObject.SetActive(false);
                        DailyQuest.transform.Find("Button_DailyQuest3").transform.Find("Sprite (q_icon_reward)").gameObject.SetActive(true);
                    }
                    else
                    {
                        DailyQuest.transform.Find("Button_DailyQuest3").transform.Find("Sprite (q_icon_clear)").gameObject.SetActive(false);
                        DailyQuest.transform.Find("Button_DailyQuest3").transform.Find("Sprite (q_icon_now)").gameObject.SetActive(true);
                        DailyQuest.transform.Find("Button_DailyQuest3").transform.Find("Sprite (q_icon_reward)").gameObject.SetActive(false);
                    }
                    break;
                case 2:
                    DailyQuest.transform.Find("Button_DailyQuest5").transform.Find("Label_quest").gameObject.GetComponent<UILabel>().text = questInfo.name;
                    DailyQuest.transform.Find("Button_DailyQuest5").transform.Find("Label_desc").gameObject.GetComponent<UILabel>().text = questInfo.condition;
                    DailyQuest.transform.Find("Button_DailyQuest5").transform.Find("Label_CountNow").gameObject.GetComponent<UILabel>().text = subQuestInfo.curr_num;
                    DailyQuest.transform.Find("Button_DailyQuest5").transform.Find("Label_CountMax").gameObject.GetComponent<UILabel>().text = questInfo.comp_num;

                    if (subQuestInfo.success == "Y")
                    {
                        DailyQuest.transform.Find("Button_DailyQuest5").transform.Find("Sprite (q_icon_clear)").gameObject.SetActive(true);
                        DailyQuest.transform.Find("Button_DailyQuest5").transform.Find("Sprite (q_icon_now)").gameObject.SetActive(false);
                        DailyQuest.transform.Find("Button_DailyQuest5").transform.Find("Sprite (q_icon_reward)").gameObject.SetActive(true);
                    }
                    else
                    {
                        DailyQuest.transform.Find("Button_DailyQuest5").transform.Find("Sprite (q_icon_clear)").gameObject.SetActive(false);
                        DailyQuest.transform.Find("Button_DailyQuest5").transform.Find("Sprite (q_icon_now)").gameObject.SetActive(true);
                        DailyQuest.transform.Find("Button_DailyQuest5").transform.Find("Sprite (q_icon_reward)").gameObject.SetActive(false);
                    }
                    break;
            }
        }
    }


    /// <summary>
    /// 월드 퀘스트 창을 만든다.
    /// </summary>
    public void SetWorldQuestList()
    {
        // Turns on the GlobalQuest camera so the window is visible, then clears and rebuilds the
        // world rows.
        GameObject.Find("GlobalQuest").transform.FindChild("Camera").gameObject.SetActive(true);
        WorldQuestList.SetActive(true);

        // 초기화
        for (int i = 0; i < WorldQuestGrid.transform.childCount; ++i)
        {
            // GameObject.Destroy takes effect at the end of the frame, so childCount stays the
            // same and every old child is visited by index.
            GameObject.Destroy(WorldQuestGrid.transform.GetChild(i).gameObject);
        }

        // 갯수 구하기
        List<QuestInfo> questlist = new List<QuestInfo>();
        int cnt = 0;
        // One row is made for each quest numbered "1". For example, quests (world 1, stage 1, num
        // 1), (world 1, stage 1, num 2) and (world 1, stage 2, num 1) give cnt 2.
        for (int k = 0; k < QuestInfos.Questlist.Count; ++k)
        {
            QuestInfo info = QuestInfos.Questlist[k];
            if (info.num == "1")
            {
                questlist.Add(info);
                cnt++;
            }
        }

        string[] StageName = new string[cnt];
        int[] WorldIdx = new int[cnt];
        int[] StageIdx = new int[cnt];
        for (int i = 0; i < cnt; ++i)
        {
            StageName[i] = questlist[i].stagename;
            WorldIdx[i] = System.Convert.ToInt32(questlist[i].world);
            StageIdx[i] = System.Convert.ToInt32(questlist[i].stage);
        }


        // Row i pairs the i-th stage from the list above with WorldComplist[i] by position. No
        // rows are made when WorldComplist is empty.
        if (QuestInfos.WorldComplist.Count != 0)
        {
            for (int i = 0; i < StageName.Length; ++i)
            {
                WorldComp info = QuestInfos.WorldComplist[i];

                GameObject Instance = (GameObject)GameObject.Instantiate(Resources.Load("2D/Prefebs/Quest_M1"));

                Instance.AddComponent<QuestComp>();
                Instance.GetComponent<QuestComp>().WorldIdx = WorldIdx[i];
                Instance.GetComponent<QuestComp>().StageIdx = StageIdx[i];
                Instance.GetComponent<QuestComp>().stagenm = StageName[i];
                Instance.GetComponent<QuestComp>().now = info.comp;
                Instance.GetComponent<QuestComp>().max = info.all;

                // A row whose total is "0" is marked disabled. Further down, its background is
                // dimmed and the count labels stay hidden.
                if (info.all == "0")
                {
                    Instance.GetComponent<QuestComp>().enable = "N";
                }
                else
                {
                    Instance.GetComponent<QuestComp>().enable = "Y";
                }


                // Overwritten for each row, so maxWorldIdx ends as the world of the last row
                // built.
                SharedObject2.GetInstance().maxWorldIdx = WorldIdx[i];

                Instance.transform.parent = WorldQuestGrid.transform;
                Instance.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                Instance.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

                Instance.transform.Find("Label_quest").gameObject.GetComponent<UILabel>().text = info.nm;
                Instance.transform.Find("Label_Num").gameObject.SetActive(true);
                // The row number is its 1-based position, not a value taken from the data.
                Instance.transform.Find("Label_Num").gameObject.GetComponent<UILabel>().text = (i + 1).ToString();

                if (info.m_RewardEnable == "Y")
                {
                    Instance.transform.Find("Sprite (q_icon_reward)").gameObject.SetActive(true);
                }
                else
                {
                    Instance.transform.Find("Sprite (q_icon_reward)").gameObject.SetActive(false);
                }

                // A completed row shows the clear icon. For an open row, the "now" marker is
                // hidden, and the row either shows its comp/all counts or, when all is "0", the
                // dimmed bar.
                if (info.comp_YN == "Y")
                {
                    Instance.transform.Find("Sprite (q_icon_clear)").gameObject.SetActive(true);
                    Instance.transform.Find("Sprite (q_icon_now)").gameObject.SetActive(false);
                }
                else
                {
                    Instance.transform.Find("Sprite (q_icon_now)").gameObject.SetActive(false);
                    if (info.all == "0")
                    {
                        Instance.transform.Find("SlicedSprite (bg_goldbar)").gameObject.GetComponent<UISprite>().spriteName = "bg_questlist_1_off";
                    }
                    else
                    {
                        Instance.transform.Find("Label_Now").gameObject.SetActive(true);
                        Instance.transform.Find("Label_Slash").gameObject.SetActive(true);
                        Instance.transform.Find("Label_Max").gameObject.SetActive(true);
                        Instance.transform.Find("Label_Now").gameObject.GetComponent<UILabel>().text = info.comp;
                        Instance.transform.Find("Label_Max").gameObject.GetComponent<UILabel>().text = info.all;
                    }
                }

            }
        }


        // Resets the scroll of the draggable panel that ChildOptimize points to before the new
        // rows are laid out.
        WorldQuestGrid.GetComponent<ChildOptimize>().Parent.GetComponent<UIDraggablePanel>().ResetPosition();

        // Update sees this on the next frame and repositions the grid.
        reset = true;
    }

    /// <summary>
    /// Returns true for the first enabled quest whose region_id equals regionID, whose stage_id
    /// equals stageID, and whose m_RegionReward is "Y". For example, entries (region 1, stage 2,
    /// "N") and (region 1, stage 2, "Y") with regionID 1 and stageID 2 return true at the second
    /// entry. A match marked "N" does not stop the loop.
    /// </summary>
    bool GetRegionReward(int stageID, int regionID)
    {
        bool isReward = false;
        Debug.Log("QuestInfos.EnableQuestlist Cnt = " + QuestInfos.EnableQuestlist.Count);
        for (int i = 0; i < QuestInfos.EnableQuestlist.Count; ++i)
        {
            // Convert.ToInt32 throws on id text that is not a number.
            int tmpRegion = System.Convert.ToInt32(QuestInfos.EnableQuestlist[i].region_id);
            int tmpStageID = System.Convert.ToInt32(QuestInfos.EnableQuestlist[i].stage_id);
            
            Debug.Log("regionID = " + regionID);
            Debug.Log("stageID = " + stageID);

            Debug.Log("QuestInfos.EnableQuestlist[ i ].region_id = " + QuestInfos.EnableQuestlist[i].region_id);
            Debug.Log("QuestInfos.EnableQuestlist[ i ].stage_id = " + QuestInfos.EnableQuestlist[i].stage_id);

            if (regionID == tmpRegion && stageID == tmpStageID)
            {
                /// Quest Info의 m_RegionReward는 서버에서 보낸 Success (해당 퀘스트의 성공 여부를 의미 (bool) 이다.
                if (QuestInfos.EnableQuestlist[i].m_RegionReward == "Y")
                {
                    isReward = true;
                    return isReward;
                }
            }
            else
            {
                isReward = false;
                continue;
            }
        }
        
        return false;
    }

    /// <summary>
    /// Stores the stage to show, switches from the world list to the stage list and clears the old
    /// rows. The new rows are built later by Update once the stage-quest result has arrived.
    /// </summary>
    public void SetStageQuestList2( int worldidx, int stageidx )
    {
        m_worldidx = worldidx;
        m_stageidx = stageidx;

        WorldQuestList.SetActive(false);
        StageQuestList.SetActive(true);

        // 기존 퀘스트는 삭제
        for (int i = 0; i < StageQuestGrid.transform.childCount; ++i)
        {
            GameObject.Destroy(StageQuestGrid.transform.GetChild(i).gameObject);
        }

        reset2 = true;
    }

    /// <summary>
    /// Does the same setup as SetStageQuestList2, then scans the quest list for a quest numbered
    /// "1" in this world and stage.
    /// </summary>
    public void SetStageQuestList( int worldidx, int stageidx )
    {
        m_worldidx = worldidx;
        m_stageidx = stageidx;

        WorldQuestList.SetActive(false);
        StageQuestList.SetActive(true);

        // 기존 퀘스트는 삭제
        for (int i = 0; i < StageQuestGrid.transform.childCount; ++i)
        {
            GameObject.Destroy(StageQuestGrid.transform.GetChild(i).gameObject);
        }

        List<QuestInfo> questlist = GameObject.Find("SceneManager").GetComponent<QuestInfos>().GetQuestList();


        bool enableQuest = false;
        for (int i = 0; i < questlist.Count; ++i)
        {
            if (questlist[i].world.CompareTo(m_worldidx.ToString()) == 0 && questlist[i].num.CompareTo("1") == 0 && !enableQuest &&
                questlist[i].stage.CompareTo(m_stageidx.ToString()) == 0 )
            {
                enableQuest = true;
            }
        }

        // The rows are built by the same deferred path in Update as for SetStageQuestList2.
        reset2 = true;
    }
}
