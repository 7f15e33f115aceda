using UnityEngine;

// 인게임 인벤토리의 아이템 슬롯. 누르면 같은 부위의 내 아이템 목록을 만든다.
public class SelectInventoryItem : MonoBehaviour
{
	public string m_Ctg;				// 부위 (0 낚시대, 1 낚시줄, 2 미끼, 3 G미끼, 4 찌, 5 헤어, 6 상의, 7 하의, 8 악세서리)
	public bool m_IsSupply;				// 소모품 목록이면 true
	public GameObject m_Grid;			// 목록 UIGrid
	public GameObject m_ItemPrefab;		// InGameListItem, InvenItemComp 를 가진 한 줄

	void OnClick()
	{
		SharedObject2.GetInstance().m_IngameInvenObj = gameObject;
		PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		if (m_IsSupply)
			ps.SendMyItemSupplyInfo("Y");
		else
			ps.SendMyItemInfo(m_Ctg, "Y", string.Empty);
	}

	// myitem_list 응답
	public void CreateIngameItemPenal()
	{
		ClearList();
		MyItemdataSetting data = GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>();
		foreach (MyItemData item in data.m_MyItemList)
		{
			if (item.m_Parts == m_Ctg)
				AddItem(item.m_ItemID, item.m_IssueSeq, item.m_Parts, item.m_CurDur, item.m_MaxDur, "0");
		}
		m_Grid.GetComponent<UIGrid>().repositionNow = true;
	}

	// myitem_supply_list 응답
	public void CreateIngameSupplyPenal()
	{
		ClearList();
		MyItemdataSetting data = GameObject.Find("SceneManager").GetComponent<MyItemdataSetting>();
		foreach (MyItemSupplyData item in data.m_MyItemSupplyList)
		{
			if (item.m_ItemParts == m_Ctg)
				AddItem(item.m_ItemID, null, item.m_ItemParts, item.m_ItemQty, item.m_ItemQty, item.m_ItemQty);	// 시리얼 없음: InvenItemEquip 은 아이템 ID 로 장착
		}
		m_Grid.GetComponent<UIGrid>().repositionNow = true;
	}

	// 장신구 해제
	public void IngameUnWearAcc()
	{
		ClearList();
		GameObject.Find("PanelItem").GetComponent<Inventory>().accessary.SetActive(false);
	}

	// G미끼 해제
	public void IngameUnWearGbait()
	{
		ClearList();
		GBaitUnWear();
	}

	public void GBaitUnWear()
	{
		Inventory inven = GameObject.Find("PanelItem").GetComponent<Inventory>();
		inven.Gbait.SetActive(false);
		inven.GbaitCount.SetActive(false);
		inven.GbaitSlash.SetActive(false);
		inven.GbaitMaxCount.SetActive(false);
	}

	void AddItem(string id, string seq, string ctg, string now, string max, string qty)
	{
		GameObject obj = (GameObject)Instantiate(m_ItemPrefab);
		obj.transform.parent = m_Grid.transform;
		obj.transform.localScale = new Vector3(1f, 1f, 1f);
		obj.name = id;
		InvenItemComp comp = obj.GetComponent<InvenItemComp>();
		comp.Seq = seq;
		comp.Ctg = ctg;
		comp.Now = now;
		comp.Max = max;
		comp.m_Qty = qty;
	}

	void ClearList()
	{
		for (int i = 0; i < m_Grid.transform.childCount; i++)
			Destroy(m_Grid.transform.GetChild(i).gameObject);
	}
}
