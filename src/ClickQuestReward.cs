using UnityEngine;

/// <summary>
/// The quest popup's reward button (m_Immediate "N") and the immediate-commit confirm ("Y"): completes the quest the
/// popup shows, a daily one by SelectedQuestSeq, a main one by SelectedQuestID.
/// </summary>
public class ClickQuestReward : MonoBehaviour {

    public string m_Immediate = "N"; // immediate_yn

    void OnClick()
    {
        PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        if (SharedObject2.GetInstance().prevQuestList == "daily")
            PS.SendReword(0, System.Convert.ToInt32(SharedObject2.GetInstance().SelectedQuestSeq), "N", m_Immediate);
        else
            PS.SendReword(System.Convert.ToInt32(SharedObject2.GetInstance().SelectedQuestID), 0, "Y", m_Immediate);
    }
}
