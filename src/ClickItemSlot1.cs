/*
 * On click, reads the friend's m_RodSeq, requests that item's detail with slot tag 1 for the
 * friend-info scene, and opens the popup.
 */
using UnityEngine;

public class ClickItemSlot1 : MonoBehaviour {

    private string m_ItemSeqNum;
    
    public GameObject m_Pupup;        

	void OnClick()
	{
		FriendEquipData ScriptObj = UnityEngine.GameObject.Find("FriendInfoManager").GetComponent<FriendEquipData>(); // MODIFY 2013.07.05
        m_ItemSeqNum = ScriptObj.m_EquipInfo.m_RodSeq;

        // Convert.ToInt32 turns a null string into 0, so null also returns here; non-numeric text
        // makes it throw.
        if (System.Convert.ToInt32(m_ItemSeqNum) <= 0 || m_ItemSeqNum == null)
        {
            Debug.Log("SeqNum <= 0");
            return;
        }
        PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        sender.SendMyItemDetailInfo(m_ItemSeqNum, eScene.SCENE_FRIEND_INFO, "1");

        m_Pupup.SetActive(true);

        Debug.Log(m_ItemSeqNum);
	}
}
