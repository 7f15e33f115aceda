/*
 * Static shared storage for level-up shop item rows and their detail rows; the class only holds
 * the two lists, which start empty.
 */
using UnityEngine;
using System.Collections.Generic;

public static class LevUpShopDataInfo
{
	public static List<LevUpShopItemData> LevUpShopItemList = new List<LevUpShopItemData>();
	public static List<LevShopItemDetailData> LevUpShopItemDetailList = new List<LevShopItemDetailData>();
}
