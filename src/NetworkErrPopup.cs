/*
 * Shows and handles the network-error popup. ShowNetworkErrPopup activates the popup camera under
 * Popup_NetError and fills the message and both button labels from the CConvertKorean table. When
 * the current scene is Scene_Ingame it also calls NetErrorUIReset. NetErrorUIReset acts only in
 * auto mode; in the Ready and Casting states it clears the shared auto-fishing flags, hides the
 * catch bars and sets NetErrorCasting. OnClick sits on the popup buttons and switches on the
 * GameObject name. bt1 drops pending network data and returns to the title scene; bt2 resends the
 * stored packets or discards them, depending on NetErrorCasting.
 */
using UnityEngine;
using System.Collections;


public class NetworkErrPopup : MonoBehaviour
{
    public void ShowNetworkErrPopup()
    {
        // Keys "24", "25" and "26" select the message and the two button texts; a missing key
        // gives null and the ToString call then throws.
        System.Collections.Hashtable korean = CConvertKorean.KoreaHashTable;

        GameObject Popup_NewItem = GameObject.Find("Popup_NetError").transform.FindChild("Camera").gameObject;
        GameObject PopupObj = GameObject.Find("Popup_NetError").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_a-1").gameObject;
        // Activating the Camera child makes the popup visible; the label lookups below go through
        // the same Camera/Anchor/popup_a-1 path.
        Popup_NewItem.SetActive(true);
        GameObject NewPopupObj = (Popup_NewItem.transform.FindChild("Anchor")).transform.FindChild("popup_a-1").gameObject;

        NewPopupObj.transform.FindChild("text").GetComponent<UILabel>().text = korean["24"].ToString();
        // bt1 shows key "26" and bt2 key "25"; OnClick matches these same object names.
        NewPopupObj.transform.FindChild("bt1").transform.FindChild("Label").GetComponent<UILabel>().text = korean["26"].ToString();
        NewPopupObj.transform.FindChild("bt2").transform.FindChild("Label").GetComponent<UILabel>().text = korean["25"].ToString();
        ///
        /// NetError가 나면 오토낚시 관련 세팅 초기화해주고 팝업 띄워준다
        ///
        if (SharedObject2.GetInstance().currentScene == "Scene_Ingame")
            NetErrorUIReset();
    }

    /// <summary>
    /// NetError가 났을 때 오토-낚시 관련 UI들을 삭제하기 위함.
    /// </summary>
    void NetErrorUIReset()
    {
        if (!SharedObject2.GetInstance().currentAuto)       // non 오토
        {
            return;
        }

        eIngameState state = cStage.GetInstance().m_eGameState;

        // This switch only logs the state; no case changes anything.
        switch (state)
        {
            case eIngameState.eIngameState_Ready:
                Debug.Log("================> NetError eIngameState_Ready");
                break;
            case eIngameState.eIngameState_Landing:
                Debug.Log("================> NetError eIngameState_Landing");
                break;
            case eIngameState.eIngameState_LandingX:
                Debug.Log("================> NetError eIngameState_LandingX");
                break;
            case eIngameState.eIngameState_LandingR:
                Debug.Log("=================> NetError eIngameState_Release");
                break;
            case eIngameState.eIngameState_Casting:
                Debug.Log("=================> NetError eIngameState_Casting");
                break;
        }
        // Only these five states reach the reset; any other state is only logged at the end. Of
        // the five, only Ready and Casting change fishing data, while Landing, LandingX and
        // LandingR go straight to the popup handling below.
        if (state == eIngameState.eIngameState_Ready || state == eIngameState.eIngameState_Landing ||
            state == eIngameState.eIngameState_LandingX || state == eIngameState.eIngameState_LandingR ||
            state == eIngameState.eIngameState_Casting)
        {
            if (state == eIngameState.eIngameState_Ready)
            {
                if (GameObject.Find("Ingame") != null)
                {
                    // AutoFishingRestart is cleared only when an Ingame object is found; otherwise
                    // an error line is logged.
                    GameObject.Find("Ingame").GetComponent<Ingame>().AutoFishingRestart = false;
                }
                else
                {
                    Debug.Log("=======================> AutoRestart Error !!!");
                }
                SharedObject2.GetInstance().FloatSink = false;
                SharedObject2.GetInstance().bAutoCastingBar = false;
                SharedObject2.GetInstance().bAutoCatchWait = false;
                SharedObject2.GetInstance().bAutoCatchWait2 = false;
                SharedObject2.GetInstance().bCatch = false;
                SharedObject2.GetInstance().m_CastingFlage = false;
                // With NetErrorCasting set, bt2 in OnClick hides the indicator and clears
                // m_SendPacketList instead of resending the stored packets.
                SharedObject2.GetInstance().NetErrorCasting = true;
                SharedObject2.GetInstance().AutoPopupCount = 0;

                Vector3 i_Backward_Pos = GameObject.Find("Ingame").GetComponent<Ingame>().m_Catch_Bar.transform.localPosition;
                // Only y of the copied Vector3 is changed, so each bar keeps its x and z and moves
                // to local y 91.4 before it is hidden; the luck bar gets the same treatment.
                i_Backward_Pos.y = 91.4f;
                GameObject.Find("Ingame").GetComponent<Ingame>().m_Catch_Bar.transform.localPosition = i_Backward_Pos;
                GameObject.Find("Ingame").GetComponent<Ingame>().m_Catch_Bar.SetActive(false);

                Vector3 i_LuckBackward_Pos = GameObject.Find("Ingame").GetComponent<Ingame>().m_LuckCatch_Bar.transform.localPosition;
                i_LuckBackward_Pos.y = 91.4f;
                GameObject.Find("Ingame").GetComponent<Ingame>().m_LuckCatch_Bar.transform.localPosition = i_LuckBackward_Pos;
                GameObject.Find("Ingame").GetComponent<Ingame>().m_LuckCatch_Bar.SetActive(false);
            }
            else if (state == eIngameState.eIngameState_Casting)
            {
                SharedObject2.GetInstance().FloatSink = false;
                SharedObject2.GetInstance().bAutoCastingBar = false;
                SharedObject2.GetInstance().bAutoCatchWait = false;
                SharedObject2.GetInstance().bAutoCatchWait2 = false;
                SharedObject2.GetInstance().bCatch = false;
                SharedObject2.GetInstance().m_CastingFlage = false;
                SharedObject2.GetInstance().NetErrorCasting = true;
                GameObject.Find("Ingame").GetComponent<Ingame>().FishingReady(false);



                GameObject i_AutofishPanel = null;
                i_AutofishPanel = GameObject.Find("Panel_Autofishing_Ingame");
                i_AutofishPanel.transform.Find("Panel_TopText").gameObject.SetActive(false);

                Vector3 i_Backward_Pos = GameObject.Find("Ingame").GetComponent<Ingame>().m_Catch_Bar.transform.localPosition;
                i_Backward_Pos.y = 91.4f;
                GameObject.Find("Ingame").GetComponent<Ingame>().m_Catch_Bar.transform.localPosition = i_Backward_Pos;
                GameObject.Find("Ingame").GetComponent<Ingame>().m_Catch_Bar.SetActive(false);

                Vector3 i_LuckBackward_Pos = GameObject.Find("Ingame").GetComponent<Ingame>().m_LuckCatch_Bar.transform.localPosition;
                i_LuckBackward_Pos.y = 91.4f;
                GameObject.Find("Ingame").GetComponent<Ingame>().m_LuckCatch_Bar.transform.localPosition = i_LuckBackward_Pos;
                GameObject.Find("Ingame").GetComponent<Ingame>().m_LuckCatch_Bar.SetActive(false);

                SharedObject2.GetInstance().AutoPopupCount = 0;
                // The stage state is set back to Ready last, after every UI step in this branch
                // has run.
                cStage.GetInstance().m_eGameState = eIngameState.eIngameState_Ready;

            }

            if (SharedObject2.GetInstance().currentAuto)
            {
                SharedObject2.GetInstance().currentAuto = false;
                // Turning currentAuto off and opening the in-game net-error popup ends auto mode;
                // the waitAutoFishingPopup path below does the same and also clears its own flag.
                GameObject.Find("Popup_NetError_Ingame").transform.FindChild("Camera").gameObject.SetActive(true);
            }
            else if (SharedObject2.GetInstance().waitAutoFishingPopup)
            {
                SharedObject2.GetInstance().waitAutoFishingPopup = false;
                SharedObject2.GetInstance().currentAuto = false;
                GameObject.Find("Popup_NetError_Ingame").transform.FindChild("Camera").gameObject.SetActive(true);
            }
            else
            {
                SharedObject2.GetInstance().g_FishingNotAuto = true;
            }
        }
        else
        {
            Debug.Log("=================> cur State NetError: " + state);
        }
    }

