/*
 * Holds Inspector references to the game's popup objects. Start looks up popup root objects by
 * name into local variables only, leaving the public fields and m_HeightValue as they were set.
 */
using UnityEngine;

public class PopupUiPosition : MonoBehaviour
{
    public GameObject m_PopupA_1;
    public GameObject m_PopupBuyCash;
    public GameObject m_PopupBuyGold;
    public GameObject m_PopupExit;
    public GameObject m_PopupEnChantSuccess;
    public GameObject m_PopupLvUP;
    public GameObject m_PopupNetError;
    public GameObject m_PopupNewItem;
    public GameObject m_PopupQuest;
    public GameObject m_PopupReword;
    public GameObject m_PopupTutorial;

    private int m_HeightValue;

    /// <summary>
    /// GameObject.Find returns null for a name with no active object; these results exist only
    /// within Start.
    /// </summary>
    void Start()
    {
        GameObject PopupBasic = GameObject.Find("Popup_Basic");
        GameObject PopupExit = GameObject.Find("Popup_Exit");
        GameObject PopupGoldCash = GameObject.Find("Popup_GoldCash");
        GameObject PopUpLevUp = GameObject.Find("Popup_LevUp");
        GameObject PopupNetError = GameObject.Find("Popup_NetError");
        GameObject PopupQuest = GameObject.Find("Popup_Quest");
        GameObject PopupReword = GameObject.Find("Popup_Reword");
        GameObject PopupTutorial = GameObject.Find("Tutorial_TextBox");
    }
}
