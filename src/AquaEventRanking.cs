/*
 * Builds the event aquarium ranking panels from data that callers push in. For each panel the
 * caller clears its list (InitRankingData, InitRewardItemData), adds entries one by one, then
 * calls SetRankingPenal or SetRewardItemPenal. Those two destroy the grid's old rows and create
 * one prefab row per entry, in list order. SetMyRankingPenal fills the fixed "my rank" row and
 * also writes the rank to SharedObject2. All three panels share the row filler, the prefab spawner
 * and the grid clearer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// 이벤트 어항 랭킹 ("AquaEventRanking"): RankingManager 와 같은 줄/보상 프리팹을 쓴다
public class AquaEventRanking : MonoBehaviour
{
	public GameObject m_RankingGrid;
	public GameObject m_MyRankingInfo;
	public GameObject m_RewardItemGrid;

	List<CurrRankingData> m_RankingDataList = new List<CurrRankingData>();
	List<RewardItemData> m_RewardItemList = new List<RewardItemData>();

	public void InitRankingData()
	{
		m_RankingDataList.Clear();
	}

	public void AddCurrRankingData(CurrRankingData data)
	{
		m_RankingDataList.Add(data);
	}

	public void SetRankingPenal()
	{
		ClearGrid(m_RankingGrid);
		for (int i = 0; i < m_RankingDataList.Count; i++)
		{
			CurrRankingData data = m_RankingDataList[i];
			// Rows are named by position, so the first entry is "Rank_01" and the tenth is
			// "Rank_010".
			GameObject obj = AddChild(m_RankingGrid, "2D/Prefebs/Rank_User", "Rank_0" + (i + 1));
			// Exactly one of the three panels shows when the flag is "X", "K" or "F"; any other
			// flag hides all three.
			obj.transform.FindChild("Panel_Nomal").gameObject.SetActive(data.m_FriendFlag == "X");
			obj.transform.FindChild("Panel_Kakao").gameObject.SetActive(data.m_FriendFlag == "K");
			obj.transform.FindChild("Panel_Friend").gameObject.SetActive(data.m_FriendFlag == "F");
			SetRow(obj, data.m_CharLv, data.m_CharID, data.m_RankPoint, data.m_Rank, "LabelRank");
		}
		m_RankingGrid.GetComponent<UIGrid>().repositionNow = true;
	}

	public void SetMyRankingPenal(string rank, string point)
	{
		// Requires an object named "SceneManager" with a CharacterInfoEx, which supplies the level
		// and name for this row.
		CharacterInfoEx cInfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
		SetRow(m_MyRankingInfo, cInfo.lvl, cInfo.char_id, point, rank, "LabelMyRank");
		SharedObject2.GetInstance().EventAquaMyRank = rank;
	}

	public void InitRewardItemData()
	{
		m_RewardItemList.Clear();
	}

	public void AddRankingRewardData(RewardItemData data)
	{
		m_RewardItemList.Add(data);
	}

	public void SetRewardItemPenal()
	{
		ClearGrid(m_RewardItemGrid);
		for (int i = 0; i < m_RewardItemList.Count; i++)
		{
			RewardItemData data = m_RewardItemList[i];
			GameObject g = AddChild(m_RewardItemGrid, "2D/Prefebs/Rank_Reward", "RankingReward_" + (i + 2));
			GameObject medal = g.transform.FindChild("Sprite (Ranking_icon_reward1st)").gameObject;
			GameObject rankNum = g.transform.FindChild("Label_RankNum").gameObject;
			// Ranks "1" to "3" show a medal, so rank "2" uses the sprite "Ranking_icon_reward2";
			// other ranks, including an empty one, show the number followed by the
			// KoreaHashTable["120"] suffix.
			bool top3 = data.m_Rank == "1" || data.m_Rank == "2" || data.m_Rank == "3";
			medal.SetActive(top3);
			rankNum.SetActive(!top3);
			if (top3)
				medal.GetComponent<UISprite>().spriteName = "Ranking_icon_reward" + data.m_Rank;
			else
				rankNum.GetComponent<UILabel>().text = data.m_Rank + CConvertKorean.KoreaHashTable["120"].ToString();

			UILabel label = g.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
			// Cash and gold quantities get thousands separators, so 12345 shows as "12,345"; a
			// coupon reuses the gold icon. A reward type not listed here keeps the prefab's icon
			// and label.
			switch (data.m_RewardType)
			{
			case "cash":
				GlobalFunc.SetIcon(g, "Cash", "0");
				label.text = String.Format("{0:0,0}", Convert.ToInt32(data.m_RewardQty)) + "  Cash";
				break;
			case "gold":
				GlobalFunc.SetIcon(g, "Gold", "0");
				label.text = String.Format("{0:0,0}", Convert.ToInt32(data.m_RewardQty)) + "  Gold";
				break;
			case "coupon":
				GlobalFunc.SetIcon(g, "Gold", "0");
				label.text = data.m_RewardID + " X " + data.m_RewardQty;
				break;
			case "item":
			case "supply":
				GlobalFunc.SetIcon(g, data.m_RewardID, "0");
				label.text = GlobalFunc.GetItemNameByItemID(data.m_RewardID);
				break;
			}
			g.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(data.m_RewardGrade);
		}
		m_RewardItemGrid.GetComponent<UIGrid>().repositionNow = true;
		SharedObject2.GetInstance().ResetGrid(m_RewardItemGrid);
	}

	// 레벨, 이름, 점수, 순위 (1~3 위는 메달)
	void SetRow(GameObject obj, string lv, string name, string point, string rank, string rankLabel)
	{
		obj.transform.FindChild("LabelLV").gameObject.GetComponent<UILabel>().text = lv;
		obj.transform.FindChild("LabelUserName").gameObject.GetComponent<UILabel>().text = name;
		// An empty point shows "0"; any other value must be an integer string, or Convert.ToInt32
		// throws.
		obj.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = point == String.Empty ? "0" : String.Format("{0:0,0}", Convert.ToInt32(point));

		GameObject medal = obj.transform.FindChild("Sprite (txt_mine)").gameObject;
		medal.SetActive(rank == "1" || rank == "2" || rank == "3");
		if (medal.activeSelf)
			medal.GetComponent<UISprite>().spriteName = "Rank_medal_" + rank;
		UILabel label = obj.transform.FindChild(rankLabel).gameObject.GetComponent<UILabel>();
		label.gameObject.SetActive(true);
		// An empty rank shows "-" instead of the number with its suffix.
		label.text = rank == String.Empty ? "-" : rank + CConvertKorean.KoreaHashTable["120"].ToString();
	}

	GameObject AddChild(GameObject grid, string prefab, string name)
	{
		GameObject obj = (GameObject)Instantiate(Resources.Load(prefab));
		obj.name = name;
		obj.transform.parent = grid.transform;
		// Position and scale are reset after parenting because setting transform.parent keeps the
		// world position and scale.
		obj.transform.localPosition = new Vector3(0, 0, 0);
		obj.transform.localScale = new Vector3(1, 1, 1);
		return obj;
	}

	void ClearGrid(GameObject grid)
	{
		// Destroy takes effect at the end of the frame, so childCount does not shrink during the
		// loop and every old row is visited.
		for (int i = 0; i < grid.transform.childCount; i++)
			Destroy(grid.transform.GetChild(i).gameObject);
	}
}
