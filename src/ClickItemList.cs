using UnityEngine;

public class ClickItemList : MonoBehaviour
{
	public LuckItemData m_ItemInfo;
	public string m_ItemID;

	// Use this for initialization
	void Start ()
	{
		
	}

    /// <summary>
    /// Stores the clicked item's id globally before asking the server for its details, so the reply
    /// can be tied to that item.
    /// </summary>
    private void OnClick()
    {
		// 아이템 ID 전역변수에 저장함, Tap별 각 아이템 고유번호.
		SharedObject2.GetInstance().currentItemID = m_ItemID;

		// 서버로 아템 상세정보 요청
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendShopItemDetailInfo(m_ItemID, false);
    }

	void SetDetailInfo()
	{
	}

	void InitItemIconSlot()
	{

	}

	void SetItemState()
	{

	}

	void InitDetailInfo()
	{

	}
}
