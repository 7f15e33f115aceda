using UnityEngine;

/// <summary>
/// Opens the detail popup for the friend's hair slot; the sequence number is read from
/// FriendEquipData at click time, so it reflects the last friend info received.
/// </summary>
public class ClickitemSlot2 : MonoBehaviour {

    // 클릭되면 팝업을 출력 및 설정해줄 변수.
    private string m_ItemSeqNum;
    public GameObject m_Pupup;

    // 클릭 시 이벤트 메소드, 해당 아이템의 상세 정보를 받아온 후 팝업을 실행.
    private void OnClick()
    {
        FriendEquipData l_FriendEquipData = GameObject.Find("FriendInfoManager").GetComponent<FriendEquipData>();
        m_ItemSeqNum = l_FriendEquipData.m_EquipInfo.m_HairSeq;

        // A sequence of zero or less means nothing is equipped, so no request is sent and no popup
        // opens. A non-numeric string throws here.
        if(System.Convert.ToInt32(m_ItemSeqNum) <= 0)
        {
            return;
        }
        // 해당 시퀀스의 서버 정보를 얻어 와서 팝업을 띄움.
        PacketSender l_PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        // The request is sent before the popup is shown; the popup content is filled in later,
        // when the reply arrives.
        l_PacketSender.SendMyItemDetailInfo(m_ItemSeqNum, eScene.SCENE_FRIEND_INFO, "2");

        m_Pupup.SetActive(true);
        Debug.Log(m_ItemSeqNum);
    }
}
