/*
 * Requests the raid reward for m_RaidFishSeq, which ClickRaidFishListBtn assigns when it builds
 * the row.
 */
using UnityEngine;

public class ClickReward : MonoBehaviour {

    public string m_RaidFishSeq; // 초월어 시퀀스 정보

    void OnClick()
    {
        Debug.Log("=====================> m_RaidFishSeq : " + m_RaidFishSeq);
        PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        PS.SendRaidReward(m_RaidFishSeq);
    }
}
