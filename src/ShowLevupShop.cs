/*
 * Fills the level-up shop screens from LevUpShopDataInfo. ShowLevUpShop builds one block per
 * product into the list grid and attaches ClickLeveShopPenal, which holds the product's prices,
 * grade and list index. ShowLevShopDetail opens the package popup and builds one block per item
 * from LevUpShopItemDetailList, attaching ClickPackageItem. Both methods clear the old blocks
 * first and then ask UIGrid to lay out the new ones.
 */
using UnityEngine;

// 레벨업 상점: 상품 목록과 고른 상품의 구성 아이템을 보여준다 (LevUpShopDataInfo)
public class ShowLevupShop : MonoBehaviour
{
	const string LIST_GRID = "PanelItemList/UIGrid";
	const string DETAIL_GRID = "PanelItemList/Panel_Package_popup2/Window Root1/UIPanel (Clipped View)/UIGrid";

	public void ShowLevUpShop()
	{
		Transform grid = GameObject.Find("Item_LevelUp_Shop").transform.FindChild(LIST_GRID);
		Clear(grid);
		for (int i = 0; i < LevUpShopDataInfo.LevUpShopItemList.Count; i++)
		{
			LevUpShopItemData data = LevUpShopDataInfo.LevUpShopItemList[i];
			GameObject item = AddBlock(grid, data.m_ProdID, data.m_ProdName, data.m_ReqLev);
			ClickLeveShopPenal click = item.AddComponent<ClickLeveShopPenal>();
			click.m_ProdID = data.m_ProdID;
			click.m_ProdName = data.m_ProdName;
			click.m_SalePer = data.m_SalePer;
			click.m_BeforPrice = data.m_Price;
			click.m_AfterPrice = data.m_SalePrice;
			click.m_Currency = data.m_Currency;
			click.m_Grade = data.m_ItemGrade;
			click.m_Index = i;
		}
		grid.GetComponent<UIGrid>().repositionNow = true;
	}

	public void ShowLevShopDetail()
	{
		Transform grid = GameObject.Find("Item_LevelUp_Shop").transform.FindChild(DETAIL_GRID);
		// The third ancestor of the grid is Panel_Package_popup2, which is activated before the
		// grid is filled.
		grid.parent.parent.parent.gameObject.SetActive(true);
		Clear(grid);
		foreach (LevShopItemDetailData data in LevUpShopDataInfo.LevUpShopItemDetailList)
		{
			GameObject item = AddBlock(grid, data.m_ItemID, data.m_KItemName, data.m_ReqLev);
			ClickPackageItem click = item.AddComponent<ClickPackageItem>();
			click.m_ItemID = data.m_ItemID;
			click.m_ItemName = data.m_KItemName;
			click.m_ItemParts = data.m_Parts;
			click.m_ItemQty = data.m_Qty;
			click.m_ItemGrade = data.m_ItemGrade;
			click.m_ItemReqLev = data.m_ReqLev;
			click.m_ItemDur = data.m_MaxDur;
			click.m_ItemGrowthOrEnchant = data.m_GrowOrEnchant;
		}
		grid.GetComponent<UIGrid>().repositionNow = true;
	}

	GameObject AddBlock(Transform grid, string id, string name, string reqLev)
	{
		GameObject item = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Shop_itemblock"));
		item.name = id;
		item.transform.parent = grid;
		// Scale and position are reset after reparenting, so that UIGrid places every block the
		// same way.
		item.transform.localScale = new Vector3(1f, 1f, 1f);
		item.transform.localPosition = new Vector3(0f, 0f, 0f);
		item.transform.FindChild("LabelItemName").GetComponent<UILabel>().text = name;
		item.transform.FindChild("LabelNowLv").GetComponent<UILabel>().text = reqLev;
		return item;
	}

	// 상세 창의 STAT, TEXT 는 남긴다
	void Clear(Transform grid)
	{
		// Destroy takes effect only at the end of the frame, so childCount does not shrink inside
		// this loop and every index is visited.
		for (int i = 0; i < grid.childCount; i++)
		{
			GameObject child = grid.GetChild(i).gameObject;
			if (child.name != "STAT" && child.name != "TEXT")
				Destroy(child);
		}
	}
}
