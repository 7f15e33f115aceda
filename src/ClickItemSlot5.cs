/*
 * On click, requests the detail of the friend's m_AccessorySeq item with slot tag 5 for the
 * friend-info scene and opens the popup.
 */
using UnityEngine;

public class ClickItemSlot5 : MonoBehaviour {

    private string m_ItemSeqNum;

    public GameObject m_Pupup;        

	void OnClick()
	{
		FriendEquipData ScriptObj = UnityEngine.GameObject.Find("FriendInfoManager").GetComponent<FriendEquipData>(); // MODIFY 2013.07.05
        m_ItemSeqNum = ScriptObj.m_EquipInfo.m_AccessorySeq;
        Debug.Log(m_ItemSeqNum);
        // Only a null or empty sequence stops the request; any other text, 0 included, is sent as
        // it is.
        if (m_ItemSeqNum == string.Empty || m_ItemSeqNum == null)
        {
            return;
        }
        PacketSender sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        sender.SendMyItemDetailInfo(m_ItemSeqNum, eScene.SCENE_FRIEND_INFO, "5");

        m_Pupup.SetActive(true);

        Debug.Log(m_ItemSeqNum);
	}
}
