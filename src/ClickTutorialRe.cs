/*
 * Handles the buttons of the tutorial confirmation dialog, branching first on this object's name
 * and then on the shared current tutorial index. Btn_exit shows the next quest popup and reports a
 * skip unless the index is "0". Indices 4 and 5 load Scene_Myinfo_RE with enchant or skill
 * tutorial flags, 6 to 8 show in-scene guides, and any other index replays the tutorial held in
 * m_TutorialIndex by loading Scene_stage.
 */
using UnityEngine;

public class ClickTutorialRe : MonoBehaviour
{
    /// <summary>
    /// Written by ClickTutorialPenal before the dialog opens; read only in the final replay branch.
    /// </summary>
    public string m_TutorialIndex = string.Empty;

    void OnClick()
    {
        Debug.Log("name = " + name);
        // The name check comes first, so the exit button never reaches the index branches,
        // whatever g_CurTutorialIndex holds.
        if (name == "Btn_exit")
        {
            GlobalFunc.ShowNextQuestPopUp(SharedObject2.GetInstance().g_CompQuestRegionID.ToString(), SharedObject2.GetInstance().g_CompQuestStageID.ToString(), SharedObject2.GetInstance().g_CompQuestNum.ToString());
            PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
            // ClickTutorialCom leaves the index at "0" after a step, so the skip is sent only
            // while a step index is set.
            if (SharedObject2.GetInstance().g_CurTutorialIndex != "0")
            {
                packetSender.SendTutorialComplete("skip", SharedObject2.GetInstance().g_CurTutorialIndex);
            }
        }
        else if (SharedObject2.GetInstance().g_CurTutorialIndex == "4")
        {
            // Hides the GlobalQuest camera and sets NextScene before MoveLoadingScene, which gets
            // true here and false in the replay branch.
            GameObject.Find("GlobalQuest").transform.FindChild("Camera").gameObject.SetActive(false);
            SharedObject2.GetInstance().NextScene = "Scene_Myinfo_RE";
            SceneManager.GetInstance().MoveLoadingScene(true);

            SharedObject2.GetInstance().g_MyRoomTutorial = true;
            SharedObject2.GetInstance().g_MyRoomEnchantYN = true;
        }
        else if (SharedObject2.GetInstance().g_CurTutorialIndex == "5")
        {
            GameObject.Find("GlobalQuest").transform.FindChild("Camera").gameObject.SetActive(false);
            SharedObject2.GetInstance().NextScene = "Scene_Myinfo_RE";
            SceneManager.GetInstance().MoveLoadingScene(true);

            SharedObject2.GetInstance().g_MyRoomSkillEnchantTutorial = true;
            SharedObject2.GetInstance().g_MyRoomSkillTutorialYN = true;
        }
        else if (SharedObject2.GetInstance().g_CurTutorialIndex == "6")
        {
            SharedObject2.GetInstance().g_TutorialNum = "6";

            GameObject objCamera = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
            objCamera.SetActive(true);

            // Alarm popups are hidden only when an Ingame object exists in the scene, the same
            // check ClickTutorialCom makes.
            if (GameObject.Find("Ingame"))
            {
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
            }
            
            GlobalFunc.ShowTutorial("72", objCamera.transform.FindChild("Anchor/TutorialTip/Panel_Tip/Label_tip").gameObject);
        }
        else if (SharedObject2.GetInstance().g_CurTutorialIndex == "7")
        {
            SharedObject2.GetInstance().g_GBaitGuideStart = true;
            SharedObject2.GetInstance().g_TutorialNum = "7";

            GameObject objCamera = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
            objCamera.SetActive(true);

            if (GameObject.Find("Ingame"))
            {
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
                GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
            }

            // Index 7 swaps the portrait to Sprite_Laban; ClickTutorialPenal switches it back to
            // Sprite_Chunhyang.
            objCamera.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Chunhyang").gameObject.SetActive(false);
            objCamera.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Laban").gameObject.SetActive(true);

            GlobalFunc.ShowTutorial("76", objCamera.transform.FindChild("Anchor/TutorialTip/Panel_Tip/Label_tip").gameObject);
            SharedObject2.GetInstance().g_GbaitGuide = true;
        }
        else if (SharedObject2.GetInstance().g_CurTutorialIndex == "8")
        {
            SharedObject2.GetInstance().g_TutorialNum = "8";
            // Index 8 shows guide_Superraid1 directly and leaves the tip text box alone.
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Superraid/guide_Superraid1").gameObject.SetActive(true);
            SharedObject2.GetInstance().g_SuperRaidGuide = true;                        
        }
        else
        {
            // m_TutorialIndex 값에 따라서 튜토리얼 다시보기
            SharedObject2.GetInstance().g_TutorialNum = m_TutorialIndex;
            // Replay: marks the game as in tutorial and stopped, clears retry, hides the dialog
            // (this button's parent), then loads Scene_stage.
            SharedObject2.GetInstance().m_IsTutorial = true;
            SharedObject2.GetInstance().m_StopIngame = true;
            SharedObject2.GetInstance().g_TutorialRetry = false;
            this.transform.parent.gameObject.SetActive(false);
            SharedObject2.GetInstance().NextScene = "Scene_stage";
            SceneManager.GetInstance().MoveLoadingScene(false);
            SharedObject2.GetInstance().m_BeforScene = string.Empty;
        }
        
    }
}
