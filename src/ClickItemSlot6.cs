/*
 * On click, requests the detail of the friend's m_PantsSeq item with slot tag 6 and opens the
 * popup, unless the sequence is not positive.
 */
using UnityEngine;

public class ClickItemSlot6 : MonoBehaviour {

    private string m_ItemSeqNum;

    public GameObject m_Pupup;        

	void OnClick()
	{
		FriendEquipData ScriptObj = UnityEngine.GameObject.Find("FriendInfoManager").GetComponent<FriendEquipData>(); // MODIFY 2013.07.05
        m_ItemSeqNum = ScriptObj.m_EquipInfo.m_PantsSeq;

        // A null sequence converts to 0 and returns here; non-numeric text makes Convert.ToInt32
        // throw.
        if (System.Convert.ToInt32(m_ItemSeqNum) <= 0)
        {
            
            return;
        }
        PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        sender.SendMyItemDetailInfo(m_ItemSeqNum, eScene.SCENE_FRIEND_INFO, "6");

        m_Pupup.SetActive(true);

        Debug.Log(m_ItemSeqNum);
	}
}
