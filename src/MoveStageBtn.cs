/*
 * Handles a click that sends the player to the stage scene through the loading scene, and ignores
 * repeat clicks for a short time. OnClick sets bPressed. Update then adds up frame time until
 * DELAY_TIME has passed and clears the flag, so the two methods share bPressed and delayCnt.
 * Outside tutorial mode the move happens directly. In tutorial mode, the tutorial number and retry
 * flag on the SharedObject2 instance decide whether the click moves the player, shows the
 * game-start guide or opens a skip popup.
 */
using UnityEngine;

public class MoveStageBtn : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
    }
    public Trigger trigger;

    /// <summary>
    /// True from an accepted click until Update has counted DELAY_TIME seconds; while it is true, a
    /// click only logs.
    /// </summary>
    bool bPressed = false;
    float delayCnt = 0.0f;
    float DELAY_TIME = 1.5f; // 1.5초 안에 똑같은 요청 두번 못하게
    /// <summary>
    /// Time only accumulates while bPressed is set; at 60 fps, about 90 frames of roughly 0.0167 s
    /// reach 1.5 and reset both fields together.
    /// </summary>
    void Update()
    {
        if (bPressed == true)
        {
            delayCnt += Time.deltaTime;
            if (delayCnt >= DELAY_TIME)
            {
                bPressed = false;
                delayCnt = 0.0f;
            }
        }
    }

    void OnClick()
    {
        Debug.Log("TRC ***MoveStageBtn.OnClick ().bPressed:" + bPressed);
        if (bPressed == false)
        {
            // The flag is set before the lvl check, so a click that returns early on an empty lvl
            // still blocks further clicks for DELAY_TIME.
            bPressed = true;

            string lvl = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl;
            Debug.Log("TRC MoveStageBtn.lvl:" + lvl);


            if (lvl == string.Empty)
            {
                return;
            }
            Debug.Log("TRC MoveStageBtn 111 SharedObject2.GetInstance().m_IsTutorial:" + SharedObject2.GetInstance().m_IsTutorial);
            if (SharedObject2.GetInstance().m_IsTutorial == true)
            {
                Debug.Log("TRC MoveStageBtn 222 SharedObject2.GetInstance().g_TutorialNum:" + SharedObject2.GetInstance().g_TutorialNum);
                // Tutorial step "1" moves to Scene_stage and also activates the guide_gamestart
                // object under the Tutorial camera's Anchor.
                if (SharedObject2.GetInstance().g_TutorialNum == "1")
                {
                    SharedObject2.GetInstance().m_BeforScene = string.Empty;
                    SharedObject2.GetInstance().NextScene = "Scene_stage";
                    SceneManager.GetInstance().MoveLoadingScene(false);
                    GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("guide_gamestart").gameObject.SetActive(true);

                }
                Debug.Log("TRC MoveStageBtn 333 SharedObject2.GetInstance().g_TutorialRetry:" + SharedObject2.GetInstance().g_TutorialRetry);
                // With retry set, steps "2" and "3" open their skip popup instead of moving; any
                // other step does nothing in this block.
                if (SharedObject2.GetInstance().g_TutorialRetry == true)
                {
                    Debug.Log("TRC MoveStageBtn 444 SharedObject2.GetInstance().g_TutorialNum:" + SharedObject2.GetInstance().g_TutorialNum);

                    if (SharedObject2.GetInstance().g_TutorialNum == "2")
                    {
                        GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_skip2").gameObject.SetActive(true);
                    }
                    else if (SharedObject2.GetInstance().g_TutorialNum == "3")
                    {
                        GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_skip3").gameObject.SetActive(true);
                    }
                }
                else if (SharedObject2.GetInstance().g_TutorialNum != "1")
                {
                    Debug.Log("TRC MoveStageBtn 555");
                    SharedObject2.GetInstance().m_BeforScene = string.Empty;
                    Debug.Log("TRC MoveStageBtn 666 SharedObject2.GetInstance():" + SharedObject2.GetInstance());
                    SharedObject2.GetInstance().NextScene = "Scene_stage";
                    Debug.Log("TRC MoveStageBtn 777 SceneManager.GetInstance():" + SceneManager.GetInstance());
                    SceneManager.GetInstance().MoveLoadingScene(false);
                    Debug.Log("TRC MoveStageBtn 888");
                }
            }
            else
            {
                Debug.Log("TRC MoveStageBtn 2_111");
                // Non-tutorial path: the previous-scene record is cleared before Scene_stage is
                // requested.
                SharedObject2.GetInstance().m_BeforScene = string.Empty;
                Debug.Log("TRC MoveStageBtn 2_222 SceneManager.GetInstance():" + SceneManager.GetInstance());
                SharedObject2.GetInstance().NextScene = "Scene_stage";
                Debug.Log("TRC MoveStageBtn 2_333 SceneManager.GetInstance():" + SceneManager.GetInstance());
                SceneManager.GetInstance().MoveLoadingScene(false);
                Debug.Log("TRC MoveStageBtn 2_444");
            }

            Debug.Log("TRC MoveStageBtn 3_111");
        }

        Debug.Log("TRC MoveStageBtn END");
    }

}
