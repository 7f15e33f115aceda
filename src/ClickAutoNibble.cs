/*
 * Handles the auto-nibble buttons. While the tutorial nibble index is "4" to "8", a click only
 * shows popup 156. Otherwise it sets g_ClickAutoNibble and acts on the clicked object's name.
 * Button_Bite opens the sibling popup_YN. Button_OFF and Button_ON send an on/off request and swap
 * which of the sibling pair is visible.
 */
using UnityEngine;
using LitJson;

public class ClickAutoNibble : MonoBehaviour
{
    void OnClick()
    {
        Debug.Log("SharedObject2.GetInstance().g_CurTutorialIndex = " + SharedObject2.GetInstance().g_TutorialNibbleIndex);
        if (SharedObject2.GetInstance().g_TutorialNibbleIndex == "4" || SharedObject2.GetInstance().g_TutorialNibbleIndex == "5" || SharedObject2.GetInstance().g_TutorialNibbleIndex == "6" || SharedObject2.GetInstance().g_TutorialNibbleIndex == "7" || SharedObject2.GetInstance().g_TutorialNibbleIndex == "8" )
        {
            GlobalFunc.LocalLanguagePopup("156");
            return;
        }
        // This is set before the name switch, so any unblocked click sets it, even one from an
        // object whose name the switch ignores.
        SharedObject2.GetInstance().g_ClickAutoNibble = true;

        switch (this.name)
        {
            case "Button_Bite":
                AskNibbleFishing();
                break;
            case "Button_OFF":
                SetAutoNibble(true);
                break;
            case "Button_ON":
                SetAutoNibble(false);
                break;
        }
    }

    /// <summary>
    /// Clicking Button_OFF passes true and reveals Button_ON, and clicking Button_ON passes false
    /// and reveals Button_OFF. The request goes out before the sibling buttons are swapped, and
    /// after the swap one button of the pair is visible.
    /// </summary>
    void SetAutoNibble(bool nibbleFlage)
    {
        PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        PS.SendAutoNibble(nibbleFlage);

        if (nibbleFlage)
        {
            this.transform.parent.FindChild("Button_ON").gameObject.SetActive(true);
            this.transform.parent.FindChild("Button_OFF").gameObject.SetActive(false);
        }
        else
        {
            this.transform.parent.FindChild("Button_ON").gameObject.SetActive(false);
            this.transform.parent.FindChild("Button_OFF").gameObject.SetActive(true);
        }
    }

    void AskNibbleFishing()
    {
        this.transform.parent.FindChild("popup_YN").gameObject.SetActive(true);
    }

}
