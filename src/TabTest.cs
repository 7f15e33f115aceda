/*
 * Clicking this object during tutorial step "3" hides guide_randing2 under Tutorial/Camera/Anchor;
 * otherwise nothing happens.
 */
using UnityEngine;

public class TabTest : MonoBehaviour
{

    public Trigger trigger;

    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
    }

    void OnClick()
    {

        if (SharedObject2.GetInstance().m_IsTutorial == true)
        {
            if (SharedObject2.GetInstance().g_TutorialNum == "3")
            {
                // Searched from the scene root on each click, so every object on this path must
                // exist at that moment.
                GameObject randing_gude = GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").FindChild("guide_randing2").gameObject;
                randing_gude.SetActive(false);
            }
        }
    }

}
