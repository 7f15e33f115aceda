/*
 * On click, reads the popup type at m_PopupListIndex in the shared m_PopupList, performs its
 * action and removes it, so successive clicks work through the queue. An empty list, or an index
 * at or past the end, clears the list and resets the index to 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupListControl : MonoBehaviour
{

    void OnClick()
    {
        int count = SharedObject2.GetInstance().m_PopupList.Count;

        if (count <= 0)
        {
            SharedObject2.GetInstance().m_PopupList.Clear();
            SharedObject2.GetInstance().m_PopupListIndex = 0;
        }
        else if (SharedObject2.GetInstance().m_PopupList.Count != 0)
        {
            // The index is range-checked before use; with two entries and an index of 2, for
            // example, the list is cleared instead of throwing.
            if (SharedObject2.GetInstance().m_PopupList.Count <= SharedObject2.GetInstance().m_PopupListIndex)
            {
                SharedObject2.GetInstance().m_PopupList.Clear();
                SharedObject2.GetInstance().m_PopupListIndex = 0;
            }
            else
            {
                string pupUpType = SharedObject2.GetInstance().m_PopupList[SharedObject2.GetInstance().m_PopupListIndex];
                Debug.Log("pupUpType = " + pupUpType);
                // Each known type removes its entry with List.Remove, which drops the first equal
                // string. The index is left unchanged, so the next entry moves into the current
                // slot. An unknown type is neither handled nor removed, so later clicks keep
                // landing on it.
                switch (pupUpType)
                {
                    // Quest entries are removed without showing anything here.
                    case "Quest": SharedObject2.GetInstance().m_PopupList.Remove(pupUpType); break;
                    case "LevUpPopUp":
                        Debug.Log("Show LevUpPopUp");
                        GlobalFunc.ShowLevelPopUp(true);
                        SharedObject2.GetInstance().m_PopupList.Remove(pupUpType);
                        break;

                    case "LevShop":
                        Debug.Log("Show LevShop");
                        // LevShop only sends a request through PacketSender.SendLevShop; no popup
                        // is opened in this method.
                        PacketSender Packetsender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
                        Packetsender.SendLevShop();
                        SharedObject2.GetInstance().m_PopupList.Remove(pupUpType);
                        break;

                    case "StageOpen":
                        {
                            GameObject.Find("Popup_NewStage").transform.Find("Camera").gameObject.SetActive(true);
                            SharedObject2.GetInstance().m_PopupList.Remove(pupUpType);
                        }
                        break;
                    case "Tutorial5":
                        {
                            GameObject TutorialPopUp = GameObject.Find("UI").transform.FindChild("Camera/Anchor/Panel_TutorialYN").gameObject;
                            TutorialPopUp.gameObject.SetActive(true);
                            SharedObject2.GetInstance().m_PopupList.Remove(pupUpType);
                        }
                        break;

                }
            }
        }
    }
}