    void OnClick()
    {
        // The same script is on both buttons, and the GameObject name selects the action; any
        // other name does nothing.
        switch (name)
        {
            case "bt1":		// 종료
                // Exit drops NetworkManager's packet and socket lists and the shared send list,
                // hides the GlobalQuest camera, then loads Scene_Title.
                NetworkManager.GetInstance().m_PacketList.Clear();
                NetworkManager.GetInstance().m_SocketList.Clear();
                GameObject.Find("GlobalQuest").transform.FindChild("Camera").gameObject.SetActive(false);
                SharedObject2.GetInstance().m_SendPacketList.Clear();
                SharedObject2.GetInstance().NextScene = "Scene_Title";
                SceneManager.GetInstance().MoveLoadingScene(false);
                break;
            case "bt2":		// 재시도
                NetworkManager.GetInstance().m_PacketList.Clear();
                NetworkManager.GetInstance().m_SocketList.Clear();
                // NetErrorCasting is checked on every pass. When it is false, each stored packet's
                // m_PackData is resent, the wait timer is reset and the indicator is shown. When
                // it is true, the first pass clears the flag and the list, so Count drops to 0 and
                // the loop ends. For example, with three stored packets and the flag set, none is
                // sent.
                for (int i = 0; i < SharedObject2.GetInstance().m_SendPacketList.Count; i++)
                {
                    Debug.Log("======================> SharedObject2.GetInstance().NetErrorCasting + " + SharedObject2.GetInstance().NetErrorCasting);
                    if (!SharedObject2.GetInstance().NetErrorCasting)
                    {
                        NetworkManager.GetInstance().SendPacket(SharedObject2.GetInstance().m_SendPacketList[i].m_PackData);
                        SharedObject2.GetInstance().m_PacketWaitTime = 0.0f;
                        SharedObject2.GetInstance().m_ShowIndicator = true;
                    }
                    else
                    {
                        GameObject.Find("UnityCom").GetComponent<AndroidComBase>().HideAndroidIndicator();
                        SharedObject2.GetInstance().m_PacketWaitTime = 0.0f;
                        SharedObject2.GetInstance().m_ShowIndicator = false;

                        SharedObject2.GetInstance().NetErrorCasting = false;
                        SharedObject2.GetInstance().m_SendPacketList.Clear();

                    }
                }
                break;
        }
    }
}
