/*
 * Rebuilds the costume tab of the my-room panel from the shared received-item list. It also holds,
 * in a static class, the rod and float selection state that cFishingEquip fills. CreatePrefab
 * walks MyInfoRecvItemList.LMyInfoRecvItemList and puts equipped upper and pants pieces into the
 * panel's fixed slots. It records equipped hair and accessory in cosSelectInfo, then adds one grid
 * block per unequipped upper or pants piece and blank blocks up to the inventory capacity.
 * DeleteAndSend and DeleteAndSendPenal4 drop categories 5 to 8 from the list and its index table,
 * clear a grid, and send requests through PacketSender. The panel is always reached with
 * GameObject.Find on "MyInfoManager", so that object must exist whenever these methods run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class cCostumeEquip : MonoBehaviour {
	/// <summary>
	/// Reset to zero by the delete methods and raised once for each block that CreatePrefab and
	/// CreateExtendInven add.
	/// </summary>
	private int ChildCount;
	private bool NeedReposition;
	
	// Use this for initialization
	void Start() {
		// Resets the shared cosSelectInfo state when this component starts.
		cosSelectInfo.Init();
	}

	
	/// <summary>
	/// Shows the costume panel and scrolls it back to its start only while the costume tab (OCos)
	/// is active. It then flags UIGrid3 to lay out its children again; that flag is set whether or
	/// not the tab is active.
	/// </summary>
	public void RePosition()
	{
		cMyRoomPanel cRoomPanel	= GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>();
		
		GameObject CosGrid = null;
		
		if (cRoomPanel.OCos.activeSelf == true)
		{
			cRoomPanel.CosPanel.gameObject.SetActive(true);
            cRoomPanel.CosPanel.GetComponent<UIDraggablePanel>().ResetPosition();
		}
		CosGrid = cRoomPanel.CosPanel.transform.FindChild("UIGrid3").gameObject;
		
		CosGrid.GetComponent<UIGrid>().repositionNow = true;
	}
	// Update is called once per frame
	
		
	void Update () 
	{
		
		if(NeedReposition == true)
		{
			cMyRoomPanel cRoomPanel	= GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>();
			GameObject CosGrid = cRoomPanel.CosPanel.transform.FindChild("UIGrid3").gameObject;
			
			// The flag is cleared before the layout request, so one raise yields one layout pass.
			NeedReposition = false;
			CosGrid.GetComponent<UIGrid>().repositionNow = true;
			
		}
		
	}
	
	
	/// <summary>
	/// Removes every costume entry (categories 5 to 8) from the shared list. It keeps
	/// mHtMyItemList, which maps each IssueSeq to its list position as a string, in step with the
	/// list. Then it clears the costume grid and sends the custom-scene and item requests.
	/// </summary>
	public void DeleteAndSend()
	{
		ChildCount = 0;

		List<MyInfoRecvItemInfo> TempList = null;
		TempList = MyInfoRecvItemList.LMyInfoRecvItemList;
		
		// Walks from the end, so removing entry i never moves the entries before i that are still
		// to be visited.
		for(int i = TempList.Count - 1 ; i > -1; --i)
		{
			int cat = Convert.ToInt32(TempList[i].m_Parts);
			if(cat > 4 && cat < 9)
			{
				string key = TempList[i].IssueSeq;
				int listIndex = Convert.ToInt32(MyInfoRecvItemList.mHtMyItemList[key]);
				// The shift loop starts just past the removed entry's stored position, which
				// assumes the stored position equals its list index.
				listIndex += 1;
				for(int j = listIndex ; j < TempList.Count; ++j)
				{
					string seq = MyInfoRecvItemList.mHtMyItemList[TempList[j].IssueSeq].ToString();
					int seqIndex = Convert.ToInt32(seq);
					// Each later entry's stored position drops by one to match the shift Remove
					// causes: with positions 0 to 3 and entry 1 removed, entries stored as 2 and 3
					// become 1 and 2.
					MyInfoRecvItemList.mHtMyItemList[TempList[j].IssueSeq] = (seqIndex-1).ToString();//change
				}
				// The key is dropped only after the shift loop, because that loop needed the
				// removed entry's position.
				MyInfoRecvItemList.mHtMyItemList.Remove(key);
				MyInfoRecvItemList.hashIndex--;
				
				MyInfoRecvItemInfo info = TempList[i];
				// i stays valid after this removal because only entries at or after i move.
				TempList.Remove(info);
				
			}
		}//after remove item 5~8 (hair, upper, pants, accessory);
		
		cMyRoomPanel cRoomPanel	= GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>();
		GameObject index = cRoomPanel.CosPanel.transform.FindChild("UIGrid3").gameObject;
		
		// Destroy is deferred until the end of the frame, so childCount and GetChild(i) stay
		// stable across this loop.
		for (int i = 0; i < index.transform.childCount; i++)
		{
			GameObject.Destroy(index.transform.GetChild(i).gameObject);
		}
		
		PacketSender _packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// Sent only after both the list and the grid have been cleared.
		_packetSender.SendMainInfo(eScene.SCENE_ITEMCUSTOM_INFO);
		_packetSender.SendMyItemInfo("2", "Y", string.Empty);
	}
	
	/// <summary>
	/// Same pruning as DeleteAndSend, but it clears UIGrid4 under SkillPanel instead of the costume
	/// grid, and sends two item requests, "3" then "2".
	/// </summary>
	public void DeleteAndSendPenal4()
	{
		ChildCount = 0;

		List<MyInfoRecvItemInfo> TempList = null;
		TempList = MyInfoRecvItemList.LMyInfoRecvItemList;
		
		for(int i = TempList.Count - 1 ; i > -1; --i)
		{
			int cat = Convert.ToInt32(TempList[i].m_Parts);
			if(cat > 4 && cat < 9)
			{
				string key = TempList[i].IssueSeq;
				int listIndex = Convert.ToInt32(MyInfoRecvItemList.mHtMyItemList[key]);
				listIndex += 1;
				for(int j = listIndex ; j < TempList.Count; ++j)
				{
					string seq = MyInfoRecvItemList.mHtMyItemList[TempList[j].IssueSeq].ToString();
					int seqIndex = Convert.ToInt32(seq);
					MyInfoRecvItemList.mHtMyItemList[TempList[j].IssueSeq] = (seqIndex-1).ToString();//change
				}
				MyInfoRecvItemList.mHtMyItemList.Remove(key);
				MyInfoRecvItemList.hashIndex--;
				
				MyInfoRecvItemInfo info = TempList[i];
				TempList.Remove(info);
				
			}
		}//after remove item 5~8 (hair, upper, pants, accessory);
		
		cMyRoomPanel cRoomPanel	= GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>();
		GameObject index = cRoomPanel.SkillPanel.transform.FindChild("UIGrid4").gameObject;
		
		for (int i = 0; i < index.transform.childCount; i++)
		{
			GameObject.Destroy(index.transform.GetChild(i).gameObject);
		}
		
		PacketSender _packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		_packetSender.SendMainInfo(eScene.SCENE_ITEMCUSTOM_INFO);
		_packetSender.SendMyItemInfo("3", "Y", string.Empty);
		_packetSender.SendMyItemInfo("2", "Y", string.Empty);
	}
	
	
	/// <summary>
	/// Rebuilds the costume grid from scratch and refreshes cosSelectInfo. HashCostumeEx maps an
	/// ItemID to its position in costumeListEx, which supplies the icon and display name.
	/// </summary>
	public void CreatePrefab()
	{
		List<MyInfoRecvItemInfo> TempList = MyInfoRecvItemList.LMyInfoRecvItemList;
		List<TotalInfo> costumeList = SharedObject2.GetInstance().costumeListEx;
		Hashtable hCostumeTable = SharedObject2.GetInstance().HashCostumeEx;
		
		cMyRoomPanel cRoomPanel	= GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>();
		
		if(cRoomPanel.OCos.activeSelf == true)
		{
			cRoomPanel.ShowCosDurability();	
		}
		
		int listIndex = 0;
		// All four slot selections are blanked first, so a slot with no equipped item in the list
		// stays empty after the pass.
		cosSelectInfo.mHairSeq = string.Empty;
		cosSelectInfo.mHairName = string.Empty;
		cosSelectInfo.mUpperSeq = string.Empty;
		cosSelectInfo.mUpperName = string.Empty;
		cosSelectInfo.mPantsSeq = string.Empty;
		cosSelectInfo.mPantsName = string.Empty;
		cosSelectInfo.mAccessorySeq = string.Empty;
		cosSelectInfo.mAccessoryName = string.Empty;

		bool findHair = false;
		bool findUpper = false;
		bool findPants = false;
		

		GameObject index = null;

		index = GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>().CosPanel.transform.FindChild ("UIGrid3").gameObject;

		// The old blocks are only removed at the end of the frame, so for now they sit beside the
		// new ones added below.
		for (int i = 0; i < index.transform.childCount; i++)
		{
			GameObject.Destroy(index.transform.GetChild(i).gameObject);
		}
		
		for (int i = 0; i < TempList.Count; i++)
		{
			int cat = Convert.ToInt32(TempList[i].m_Parts);
			
			// Only upper (6) and pants (7) can reach the block-building code below, and only when
			// not equipped. Equipped ones fill the panel's fixed slots and skip the grid.
			if(cat == 6 || cat == 7)//upper or pants
			{
				// A Hashtable returns null for a missing ItemID, and Convert.ToInt32 turns null
				// into 0, so an unknown item uses the first costumeListEx entry.
				listIndex = Convert.ToInt32(hCostumeTable[TempList[i].ItemID]);	
				
				if(TempList[i].IsEquip == "Y")
				{
					if(cat == 6)
					{
						findUpper = true;
						cosSelectInfo.mUpperSeq = TempList[i].IssueSeq;
						cosSelectInfo.mUpperName = TempList[i].ItemID;
						cosSelectInfo.UpperEnchantLv = TempList[i].EnchantLV;

						// Slot visibility, the durability panel and the stored grade change only
						// while the costume tab is open, but the slot sprite is set either way.
						if(cRoomPanel.OCos.activeSelf == true)
						{
							cRoomPanel.Upper.SetActive(true);
							cRoomPanel.oItemSlot2.transform.FindChild("PanelDur").gameObject.SetActive(true);
							SharedObject2.GetInstance().m_EquipMyItemUpperGreade = TempList[i].ItemGrade;
						}										
						cRoomPanel.Upper.GetComponent<UISprite>().spriteName = costumeList[listIndex].ItemIcon;							
						continue;
					}
					
					else if(cat == 7)	
					{
						findPants = true;	
						cosSelectInfo.mPantsSeq = TempList[i].IssueSeq;
						cosSelectInfo.mPantsName = TempList[i].ItemID;	
						cosSelectInfo.PantsEnchantLv = TempList[i].EnchantLV;

						if(cRoomPanel.OCos.activeSelf == true)
						{
							cRoomPanel.Pants.SetActive(true);
							cRoomPanel.oItemSlot4.transform.FindChild("PanelDur").gameObject.SetActive(true);
							SharedObject2.GetInstance().m_EquipMyItemPantsGreade = TempList[i].ItemGrade;
						}
						cRoomPanel.Pants.GetComponent<UISprite>().spriteName = costumeList[listIndex].ItemIcon;						
						continue;
					}			
				}
			}
			else
			{
				// Hair (5) and accessory (8) only record the equipped item's name and never get a
				// grid block. All other categories are skipped here as well.
				if(cat == 5)//hair
				{
					if(TempList[i].IsEquip == "Y")
					{
						cosSelectInfo.mHairName = TempList[i].ItemID;
						findHair = true;
					}
				}
				else if(cat == 8)//accessory
				{
	                if(TempList[i].IsEquip == "Y")
	                {
						cosSelectInfo.mAccessoryName = TempList[i].ItemID;
	                }
				}
				continue;
			}
			
			GameObject PCosObject;
			
			// Each unequipped upper or pants piece gets one block under UIGrid3, named after its
			// ItemID, with unit scale and zero local position so the grid layout places it.
			PCosObject = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Myinfo_itemblock_costume"));	
			PCosObject.name = TempList[i].ItemID;
			PCosObject.transform.parent = index.transform;
			PCosObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			PCosObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			
			PCosObject.transform.FindChild ("NowDur").GetComponent<UILabel>().text = TempList[i].durability;
			PCosObject.transform.FindChild ("MaxDur").GetComponent<UILabel>().text = TempList[i].MaxDurability;
			PCosObject.transform.FindChild ("LabelDesc").gameObject.GetComponent<UILabel>().text = costumeList[listIndex].KName;//change name
			PCosObject.transform.FindChild ("LabelLV").gameObject.GetComponent<UILabel>().text = TempList[i].RequireLV;

			
			// The block gets the selection component and a CPrefabInfo holding the id, sequence,
			// category and enchant level of the entry.
			PCosObject.AddComponent<CMyItemPanelSelect>();			
			PCosObject.AddComponent<CPrefabInfo>();
			PCosObject.GetComponent<CPrefabInfo>().mID = TempList[i].ItemID;
			PCosObject.GetComponent<CPrefabInfo>().mSeq = TempList[i].IssueSeq;
			PCosObject.GetComponent<CPrefabInfo>().mCategory = TempList[i].m_Parts;
			PCosObject.GetComponent<CPrefabInfo>().EnchantLv = TempList[i].EnchantLV;

			
			PCosObject.transform.FindChild ("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = cRoomPanel.GradeName(TempList[i].ItemGrade);
			string lineName = string.Empty;
			string temp = cRoomPanel.GradeName(TempList[i].ItemGrade);
			// Maps the grade sprite name to a border sprite. Magic, and any name not listed, gives
			// an empty sprite name.
			switch(temp)
			{
				case "grade_normal" : lineName = "line_normal"; break;
				case "grade_magic" : lineName = string.Empty; break;
				case "grade_rare" : lineName = "line_rare"; break;
				case "grade_unique" : lineName = "line_unique"; break;
			}
			
			PCosObject.transform.FindChild ("GradeLine").gameObject.SetActive(false);
			PCosObject.transform.FindChild ("GradeLine").gameObject.SetActive(true);
			PCosObject.transform.FindChild ("GradeLine").gameObject.GetComponent<UISprite>().spriteName = lineName;
			
			// All four icon children are hidden first and only the one for this category is shown
			// again. Hair and accessory icons stay hidden because those categories never reach
			// here.
			PCosObject.transform.FindChild ("ItemHair").gameObject.SetActive(false);
			PCosObject.transform.FindChild ("ItemUpper").gameObject.SetActive(false);
			PCosObject.transform.FindChild ("ItemPants").gameObject.SetActive(false);
			PCosObject.transform.FindChild ("ItemAccessory").gameObject.SetActive(false);
			
			if(cat == 6)// upper
			{
				PCosObject.transform.FindChild ("ItemUpper").gameObject.SetActive(true);
				PCosObject.transform.FindChild ("ItemUpper").gameObject.GetComponent<UISprite>().spriteName = costumeList[listIndex].ItemIcon;	
			}
			else if(cat == 7) //pants
			{
				PCosObject.transform.FindChild ("ItemPants").gameObject.SetActive(true);
				PCosObject.transform.FindChild ("ItemPants").gameObject.GetComponent<UISprite>().spriteName = costumeList[listIndex].ItemIcon;	
			}
			
			ChildCount++;
		}
		
		// add empty slots
		int nCnt =  Convert.ToInt32(cosSelectInfo.inven.mOccupyInventory);
		int MnCnt =  Convert.ToInt32(cosSelectInfo.inven.mMaxInventory);
		
		// Blank blocks fill the remaining capacity: with 20 max and 12 occupied, 8 blocks named
		// yyy0 to yyy7 are added. A zero or negative difference adds none.
		int nResult = MnCnt - nCnt;
		
		index.SetActive(false);
		index.SetActive(true);
		for(int i = 0; i < nResult; ++i)
		{		
			GameObject PCosObject;
	
			PCosObject = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Myinfo_itemblock_costume"));	
			PCosObject.name = "yyy"+i.ToString();
			PCosObject.transform.parent = index.transform;
			PCosObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			PCosObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			
			// Blank blocks hide the durability, grade, description and level children along with
			// every category icon.
			PCosObject.transform.FindChild ("NowDur").gameObject.SetActive(false);
			PCosObject.transform.FindChild ("MaxDur").gameObject.SetActive(false);
			PCosObject.transform.FindChild ("DurSlash").gameObject.SetActive(false);
			
			PCosObject.transform.FindChild ("SpriteGrade").gameObject.SetActive(false);
			
			PCosObject.transform.FindChild ("LabelDesc").gameObject.SetActive(false);
			PCosObject.transform.FindChild ("LabelLV").gameObject.SetActive(false);
			PCosObject.transform.FindChild ("LabelLVFix").gameObject.SetActive(false);

			
			PCosObject.transform.FindChild ("ItemHair").gameObject.SetActive(false);
			PCosObject.transform.FindChild ("ItemUpper").gameObject.SetActive(false);
			PCosObject.transform.FindChild ("ItemPants").gameObject.SetActive(false);
			PCosObject.transform.FindChild ("ItemAccessory").gameObject.SetActive(false);
			
			// Removes any CMyItemPanelSelect the prefab carries, so blank slots lack the selection
			// component that item blocks are given.
			Destroy(PCosObject.GetComponent<CMyItemPanelSelect>());
			ChildCount++;
		}

		
		// One layout request covers both the item blocks and the blank blocks.
		index.GetComponent<UIGrid>().repositionNow = true;
	}
	
	/// <summary>
	/// Appends one extension block to the costume grid, unless no next extension is described (an
	/// empty mNextDesc).
	/// </summary>
	public void CreateExtendInven()
	{
		if(cosSelectInfo.inven.mNextDesc == string.Empty)
		{
			return;
		}
		
		ChildCount++;
		
			GameObject PInveObject;
			
			PInveObject = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Myinfo_itemblock_Plus"));	
			PInveObject.name = "zzz";
			PInveObject.transform.parent = GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>().CosPanel.transform.FindChild ("UIGrid3");
			PInveObject.transform.parent = GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>().CosPanel.transform.FindChild ("UIGrid3");
			PInveObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			PInveObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

			PInveObject.transform.FindChild ("LabelName").GetComponent<UILabel>().text = cosSelectInfo.inven.mNextDesc;
			PInveObject.transform.FindChild ("LavelPrice").GetComponent<UILabel>().text = cosSelectInfo.inven.mNextPrice;
			PInveObject.transform.FindChild ("Sprite (icon_cash)").gameObject.SetActive(false);
			PInveObject.transform.FindChild ("Sprite (icon_gold)").gameObject.SetActive(false);
			
			// Both currency icons were hidden above, so exactly one ends up visible: code "0"
			// shows cash, and any other value shows gold.
			if(cosSelectInfo.inven.mNextCurrncy == "0")
			{	
				PInveObject.transform.FindChild ("Sprite (icon_cash)").gameObject.SetActive(true);		
			}
			else
			{
				PInveObject.transform.FindChild ("Sprite (icon_gold)").gameObject.SetActive(true);		
			}
			
			PInveObject.AddComponent<CMyInfoInveMenu>();
	}
	
	/// <summary>
	/// Maps a grade code to an item-box sprite: "0" gives normal, "2" rare and "3" unique. "1",
	/// null and any other value fall back to normal.
	/// </summary>
	public string GetGradeIcon(string greade)
	{
		string temp = string.Empty;
		
		switch(greade)
		{
			case "0":
				temp = "itembox_normal";
			break;
			
			case "2":
				temp = "itembox_rare";
			break;
			
			case "3":
				temp = "itembox_unique";
			break;
			
			default:
				temp = "itembox_normal";
			break;
		}
	
		return temp;
	}
	
}
/// <summary>
/// Static record of the selected rod and float, covering id, sequence, durability, enchant, grade,
/// growth and synth level, plus temporary panel selection fields. cFishingEquip.CreatePrefab fills
/// the rod and float sequence, id and enchant fields from the item list.
/// </summary>
public static class equipSelectInfo
{
	/// <summary>
	/// Its occupied and max counts size the equipment grid's blank blocks, and its next-extension
	/// fields drive the equipment extension block.
	/// </summary>
	public static InventoryInfo inven;
	
	public static string mRodID = string.Empty;	
	public static string mRodSeq = string.Empty;
	public static string mRodDur = string.Empty;
	public static string mRodMaxDur = string.Empty;
	public static string RodEnchantLv = string.Empty;
	public static string m_RodGrade = string.Empty;	
	public static string m_RodMaxGrowth = string.Empty;
	public static string m_RodGrowOrEnch = string.Empty;
	public static string m_RodSynthLv = string.Empty;//synth_lev
	public static string m_FloatSynthLv = string.Empty;//synth_lev
	
	public static string mFloatName = string.Empty;
	public static string mFloatSeq = string.Empty;
	public static string mFloatDur = string.Empty;
	public static string mFloatMaxDur = string.Empty;
	public static string FloatEnchantLv = string.Empty;
	public static string m_FloatGreade = string.Empty;	
	public static string m_FloatMaxGrowth = string.Empty;
	public static string m_FloatGrowOrEnch = string.Empty;

	public static string mPanelTempName= string.Empty;
	public static string mTempEquipName= string.Empty;
	public static string mTempSeq= string.Empty;
	
	/// <summary>
	/// Clears only the two temporary panel fields; the rod and float fields keep their values.
	/// </summary>
	public static void init()
	{
		mPanelTempName = string.Empty;
		mTempSeq = string.Empty;
	}
}
