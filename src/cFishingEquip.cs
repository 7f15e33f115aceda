/*
 * Rebuilds the equipment tab of the my-room panel for rods (category 0) and floats (category 4)
 * from the shared received-item list. CreatePrefab puts the equipped rod and float into the
 * panel's fixed slots with grade box icons and records them in equipSelectInfo. It then adds a
 * grid block per unequipped rod or float, plus blank blocks up to the capacity in
 * equipSelectInfo.inven. DeleteAndSend removes those two categories from the list and its index
 * table, clears the grid and sends refresh requests through PacketSender. RePosition raises a flag
 * that Update turns into a grid layout request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class cFishingEquip : MonoBehaviour {
	/// <summary>
	/// Reset by DeleteAndSend and raised once for each block that CreatePrefab and
	/// CreateExtendInven add.
	/// </summary>
	private int ChildCount;
	/// <summary>
	/// Set by RePosition and cleared by Update, which defers the grid layout request to this
	/// component's next Update.
	/// </summary>
	private bool NeedReposition;
	
	// Use this for initialization
	void Start() {
        equipSelectInfo.init();
	}

	
	/// <summary>
	/// Unlike cCostumeEquip.RePosition, the layout is not requested here; it is left to Update
	/// through NeedReposition.
	/// </summary>
	public void RePosition()
	{
		cMyRoomPanel cRoomPanel	= GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>();
		
		if (cRoomPanel.OEquip.activeSelf == true)
		{
			cRoomPanel.EquipPanel.gameObject.SetActive(true);
            cRoomPanel.EquipPanel.GetComponent<UIDraggablePanel>().ResetPosition();
		}
		
		GameObject index = cRoomPanel.EquipPanel.transform.FindChild("UIGrid").gameObject;
		NeedReposition = true;
	}

	// Update is called once per frame
	void Update () 
	{
		
		if(NeedReposition == true)
		{
			cMyRoomPanel cRoomPanel	= GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>();
			GameObject index = cRoomPanel.EquipPanel.transform.FindChild("UIGrid").gameObject;
			
			// Cleared before the request, so one raise gives one layout pass.
			NeedReposition = false;
			index.GetComponent<UIGrid>().repositionNow = true;
			
		}
		
	}
	
	
	/// <summary>
	/// Same backward pruning as the costume version, here for categories "0" and "4" compared as
	/// exact strings. It then clears UIGrid under EquipPanel and sends the my-room scene request
	/// and item request "0".
	/// </summary>
	public void DeleteAndSend()
	{
		ChildCount = 0;

		List<MyInfoRecvItemInfo> TempList = null;
		TempList = MyInfoRecvItemList.LMyInfoRecvItemList;

		for(int i = TempList.Count-1; i > -1; --i)
		{
            if(TempList[i].m_Parts == "0" || TempList[i].m_Parts == "4")
			{
                string key = TempList[i].IssueSeq;
                int listIndex = Convert.ToInt32(MyInfoRecvItemList.mHtMyItemList[key]);
                listIndex += 1;
                // Later entries' stored positions shift down by one to follow the removal, so the
                // table still matches list indices.
                for(int j = listIndex; j < TempList.Count; ++j)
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
        }//after remove item 0(rod), 4(float);
        
        cMyRoomPanel cRoomPanel	= GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>();
        GameObject index = cRoomPanel.EquipPanel.transform.FindChild("UIGrid").gameObject;

		// Destroy is deferred to the end of the frame, so this index-based loop sees a stable
		// child count.
		for (int i = 0; i < index.transform.childCount; i++)
		{
			GameObject.Destroy(index.transform.GetChild(i).gameObject);
		}

		PacketSender _packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		_packetSender.SendMainInfo(eScene.SCENE_MY_ROOM_INFO);
		_packetSender.SendMyItemInfo("0", "Y", string.Empty);
	}
	
	
	/// <summary>
	/// equipListEx and HashEquipEx play the same roles as the costume list and table: ItemID to
	/// position, then position to icon and name.
	/// </summary>
	public void CreatePrefab()
	{
		List<MyInfoRecvItemInfo> TempList = MyInfoRecvItemList.LMyInfoRecvItemList;
		List<TotalInfo> equipList = SharedObject2.GetInstance().equipListEx;
		Hashtable hEquipTable = SharedObject2.GetInstance().HashEquipEx;
		
		cMyRoomPanel cRoomPanel	= GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>();
		// Durability shows when either the equip or the use tab is open; the same two-tab test
		// gates slot visibility below.
		if(cRoomPanel.OEquip.activeSelf == true || cRoomPanel.OUse.activeSelf == true)
		{
			cRoomPanel.ShowEquipDurability();	
		}
		
		int listIndex = 0;
		
		bool findRod = false;

		GameObject index = null;
		
		index = GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>().EquipPanel.transform.FindChild ("UIGrid").gameObject;
			
		for (int i = 0; i < index.transform.childCount; i++)
		{
			GameObject.Destroy(index.transform.GetChild(i).gameObject);
		}
		
		for (int i = 0; i < TempList.Count; i++)
		{
			int cat = Convert.ToInt32(TempList[i].m_Parts);
            // Only rods (0) and floats (4) pass this switch; every other category skips to the
            // next entry.
            switch (cat)
            {
                case 0:
                    break;
                case 4:
                    break;
                default:
                    continue;
            }
				// A missing ItemID gives null from the Hashtable, which Convert.ToInt32 turns into
				// 0, so the first equipListEx entry is used.
				listIndex = Convert.ToInt32(hEquipTable[TempList[i].ItemID]);	
				
				// Equipped rods and floats fill the panel's fixed slots and skip the grid; only
				// unequipped ones fall through to become blocks.
				if(TempList[i].IsEquip == "Y")
				{
					if(cat == 0)
					{
						findRod = true;
						equipSelectInfo.mRodSeq = TempList[i].IssueSeq;
						equipSelectInfo.mRodID = TempList[i].ItemID;
						equipSelectInfo.RodEnchantLv = TempList[i].EnchantLV;

						if(cRoomPanel.OEquip.activeSelf == true || cRoomPanel.OUse.activeSelf == true)
						{
							cRoomPanel.Rod.SetActive(true);
							cRoomPanel.oItemSlot1.transform.FindChild("PanelDur").gameObject.SetActive(true);
							SharedObject2.GetInstance().m_EquipMyItemRodGreade = TempList[i].ItemGrade;
						}										
						cRoomPanel.Rod.GetComponent<UISprite>().spriteName = equipList[listIndex].ItemIcon;		
						// Box icon for the rod slot from GetGradeIcon; the float uses
						// m_IconGrade3.
						cRoomPanel.m_IconGrade1.GetComponent<UISprite>().spriteName = GetGradeIcon(TempList[i].ItemGrade);
						continue;
					}
					
					else if(cat == 4)	// Float(Cork)
					{
						equipSelectInfo.mFloatSeq = TempList[i].IssueSeq;
						equipSelectInfo.mFloatName = TempList[i].ItemID;	
						equipSelectInfo.FloatEnchantLv = TempList[i].EnchantLV;

						if(cRoomPanel.OEquip.activeSelf == true || cRoomPanel.OUse.activeSelf == true)
						{
							cRoomPanel.Float.SetActive(true);
							cRoomPanel.oItemSlot3.transform.FindChild("PanelDur").gameObject.SetActive(true);
							SharedObject2.GetInstance().m_EquipMyItemFloatGreade = TempList[i].ItemGrade;
						}
						cRoomPanel.Float.GetComponent<UISprite>().spriteName = equipList[listIndex].ItemIcon;		
						cRoomPanel.m_IconGrade3.GetComponent<UISprite>().spriteName = GetGradeIcon(TempList[i].ItemGrade);
						continue;
					}			
				}
			
			// One block per unequipped rod or float, named after its ItemID, with unit scale and
			// zero local position so the grid layout places it.
			GameObject PEquipObject = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Myinfo_itemblock_equip"));	
			PEquipObject.name = TempList[i].ItemID;
			PEquipObject.transform.parent = index.transform;
			PEquipObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			PEquipObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			
			PEquipObject.transform.FindChild ("NowDur").GetComponent<UILabel>().text = TempList[i].durability;
			PEquipObject.transform.FindChild ("MaxDur").GetComponent<UILabel>().text = TempList[i].MaxDurability;
			PEquipObject.transform.FindChild ("LabelDesc").gameObject.GetComponent<UILabel>().text = equipList[listIndex].KName;//change name
			
			PEquipObject.transform.FindChild ("LabelLV").gameObject.GetComponent<UILabel>().text = TempList[i].RequireLV;
			
			UIPanel uiPanel = PEquipObject.GetComponent<UIPanel>();
			if(uiPanel)
				Destroy(uiPanel);
			PEquipObject.AddComponent<CMyItemPanelSelect>();
			
			PEquipObject.AddComponent<CPrefabInfo>();
			PEquipObject.GetComponent<CPrefabInfo>().mID = TempList[i].ItemID;
			PEquipObject.GetComponent<CPrefabInfo>().mSeq = TempList[i].IssueSeq;;
			PEquipObject.GetComponent<CPrefabInfo>().mCategory = TempList[i].m_Parts;
			PEquipObject.GetComponent<CPrefabInfo>().EnchantLv = TempList[i].EnchantLV;
			
			
			// Bind "1" shows the txt_mine marker; any other value hides it.
			if(TempList[i].Bind == "1")
			{	
				PEquipObject.transform.FindChild ("Sprite (txt_mine)").gameObject.SetActive(true);		
			}
			else
			{
				PEquipObject.transform.FindChild ("Sprite (txt_mine)").gameObject.SetActive(false);		
			}
			
			PEquipObject.transform.FindChild ("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = cRoomPanel.GradeName(TempList[i].ItemGrade);
			string lineName = string.Empty;
			string temp = cRoomPanel.GradeName(TempList[i].ItemGrade);
			// Magic, and any grade name not listed, leaves the border sprite name empty.
			switch(temp)
			{
				case "grade_normal" : lineName = "line_normal"; break;
				case "grade_magic" : lineName = string.Empty; break;
				case "grade_rare" : lineName = "line_rare"; break;
				case "grade_unique" : lineName = "line_unique"; break;
			}
			
			PEquipObject.transform.FindChild ("GradeLine").gameObject.SetActive(false);
			PEquipObject.transform.FindChild ("GradeLine").gameObject.SetActive(true);
			PEquipObject.transform.FindChild ("GradeLine").gameObject.GetComponent<UISprite>().spriteName = lineName;

			// Both icons are hidden and only the one for this category is shown again.
			PEquipObject.transform.FindChild ("ItemRod").gameObject.SetActive(false);
			PEquipObject.transform.FindChild ("ItemFloat").gameObject.SetActive(false);

			if(cat == 0)// Rod
			{
				PEquipObject.transform.FindChild ("ItemRod").gameObject.SetActive(true);
				PEquipObject.transform.FindChild ("ItemRod").gameObject.GetComponent<UISprite>().spriteName = equipList[listIndex].ItemIcon;	
			}
			else if(cat == 4) // Float(Cork)
			{
				PEquipObject.transform.FindChild ("ItemFloat").gameObject.SetActive(true);
				PEquipObject.transform.FindChild ("ItemFloat").gameObject.GetComponent<UISprite>().spriteName = equipList[listIndex].ItemIcon;	
			}
			
			ChildCount++;
		}
		
		
		int nCnt =  Convert.ToInt32(equipSelectInfo.inven.mOccupyInventory);
		int MnCnt =  Convert.ToInt32(equipSelectInfo.inven.mMaxInventory);
		
		int nResult = MnCnt - nCnt;
		// Stores the index of the last blank block: with max 20 and occupied 12 there are 8
		// blanks, yyy0 to yyy7, and 7 is stored. With no free space it becomes -1 or lower.
		SharedObject2.GetInstance().LastEquipEmptySlotNum = nResult-1;
		index.SetActive(false);
		index.SetActive(true);
		for(int i = 0; i < nResult; ++i)
		{		
			GameObject PEquipObject;
			PEquipObject = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Myinfo_itemblock_equip"));	
			PEquipObject.name = "yyy"+i.ToString();
			PEquipObject.transform.parent = index.transform;
			PEquipObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			PEquipObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			
			PEquipObject.transform.FindChild ("NowDur").gameObject.SetActive(false);
			PEquipObject.transform.FindChild ("MaxDur").gameObject.SetActive(false);
			PEquipObject.transform.FindChild ("DurSlash").gameObject.SetActive(false);
			
			PEquipObject.transform.FindChild ("Sprite (txt_mine)").gameObject.SetActive(false);
			PEquipObject.transform.FindChild ("SpriteGrade").gameObject.SetActive(false);
			
			PEquipObject.transform.FindChild ("LabelDesc").gameObject.SetActive(false);
			PEquipObject.transform.FindChild ("LabelLV").gameObject.SetActive(false);
			PEquipObject.transform.FindChild ("LabelLVFix").gameObject.SetActive(false);

			
			PEquipObject.transform.FindChild ("ItemRod").gameObject.SetActive(false);
			PEquipObject.transform.FindChild ("ItemFloat").gameObject.SetActive(false);
			
			// Blank slots lose any CMyItemPanelSelect the prefab carries, unlike item blocks,
			// which are given one.
			Destroy(PEquipObject.GetComponent<CMyItemPanelSelect>());
			ChildCount++;
		}
		
		index.GetComponent<UIGrid>().repositionNow = true;
	}
	
	/// <summary>
	/// Appends one extension block to the equipment grid unless mNextDesc is empty. Currency "0"
	/// shows the cash icon; any other value shows gold.
	/// </summary>
	public void CreateExtendInven()
	{
		if(equipSelectInfo.inven.mNextDesc == string.Empty)
		{
			return;
		}
		
		ChildCount++;
		
			GameObject PInveObject;
			
			PInveObject = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Myinfo_itemblock_Plus"));	
			PInveObject.name = "zzzz99";
            PInveObject.transform.parent = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().EquipPanel.transform.FindChild("UIGrid");
			PInveObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			PInveObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			cMyRoomPanel cRoomPanel	= GameObject.Find ("MyInfoManager").GetComponent<cMyRoomPanel>();
			PInveObject.transform.FindChild ("LabelName").GetComponent<UILabel>().text = equipSelectInfo.inven.mNextDesc;
			PInveObject.transform.FindChild ("LavelPrice").GetComponent<UILabel>().text = equipSelectInfo.inven.mNextPrice;
			PInveObject.transform.FindChild ("Sprite (icon_cash)").gameObject.SetActive(false);
			PInveObject.transform.FindChild ("Sprite (icon_gold)").gameObject.SetActive(false);
			if(equipSelectInfo.inven.mNextCurrncy == "0")
			{	
				PInveObject.transform.FindChild ("Sprite (icon_cash)").gameObject.SetActive(true);		
			}
			else
			{
				PInveObject.transform.FindChild ("Sprite (icon_gold)").gameObject.SetActive(true);		
			}
			
			PInveObject.AddComponent<CMyInfoInveMenu>();	
	}
	
	public string GetGradeIcon(string greade)
	{
		// 아이템 등급을 체크하여 아이템 박스의 이미지를 반환 한다.
		string temp = string.Empty;
		
		// Grade "1" has no case of its own and falls to the default, so it shares the normal box
		// with "0".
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
