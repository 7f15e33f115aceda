/*
 * Drives the ranking screen: on Start it asks the server, through the PacketSender under
 * SceneManager, for page 1 of the weekly ranking, the weekly reward items and the previous reward.
 * The two public lists are read here, not filled. SetRankingPenal and SetRankingRewardItemPenal
 * each destroy their grid's rows and build one prefab row per entry from whatever the lists hold
 * when called. SetMyRankingPenal writes the player's own row from the strings passed in. m_PageCnt
 * is the page shared by FinishedPanel, which moves it by one page and re-requests, and by Reset,
 * which returns it to 1.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class RankingManager : MonoBehaviour
{
	/// <summary>
	/// Parent of the ranking rows, which SetRankingPenal clears and refills; its parent object must
	/// carry the UIDraggablePanel that is reset after each rebuild.
	/// </summary>
	public GameObject m_RankingGrid;
	/// <summary>
	/// Single existing row for the player's own rank, written in place by SetMyRankingPenal rather
	/// than instantiated.
	/// </summary>
	public GameObject m_MyRankingInfo;

	/// <summary>
	/// Parent of the reward rows built by SetRankingRewardItemPenal; it needs a UIGrid component
	/// for the layout request at the end.
	/// </summary>
	public GameObject m_RankingRewardItemGrid;

	/// <summary>
	/// Scroll panel whose bounds FinishedPanel measures to decide whether to page forward or back.
	/// </summary>
	private UIDraggablePanel m_DragPanel;

	/// <summary>
	/// Entries for the current ranking page; each supplies friend flag, level, name, points and
	/// rank as strings.
	/// </summary>
	public List<NewRankingDataInfo> m_NewRankingDataList = new List<NewRankingDataInfo>();
	/// <summary>
	/// Reward tiers, each with a rank string and its own list of reward items; every item becomes
	/// one row.
	/// </summary>
	public List<RewardItemInfo> m_RankingRewardItemList = new List<RewardItemInfo>();

	/// <summary>
	/// 1-based page of the weekly ranking last requested; FinishedPanel keeps it at 1 or more and
	/// sends it as text.
	/// </summary>
	private int m_PageCnt = 1;

	void Start ()
	{
		GameObject UserD = GameObject.Find ("Panel_userdata");
		PacketSender packetSender = GameObject.Find("SceneManager").transform.FindChild("PacketSender").GetComponent<PacketSender>();
        // The user data panel is reset only when UserData reports one is present, and this happens
        // before any ranking request goes out.
        if (GameObject.Find("UserData").GetComponent<UserData>().Panel_userdata != null)
        {
            GameObject.Find("UserData").GetComponent<UserData>().ResetUserData();
        }
        // All three requests use the "week" term; the ranking asks for page 1, matching the
        // starting value of m_PageCnt.
        packetSender.SendRankingInfoByTerm(eScene.SCENE_RANKING_INFO, "week","1");
        packetSender.SendRankingRewardItem(eScene.SCENE_RANKING_INFO, "week");
        packetSender.SendRankingPrevReward("week");		  
	}

	/// <summary>
	/// Returns paging to the first page without sending anything, so the next FinishedPanel counts
	/// from page 1.
	/// </summary>
	public void Reset()
	{
		Debug.Log ("Reset()");	
		m_PageCnt = 1;
	}
	private void FinishedPanel()
	{
		// CalculateConstrainOffset gives how far the content sits outside the panel's clip area;
		// the sign of its y picks the paging direction.
		Vector3 offset = m_DragPanel.panel.CalculateConstrainOffset (m_DragPanel.bounds.min, m_DragPanel.bounds.max);
		Debug.Log ("m_PageCnt = " + m_PageCnt);
		// A negative y advances one page and a positive y goes back one; an offset of exactly zero
		// sends no request.
		if (offset.y < 0f)					
		{
			Debug.Log ("Finished Panel");
			m_PageCnt++;
			Debug.Log ("m_PageCnt = " + m_PageCnt);
			PacketSender packetSender = GameObject.Find("SceneManager").transform.FindChild("PacketSender").GetComponent<PacketSender>();
            // Later pages are requested with the "week" term, the same as Start.
            packetSender.SendRankingInfoByTerm(eScene.SCENE_RANKING_INFO, "week", m_PageCnt.ToString());
		}
		else if(offset.y > 0f)
		{
			Debug.Log ("asdfasdfasdf");
			m_PageCnt--;
			// Going back never drops below page 1: from page 1 the count hits 0, is clamped to 1,
			// and page 1 is requested again.
			if(m_PageCnt <= 0)
			{
				m_PageCnt = 1;
			}
			Debug.Log ("m_PageCnt = " + m_PageCnt);
			PacketSender packetSender = GameObject.Find("SceneManager").transform.FindChild("PacketSender").GetComponent<PacketSender>();
            packetSender.SendRankingInfoByTerm(eScene.SCENE_RANKING_INFO, "week", m_PageCnt.ToString());
		}
	}
	public void SetRankingPenal()
	{
		// Destroy is deferred to the end of the frame, so childCount stays the same during this
		// loop and every old row is reached.
		for (int i = 0; i < m_RankingGrid.transform.childCount; i++) 
		{
				Destroy(m_RankingGrid.transform.GetChild(i).gameObject);
		}

		m_RankingGrid.SetActive (false);
		m_RankingGrid.SetActive (true);
	
		// Suffix appended to every displayed rank number, read from the localized string table
		// under key "120".
		string sTmpStr = CConvertKorean.KoreaHashTable["120"].ToString();

		for (int i = 0; i < m_NewRankingDataList.Count; i++) 
		{
            GameObject RankingObj = null;
            // Each entry gets a fresh Rank_User prefab instance loaded from Resources.
            RankingObj = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Rank_User"));

            // The friend flag turns on exactly one of the three background panels; any flag other
            // than X, K or F leaves the prefab's own panel states.
            switch (m_NewRankingDataList[i].m_FriendFlag)
            {
                case "X":
                    RankingObj.transform.FindChild("Panel_Nomal").gameObject.SetActive(true);
                    RankingObj.transform.FindChild("Panel_Kakao").gameObject.SetActive(false);
                    RankingObj.transform.FindChild("Panel_Friend").gameObject.SetActive(false);
                    break;
                case "K":
                    RankingObj.transform.FindChild("Panel_Nomal").gameObject.SetActive(false);
                    RankingObj.transform.FindChild("Panel_Kakao").gameObject.SetActive(true);
                    RankingObj.transform.FindChild("Panel_Friend").gameObject.SetActive(false);
                    break;
                case "F":
                    RankingObj.transform.FindChild("Panel_Nomal").gameObject.SetActive(false);
                    RankingObj.transform.FindChild("Panel_Kakao").gameObject.SetActive(false);
                    RankingObj.transform.FindChild("Panel_Friend").gameObject.SetActive(true);
                    break;
            }

            // Names are Rank_0 plus the 1-based index, so entry 0 becomes Rank_01 and entry 9
            // becomes Rank_010.
            RankingObj.name = "Rank_0" + (i + 1);
            RankingObj.transform.parent = m_RankingGrid.transform;
            RankingObj.transform.localPosition = new Vector3(0, 0, 0);
            RankingObj.transform.localScale = new Vector3(1, 1, 1);

            RankingObj.transform.FindChild("LabelLV").gameObject.GetComponent<UILabel>().text = m_NewRankingDataList[i].m_CharLev;
            RankingObj.transform.FindChild("LabelUserName").gameObject.GetComponent<UILabel>().text = m_NewRankingDataList[i].m_CharID;

            // An empty point string shows 0. Otherwise the text is parsed as an int, which throws
            // on non-numeric text, and formatted with grouping. For example, 1234567 becomes
            // 1,234,567 and 5 becomes 05.
            if (m_NewRankingDataList[i].m_RankPoint == String.Empty)
            {
                RankingObj.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = "0";
            }
            else
            {
                RankingObj.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = String.Format("{0:0,0}", (Convert.ToInt32(m_NewRankingDataList[i].m_RankPoint)));
            }

            // The medal sprite starts hidden and only ranks 1 to 3 turn it back on, each with its
            // own medal sprite. Every rank shows its number plus the suffix.
            RankingObj.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(false);
            RankingObj.transform.FindChild("LabelRank").gameObject.SetActive(true);
            switch (m_NewRankingDataList[i].m_Rank)
            {
                case "1":
                    RankingObj.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
                    RankingObj.transform.FindChild("Sprite (txt_mine)").gameObject.GetComponent<UISprite>().spriteName = "Rank_medal_1";
                    RankingObj.transform.FindChild("LabelRank").gameObject.GetComponent<UILabel>().text = m_NewRankingDataList[i].m_Rank + sTmpStr;
                    break;

                case "2":
                    RankingObj.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
                    RankingObj.transform.FindChild("Sprite (txt_mine)").gameObject.GetComponent<UISprite>().spriteName = "Rank_medal_2";
                    RankingObj.transform.FindChild("LabelRank").gameObject.GetComponent<UILabel>().text = m_NewRankingDataList[i].m_Rank + sTmpStr;
                    break;

                case "3":
                    RankingObj.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
                    RankingObj.transform.FindChild("Sprite (txt_mine)").gameObject.GetComponent<UISprite>().spriteName = "Rank_medal_3";
                    RankingObj.transform.FindChild("LabelRank").gameObject.GetComponent<UILabel>().text = m_NewRankingDataList[i].m_Rank + sTmpStr;
                    break;
                default:
                    RankingObj.transform.FindChild("LabelRank").gameObject.GetComponent<UILabel>().text = m_NewRankingDataList[i].m_Rank + sTmpStr;
                    break;
            }
		}

		// repositionNow makes the UIGrid lay out the new rows, and ResetPosition on the grid's
		// parent scroll panel returns the view to its start.
		m_RankingGrid.GetComponent<UIGrid> ().repositionNow = true;
		m_RankingGrid.transform.parent.gameObject.GetComponent<UIDraggablePanel>().ResetPosition();
	}

	/// <summary>
	/// Fills the player's own row: level and name come from CharacterInfoEx on SceneManager, while
	/// rank and points come from the arguments.
	/// </summary>
	public void SetMyRankingPenal(String myRank, String myRankPoint)
	{
		CharacterInfoEx cInfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
		m_MyRankingInfo.transform.FindChild("LabelLV").gameObject.GetComponent<UILabel>().text = cInfo.lvl;
		m_MyRankingInfo.transform.FindChild("LabelUserName").gameObject.GetComponent<UILabel>().text = cInfo.char_id;
		// Same score rule as the list rows: empty gives 0, otherwise a grouped int, so 25000 is
		// shown as 25,000.
		if (myRankPoint == String.Empty)
		{
			m_MyRankingInfo.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = "0";
		}
		else
		{
			m_MyRankingInfo.transform.FindChild("LabelUserScore").gameObject.GetComponent<UILabel>().text = String.Format("{0:0,0}", (Convert.ToInt32(myRankPoint)));
		}

		m_MyRankingInfo.transform.FindChild("LabelMyRank").gameObject.SetActive(true);
		m_MyRankingInfo.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(false);

		string sTmpStr = CConvertKorean.KoreaHashTable["120"].ToString();
		// An empty rank shows a dash with no suffix; ranks 1 to 3 add a medal sprite; any other
		// rank shows its number plus the suffix.
		switch (myRank)
		{
			case "":
				m_MyRankingInfo.transform.FindChild("LabelMyRank").gameObject.SetActive(true);
				m_MyRankingInfo.transform.FindChild("LabelMyRank").gameObject.GetComponent<UILabel>().text = "-";
				break;
			case "1":
				m_MyRankingInfo.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
				m_MyRankingInfo.transform.FindChild("Sprite (txt_mine)").gameObject.GetComponent<UISprite>().spriteName = "Rank_medal_1";
				m_MyRankingInfo.transform.FindChild("LabelMyRank").gameObject.GetComponent<UILabel>().text = myRank + sTmpStr;
				break;
			case "2":
				m_MyRankingInfo.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
				m_MyRankingInfo.transform.FindChild("Sprite (txt_mine)").gameObject.GetComponent<UISprite>().spriteName = "Rank_medal_2";
				m_MyRankingInfo.transform.FindChild("LabelMyRank").gameObject.GetComponent<UILabel>().text = myRank + sTmpStr;
				break;
			case "3":
				m_MyRankingInfo.transform.FindChild("Sprite (txt_mine)").gameObject.SetActive(true);
				m_MyRankingInfo.transform.FindChild("Sprite (txt_mine)").gameObject.GetComponent<UISprite>().spriteName = "Rank_medal_3";
				m_MyRankingInfo.transform.FindChild("LabelMyRank").gameObject.GetComponent<UILabel>().text = myRank + sTmpStr;
				break;
			default:
				m_MyRankingInfo.transform.FindChild("LabelMyRank").gameObject.SetActive(true);
				m_MyRankingInfo.transform.FindChild("LabelMyRank").gameObject.GetComponent<UILabel>().text = myRank + sTmpStr;
				break;
		}

	}

	/// <summary>
	/// Flattens the reward tiers into one row per reward item, so a tier with three items yields
	/// three rows that all show that tier's rank.
	/// </summary>
	public void SetRankingRewardItemPenal()
	{
		for (int i = 0; i < m_RankingRewardItemGrid.transform.childCount; i++)
		{
			// Destroy is deferred here as in SetRankingPenal, so the loop reaches every old row.
			Destroy(m_RankingRewardItemGrid.transform.GetChild(i).gameObject);
		}

		// The counter is incremented before use, so the first row is named RankingReward_2, the
		// next RankingReward_3, and so on across all tiers.
		int child = 1;

		m_RankingRewardItemGrid.SetActive(false);
		m_RankingRewardItemGrid.SetActive(true);


		for (int i = 0; i < m_RankingRewardItemList.Count; i++)
		{
			for (int j = 0; j < m_RankingRewardItemList[i].m_RewardItem.Count; j++)
			{
				child++;


				GameObject g = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Rank_Reward"));
				g.name = "RankingReward_" + child;
				g.transform.parent = m_RankingRewardItemGrid.transform;
				g.transform.localPosition = new Vector3(0, 0, 0);
				g.transform.localScale = new Vector3(1, 1, 1);

				g.transform.FindChild("Label_RankNum").gameObject.SetActive(false);
				g.transform.FindChild("Sprite (Ranking_icon_reward1st)").gameObject.SetActive(false);
				// Ranks 1 to 3 show their own reward icon; any other rank shows its number with
				// the localized suffix instead.
				switch(m_RankingRewardItemList[i].m_Rank)
				{
				case "1":
					g.transform.FindChild("Sprite (Ranking_icon_reward1st)").gameObject.SetActive(true);
					g.transform.FindChild("Sprite (Ranking_icon_reward1st)").gameObject.GetComponent<UISprite>().spriteName = "Ranking_icon_reward1";
					break;
				case "2":
					g.transform.FindChild("Sprite (Ranking_icon_reward1st)").gameObject.SetActive(true);
					g.transform.FindChild("Sprite (Ranking_icon_reward1st)").gameObject.GetComponent<UISprite>().spriteName = "Ranking_icon_reward2";
					break;
				case "3":
					g.transform.FindChild("Sprite (Ranking_icon_reward1st)").gameObject.SetActive(true);
					g.transform.FindChild("Sprite (Ranking_icon_reward1st)").gameObject.GetComponent<UISprite>().spriteName = "Ranking_icon_reward3";
					break;
				default:
					g.transform.FindChild("Label_RankNum").gameObject.SetActive(true);
					g.transform.FindChild("Label_RankNum").gameObject.GetComponent<UILabel>().text = m_RankingRewardItemList[i].m_Rank + CConvertKorean.KoreaHashTable["120"].ToString();
					break;
				}
				
				// The reward type sets icon, label and grade frame. Cash and gold show a grouped
				// quantity plus the currency word. Coupon uses the Gold icon and shows ID X
				// quantity. Item and supply use the item's own icon and name. An unlisted type
				// keeps the prefab's defaults.
				switch(m_RankingRewardItemList[i].m_RewardItem[j].m_RewardType)
				{
				case "cash":
					GlobalFunc.SetIcon(g, "Cash", "0");
					g.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = String.Format("{0:0,0}", (Convert.ToInt32(m_RankingRewardItemList[i].m_RewardItem[j].m_RewardQty))) + "  Cash";
					g.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(m_RankingRewardItemList[i].m_RewardItem[j].m_RewardGrade);
					break;
				case "gold":
					GlobalFunc.SetIcon(g, "Gold", "0");
					g.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = String.Format("{0:0,0}", (Convert.ToInt32(m_RankingRewardItemList[i].m_RewardItem[j].m_RewardQty))) + "  Gold";
					g.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(m_RankingRewardItemList[i].m_RewardItem[j].m_RewardGrade);
					break;
				case "coupon":
					GlobalFunc.SetIcon(g, "Gold", "0");
					g.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = m_RankingRewardItemList[i].m_RewardItem[j].m_RewardID + " X " + m_RankingRewardItemList[i].m_RewardItem[j].m_RewardQty;
					g.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(m_RankingRewardItemList[i].m_RewardItem[j].m_RewardGrade);
					break;
				case "item":
					GlobalFunc.SetIcon(g, m_RankingRewardItemList[i].m_RewardItem[j].m_RewardID, "0");
					g.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(m_RankingRewardItemList[i].m_RewardItem[j].m_RewardID);
					g.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(m_RankingRewardItemList[i].m_RewardItem[j].m_RewardGrade);
					break;
				case "supply":
					GlobalFunc.SetIcon(g, m_RankingRewardItemList[i].m_RewardItem[j].m_RewardID, "0");
					g.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(m_RankingRewardItemList[i].m_RewardItem[j].m_RewardID);
					g.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(m_RankingRewardItemList[i].m_RewardItem[j].m_RewardGrade);
					break;
				}
			}
		}

		// Requests a grid layout, then hands the grid to the shared ResetGrid helper.
		m_RankingRewardItemGrid.GetComponent<UIGrid> ().repositionNow = true;
		SharedObject2.GetInstance().ResetGrid(m_RankingRewardItemGrid);
	}
}
