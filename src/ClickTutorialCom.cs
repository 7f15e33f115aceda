/*
 * Handles closing a tutorial step: hides the in-game alarm popups when an Ingame object exists,
 * then decides from the shared current tutorial index whether to show a follow-up tip in the
 * tutorial text box. The index is always reset to "0" at the end, so a second click takes the
 * default branch.
 */
using UnityEngine;

public class ClickTutorialCom : MonoBehaviour 
{
    private void OnClick()
    {
        GameObject objCamera = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
        GameObject objTip = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("TutorialTip").gameObject;

        if (GameObject.Find("Ingame"))
        {
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
        }
        
        // Indices 4 and 5 show tip 70; 6 through 8 hide the text box; anything else, including
        // "0", shows tip 20 unless the completion popup flag is set.
        if (SharedObject2.GetInstance().g_CurTutorialIndex == "4" || SharedObject2.GetInstance().g_CurTutorialIndex == "5")
        {
            objCamera.SetActive(true);

            GlobalFunc.ShowTutorial("70", objTip.transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
        }
        else if (SharedObject2.GetInstance().g_CurTutorialIndex == "6" || SharedObject2.GetInstance().g_CurTutorialIndex == "7" || SharedObject2.GetInstance().g_CurTutorialIndex == "8")
        {
            objCamera.SetActive(false);
        }
        else
        {
            if (SharedObject2.GetInstance().g_TutorialCompPupUp == false)
            {
                objCamera.SetActive(true);
                GlobalFunc.ShowTutorial("20", objTip.transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
            }
            else
            {
                // A set completion popup flag suppresses the tip once; clearing it here means the
                // next click shows the tip.
                SharedObject2.GetInstance().g_TutorialCompPupUp = false;
            }
        }

        SharedObject2.GetInstance().g_CurTutorialIndex = "0";
    }
}
