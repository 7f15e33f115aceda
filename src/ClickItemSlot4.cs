/*
 * On click, requests the detail of the friend's m_TopSeq item with slot tag 4 and opens the popup,
 * unless the sequence is not positive.
 */
using UnityEngine;

public class ClickItemSlot4 : MonoBehaviour {

    private string m_ItemSeqNum;

    public GameObject m_Pupup;        

	void OnClick()
	{
		FriendEquipData ScriptObj = UnityEngine.GameObject.Find("FriendInfoManager").GetComponent<FriendEquipData>(); // MODIFY 2013.07.05
        m_ItemSeqNum = ScriptObj.m_EquipInfo.m_TopSeq;

        // A null sequence converts to 0 and returns here; non-numeric text makes Convert.ToInt32
        // throw.
        if (System.Convert.ToInt32(m_ItemSeqNum) <= 0)
        {
            
            return;
        }
        PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        sender.SendMyItemDetailInfo(m_ItemSeqNum, eScene.SCENE_FRIEND_INFO, "4");

        m_Pupup.SetActive(true);

        Debug.Log(m_ItemSeqNum);
	}
}
