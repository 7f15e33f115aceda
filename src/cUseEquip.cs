/*
 * Fills the consumable section of the My Room panel. CreatePrefab turns the supply list into
 * blocks in UIGrid2. Equipped items with part 1, 2 or 3 go to the panel's line, bait and
 * ground-bait slots, the rest become grid blocks, and empty slots follow up to the inventory size.
 * CreateExtendInven adds the extension tile, and CreateCouponPrefab builds the coupon grid UIGrid5
 * padded to five slots. DeleteSupplyItem and DeleteAndSend drop part 1–3 entries from the shared
 * static lists, clear UIGrid2 and send fresh info requests.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class cUseEquip : MonoBehaviour {
	
	/// <summary>
	/// Counts blocks and tiles added since the last reset in DeleteSupplyItem or DeleteAndSend.
	/// </summary>
	private int ChildCount = 0;
	
	public cUseEquip()
	{		
		
	}
	void Start()
	{
		// Runs once, before the first Update.
		useSelectInfo.init();

	}

	/// <summary>
	/// The draggable panel is shown and its scroll reset only when the Use tab is active. The grid
	/// reposition request is made in either case.
	/// </summary>
	public void RePosition()
	{
		cMyRoomPanel parent					= GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel> ();
		if (parent.OUse.activeSelf) {
			parent.UsePanel.gameObject.SetActive (true);
			parent.UsePanel.GetComponent<UIDraggablePanel> ().ResetPosition ();
		}
		GameObject PenalGrid2			= parent.UsePanel.transform.FindChild ("UIGrid2").gameObject;
		PenalGrid2.GetComponent<UIGrid> ().repositionNow	= true;
	}

	/// <summary>
	/// When true, the next Update requests one grid reposition and clears the flag, so the layout
	/// runs once per setting.
	/// </summary>
	private bool NeedReposition = false;
	void Update()
	{
		if( NeedReposition ) 
		{
			cMyRoomPanel parent				= GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
			GameObject PenalGrid2			= parent.UsePanel.transform.FindChild("UIGrid2").gameObject;

			NeedReposition					= false;
			PenalGrid2.GetComponent<UIGrid>().repositionNow			= true;
		}
	}


	public void DeleteSupplyItem()
	{
		ChildCount							= 0;

		List<MyInfoRecvItemInfo>		m_MyInfoRecvList		= MyInfoRecvItemList.LMyInfoRecvItemList;
		List<MyInfoRecvSupplyItemInfo>		m_SupplyItemInfoList	= MyInfoRecvItemList.m_MyInfoRecvSupplyItemList;		

		// Walks from the end so that removing index i shifts only entries already visited. Every
		// entry with part 1, 2 or 3 is removed, so parts [1, 4, 3] leave [4].
		for( int i = m_SupplyItemInfoList.Count-1 ; i > -1 ; i-- )
		{
			int upgBox					= System.Convert.ToInt32( m_SupplyItemInfoList[i].m_Parts );
			if( upgBox > 0 && upgBox< 4 ) 
			{
				MyInfoRecvSupplyItemInfo	delItem		= m_SupplyItemInfoList[i];
				m_SupplyItemInfoList.Remove( delItem );
			}
		}

		cMyRoomPanel parent				= GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		GameObject PenalGrid2			= parent.UsePanel.transform.FindChild("UIGrid2").gameObject;

		// Destroy is deferred to the end of the frame, so childCount does not shrink during the
		// loop and every block is removed.
		for (int ii = 0; ii < PenalGrid2.transform.childCount; ii++) {
			GameObject.Destroy (PenalGrid2.transform.GetChild (ii).gameObject);
		}

		PacketSender packetSender		= GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// The second request passes "Y" and is sent only here, not by DeleteAndSend.
		packetSender.SendMainInfo(eScene.SCENE_MY_ROOM_INFO);
		packetSender.SendMyItemSupplyInfo("Y");
	}

	/// <summary>
	/// Removes part 1–3 entries from LMyInfoRecvItemList while keeping mHtMyItemList consistent.
	/// That table maps each IssueSeq to the entry's list index stored as text.
	/// </summary>
	public void DeleteAndSend()
	{
		ChildCount							= 0;
		List<MyInfoRecvItemInfo>		m_MyInfoRecvList		= MyInfoRecvItemList.LMyInfoRecvItemList;

		for( int i = m_MyInfoRecvList.Count-1 ; i > -1 ; i-- )
		{
			int upgBox					= System.Convert.ToInt32( m_MyInfoRecvList[i].m_Parts );
			if( upgBox > 0 && upgBox< 4 ) 
			{															// 현재 이벤트아이템인것만 골라내어 그 아이템의 Itemseq 의 위치 값을 String (ex> "67") 을 Int 로 전환
				string upSeq			= m_MyInfoRecvList[i].IssueSeq;
				int HashReturn			= System.Convert.ToInt32( MyInfoRecvItemList.mHtMyItemList[upSeq] );				
				
				HashReturn++;														// "67" 에서 하나증가한 Int "68" 을 Hashtable 에서 비교하기위해 다시 String "68" 로 전환
				// With five entries and the removed one stored as "2", entries at indexes 3 and 4
				// drop from "3" and "4" to "2" and "3". This matches their indexes once index 2 is
				// removed, and relies on each stored value equalling the list index.
				for( int erase = HashReturn; erase < m_MyInfoRecvList.Count; erase++ ) 
				{
					string stringSequence		= MyInfoRecvItemList.mHtMyItemList[m_MyInfoRecvList[erase].IssueSeq].ToString();					// "68" 번 Hashtable 의 ItemSeq 값을 작성
					int numSequence				= System.Convert.ToInt32( stringSequence );
					
					MyInfoRecvItemList.mHtMyItemList[m_MyInfoRecvList[erase].IssueSeq] 	= ( numSequence - 1 ).ToString();		// "67" 번 HashTable 값을 "68" 번 Hashtable 값으로 변경
				}																//	새로 작성한 Hashtable 값에다 1을 빼줘서 이벤트템의 위치번호를 변경(삭제 될 아이템이 없는것으로 변경)

				// The entry leaves the table, hashIndex and the list in the same pass, after the
				// indexes above it have been lowered.
				MyInfoRecvItemList.mHtMyItemList.Remove(upSeq);					// 특정 이벤트 아이템의 Hashtable 을 삭제한다.
				MyInfoRecvItemList.hashIndex--;									//	Hashtable 의 크기를 -1 조절한다

				MyInfoRecvItemInfo m_ex			= m_MyInfoRecvList[i];
				m_MyInfoRecvList.Remove( m_ex );								//	실제 리스트에서 삭제
			}
		}
		cMyRoomPanel parent				= GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		GameObject PenalGrid2			= parent.UsePanel.transform.FindChild("UIGrid2").gameObject;

		for (int ii = 0; ii < PenalGrid2.transform.childCount; ii++) {
			GameObject.Destroy (PenalGrid2.transform.GetChild (ii).gameObject);
		}

		PacketSender packetSender= GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// Only the main info is re-requested here.
		packetSender.SendMainInfo(eScene.SCENE_MY_ROOM_INFO);

	}

	/// <summary>
	/// Rebuilds UIGrid5 from m_MyCouponList. Old children are destroyed at frame end, and each
	/// coupon gets a block named by its ID, with its quantity in DurSlash and its ID as the icon
	/// sprite.
	/// </summary>
	public void CreateCouponPrefab()
	{
		List<MyCoupon>			mMyCouponList	= MyInfoRecvItemList.m_MyCouponList;
		
		cMyRoomPanel parent				= GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		GameObject PenalGrid			= parent.m_CouponPenal.transform.FindChild("UIGrid5").gameObject;
		for (int ii = 0; ii < PenalGrid.transform.childCount; ii++) {
			GameObject.Destroy (PenalGrid.transform.GetChild (ii).gameObject);
		}

		for( int i = 0 ; i < mMyCouponList.Count ; i++ )
		{
			GameObject instItemInfo		= (GameObject)Instantiate(Resources.Load ("2D/Prefebs/Myinfo_itemblock_Coupon"));			
			instItemInfo.name			= mMyCouponList[i].m_CouponID;
			instItemInfo.transform.parent			= PenalGrid.transform;
			instItemInfo.transform.localScale		= new Vector3(1, 1, 1);
			instItemInfo.transform.localPosition	= new Vector3(0, 0, 0);

			instItemInfo.transform.FindChild("MaxDur").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("NowDur").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("LabelLV").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("LabelLVFix").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("DurSlash").GetComponent<UILabel>().text			= mMyCouponList[i].m_CouponQty;
			instItemInfo.transform.FindChild("ItemCoupon").GetComponent<UISprite>().spriteName	= mMyCouponList[i].m_CouponID;
			instItemInfo.transform.FindChild("LabelDesc").gameObject.GetComponent<UILabel>().text= mMyCouponList[i].m_CouponName;
			instItemInfo.AddComponent<CMyItemPanelSelect>();

			instItemInfo.AddComponent<CPrefabInfo>();
			instItemInfo.GetComponent<CPrefabInfo>().mID= mMyCouponList[i].m_CouponID;
		}

		// Pads the grid to five slots. Three coupons give two empty slots named "yyy0" and "yyy1".
		// With five or more coupons the count is zero or negative, and the loop adds none.
		int genEmpty				= 5 - mMyCouponList.Count;			//5개 빈슬롯을 만들어 준다.
		for( int i = 0 ; i < genEmpty ; i++ )
		{
			GameObject instItemInfo		= (GameObject)Instantiate(Resources.Load ("2D/Prefebs/Myinfo_itemblock_Coupon"));			
			instItemInfo.name			= ("yyy"+i.ToString());
			instItemInfo.transform.parent			= PenalGrid.transform;
			instItemInfo.transform.localScale		= new Vector3(1, 1, 1);
			instItemInfo.transform.localPosition	= new Vector3(0, 0, 0);

			instItemInfo.transform.FindChild("NowDur").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("MaxDur").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("DurSlash").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("SpriteGrade").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("LabelDesc").gameObject.SetActive( false );
			
			instItemInfo.transform.FindChild("LabelLV").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("LabelLVFix").gameObject.SetActive( false );
			
			instItemInfo.transform.FindChild("ItemFishinggut").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("ItemBait").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("ItemGbait").gameObject.SetActive( false );
			
			// Empty slots lose the CMyItemPanelSelect component that real coupon blocks are given.
			GameObject.Destroy( instItemInfo.GetComponent<CMyItemPanelSelect>() );
			
			ChildCount					++;
		}
		
		PenalGrid.gameObject.GetComponent<UIGrid> ().repositionNow = true;
		
	}
	
	/// <summary>
	/// Adds blocks to UIGrid2 without clearing it. In this class only DeleteSupplyItem and
	/// DeleteAndSend clear that grid.
	/// </summary>
	public void CreatePrefab()
	{
		List<MyInfoRecvSupplyItemInfo>		m_MyInfoRecvList		= MyInfoRecvItemList.m_MyInfoRecvSupplyItemList;
		List<TotalInfo>			fishingSupplyList	= SharedObject2.GetInstance().supplyListEx;
		Hashtable				HashSupply			= SharedObject2.GetInstance().HashSupplyEx;

		cMyRoomPanel parent				= GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		parent.Accesory.SetActive(false);
		parent.Accesory.transform.parent.transform.parent.FindChild ("PanelDur").gameObject.SetActive (false);
		if (parent.OEquip.activeSelf || parent.OUse.activeSelf) {								// "장비" 메뉴, "소모" 메뉴일 경우만,
			parent.ShowUseDurability ();														// Equip & Use 하단에 장착아이템정보 보여준다
		}

		// The selected line, bait and ground-bait names and sequences are cleared first. The loop
		// sets only the names, and only for equipped items.
		int extra						= 0;
		useSelectInfo.mLineSeq			= string.Empty;
		useSelectInfo.mLineName			= string.Empty;
		useSelectInfo.mBaitName			= string.Empty;
		useSelectInfo.mBaitSeq			= string.Empty;
		
		useSelectInfo.mGBaitName		= string.Empty;
		useSelectInfo.mGBaitSeq			= string.Empty;

		GameObject PenalGrid				= GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().UsePanel.transform.FindChild("UIGrid2").gameObject;		// UsePanel 의 grid 를 활용하도록 하였음.

		for( int i = 0 ; i < m_MyInfoRecvList.Count ; i++ )
		{
			int upgBox		= System.Convert.ToInt32(m_MyInfoRecvList[i].m_Parts);
			// Only parts 1 to 3 are shown; any other part is skipped entirely.
			if( upgBox<1 || 3 < upgBox ) continue;
			
			// HashSupply maps the item ID to its index in supplyListEx, which supplies the icon
			// and the name.
			extra	= System.Convert.ToInt32(HashSupply[m_MyInfoRecvList[i].m_ItemID]);
			
			if(upgBox == 1)
			{
				// An equipped line fills the panel's line slot instead of the grid and creates no
				// block. Its slot, duration panel and stored grade are set only on the Equip or
				// Use tab, but its icon and grade frame are set on every tab.
				if(m_MyInfoRecvList[i].m_CurrEquiped == "Y")
				{
					useSelectInfo.mLineName				= m_MyInfoRecvList[i].m_ItemID;
					if (parent.OEquip.activeSelf || parent.OUse.activeSelf) {
						parent.FishingLine.SetActive ( true );
						parent.oItemSlot2.transform.FindChild ("PanelDur").gameObject.SetActive (true);
						SharedObject2.GetInstance ().m_EquipMyItemLineGreade	= m_MyInfoRecvList[i].m_ItemGrade;
					}
					parent.FishingLine.GetComponent<UISprite>().spriteName	= fishingSupplyList[extra].ItemIcon;

					parent.m_IconGrade2.GetComponent<UISprite>().spriteName	= GetGradeIcon( m_MyInfoRecvList[i].m_ItemGrade );
					continue;
				}
			}
			else if(upgBox == 2)
			{
				// Same as the line case for the bait slot, except that its grade is stored in
				// SharedObject2 on every tab.
				if(m_MyInfoRecvList[i].m_CurrEquiped == "Y")
				{
					useSelectInfo.mBaitName						= m_MyInfoRecvList[i].m_ItemID;
					if (parent.OEquip.activeSelf || parent.OUse.activeSelf) {
						parent.Bait.SetActive ( true );
						parent.oItemSlot4.transform.FindChild ("PanelDur").gameObject.SetActive (true);
					}
					parent.Bait.GetComponent<UISprite>().spriteName				= fishingSupplyList[extra].ItemIcon;

					// 미끼등급 설정
					parent.m_IconGrade4.GetComponent<UISprite >().spriteName	= GetGradeIcon( m_MyInfoRecvList[i].m_ItemGrade );
					SharedObject2.GetInstance().m_EquipMyItemBaitGreade = m_MyInfoRecvList[i].m_ItemGrade;

					
					continue;
				}
			}
			else if(upgBox == 3)
			{
				// Same as the bait case for the ground-bait slot.
				if(m_MyInfoRecvList[i].m_CurrEquiped == "Y")
				{
					useSelectInfo.mGBaitName					= m_MyInfoRecvList[i].m_ItemID;
					if (parent.OEquip.activeSelf || parent.OUse.activeSelf) {
						parent.GroundBait.SetActive ( true );
						parent.oItemSlot5.transform.FindChild ("PanelDur").gameObject.SetActive (true);
					}
					parent.GroundBait.GetComponent<UISprite>().spriteName		= fishingSupplyList[extra].ItemIcon;

					// 집어등 등업
					parent.m_IconGrade5.GetComponent<UISprite >().spriteName	= GetGradeIcon( m_MyInfoRecvList[i].m_ItemGrade );
					SharedObject2.GetInstance().m_EquipMyItemGBaitGreade = m_MyInfoRecvList[i].m_ItemGrade;
					continue;
				}
			}
			GameObject instItemInfo		= (GameObject)Instantiate(Resources.Load ("2D/Prefebs/Myinfo_itemblock_supply"));			
			instItemInfo.name				= m_MyInfoRecvList[i].m_ItemID;
			instItemInfo.transform.parent			= PenalGrid.transform;
			instItemInfo.transform.localScale		= new Vector3(1, 1, 1);
			instItemInfo.transform.localPosition	= new Vector3(0, 0, 0);

			instItemInfo.transform.FindChild("MaxDur").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("NowDur").gameObject.SetActive( false );
			
			Hashtable KorTable					= CConvertKorean.KoreaHashTable;
			// A quantity of "-1" shows a fixed localized text from KorTable instead of a number.
			if (m_MyInfoRecvList[i].m_Qty == "-1") {
				instItemInfo.transform.FindChild("DurSlash").GetComponent<UILabel>().text			= KorTable["14"].ToString();
			} else {
				instItemInfo.transform.FindChild("DurSlash").GetComponent<UILabel>().text			= m_MyInfoRecvList[i].m_Qty;
			}

			instItemInfo.transform.FindChild("LabelDesc").gameObject.GetComponent<UILabel>().text= fishingSupplyList[extra].KName;
			instItemInfo.transform.FindChild("LabelLV").gameObject.GetComponent<UILabel>().text		= m_MyInfoRecvList[i].m_ReqLev;

			instItemInfo.transform.FindChild("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName	= parent.GradeName(m_MyInfoRecvList[i].m_ItemGrade);
			string tmp								= string.Empty;
			// Grade names map to line sprites. Magic and any unlisted name leave the sprite name
			// empty.
			switch(parent.GradeName(m_MyInfoRecvList[i].m_ItemGrade))
			{
			case "grade_normal":
				tmp                                 = "line_normal";
				break;
			case "grade_magic":
				tmp                                 = string.Empty;
				break;
			case "grade_rare":
				tmp                                 = "line_rare";
				break;
			case "grade_unique":
				tmp                                 = "line_unique";
				break;
			}
			// The off/on toggle comes before the sprite name is set.
			instItemInfo.transform.FindChild("GradeLine").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("GradeLine").gameObject.SetActive( true );
			instItemInfo.transform.FindChild("GradeLine").gameObject.GetComponent<UISprite>().spriteName= tmp;
			
			instItemInfo.transform.FindChild("ItemFishinggut").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("ItemBait").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("ItemGbait").gameObject.SetActive( false );
			instItemInfo.AddComponent<CMyItemPanelSelect>();
			
			instItemInfo.AddComponent<CPrefabInfo>();
			instItemInfo.GetComponent<CPrefabInfo>().mID		= m_MyInfoRecvList[i].m_ItemID;
			instItemInfo.GetComponent<CPrefabInfo>().mCategory	= m_MyInfoRecvList[i].m_Parts;
			
			// Exactly one icon child, chosen by part, is shown after all three were hidden above.
			if(upgBox == 1)
			{
				instItemInfo.transform.FindChild("ItemFishinggut").gameObject.SetActive( true );
				instItemInfo.transform.FindChild("ItemFishinggut").GetComponent<UISprite>().spriteName= fishingSupplyList[extra].ItemIcon;
			}
			else if(upgBox == 2)
			{
				instItemInfo.transform.FindChild("ItemBait").gameObject.SetActive( true );
				instItemInfo.transform.FindChild("ItemBait").gameObject.GetComponent<UISprite>().spriteName	= fishingSupplyList[extra].ItemIcon;
			}
			else if(upgBox == 3)
			{
				instItemInfo.transform.FindChild("ItemGbait").gameObject.SetActive( true );
				instItemInfo.transform.FindChild("ItemGbait").gameObject.GetComponent<UISprite>().spriteName	= fishingSupplyList[extra].ItemIcon;
			}

			ChildCount					++;
		}
		
		// Empty slots fill the gap between occupied and maximum inventory, regardless of how many
		// blocks the loop made. For example, 30 max and 22 occupied give 8 slots. If occupied is
		// at or above max, no slot is added.
		int possesion					= System.Convert.ToInt32(useSelectInfo.inven.mOccupyInventory);
		int maxPossesion				= System.Convert.ToInt32(useSelectInfo.inven.mMaxInventory);
		int genEmpty					= maxPossesion - possesion;
		for( int i = 0 ; i < genEmpty ; i++ )
		{
			GameObject instItemInfo		= (GameObject)Instantiate(Resources.Load ("2D/Prefebs/Myinfo_itemblock_supply"));			
			instItemInfo.name			= ("yyy"+i.ToString());
			instItemInfo.transform.parent			= PenalGrid.transform;
			instItemInfo.transform.localScale		= new Vector3(1, 1, 1);
			instItemInfo.transform.localPosition	= new Vector3(0, 0, 0);

			instItemInfo.transform.FindChild("NowDur").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("MaxDur").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("DurSlash").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("SpriteGrade").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("LabelDesc").gameObject.SetActive( false );
			
			instItemInfo.transform.FindChild("LabelLV").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("LabelLVFix").gameObject.SetActive( false );
			
			instItemInfo.transform.FindChild("ItemFishinggut").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("ItemBait").gameObject.SetActive( false );
			instItemInfo.transform.FindChild("ItemGbait").gameObject.SetActive( false );
			
			GameObject.Destroy( instItemInfo.GetComponent<CMyItemPanelSelect>() );
			
			ChildCount					++;
		}
	}
	
	/// <summary>
	/// Adds the "zzz" inventory-extension tile to UIGrid2, but only while a next extension
	/// description exists.
	/// </summary>
	public void CreateExtendInven()
	{
		if( useSelectInfo.inven.mNextDesc == string.Empty ) return;
		
		ChildCount++;
		
		
		GameObject instItemInfo		= (GameObject)Instantiate(Resources.Load ("2D/Prefebs/Myinfo_itemblock_Plus"));			
		instItemInfo.name				= ("zzz");
		instItemInfo.transform.parent			= GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().UsePanel.transform.FindChild("UIGrid2");
		instItemInfo.transform.localScale		= new Vector3(1, 1, 1);
		instItemInfo.transform.localPosition	= new Vector3(0, 0, 0);
		
		instItemInfo.transform.FindChild("LabelName").GetComponent<UILabel>().text		= useSelectInfo.inven.mNextDesc;
		instItemInfo.transform.FindChild("LavelPrice").GetComponent<UILabel>().text		= useSelectInfo.inven.mNextPrice;

		instItemInfo.transform.FindChild("Sprite (icon_cash)").gameObject.SetActive( false );
		instItemInfo.transform.FindChild("Sprite (icon_gold)").gameObject.SetActive( false );
		
		// Currency "0" shows the cash icon; every other value shows the gold icon.
		if( useSelectInfo.inven.mNextCurrncy == "0" )
		{
			instItemInfo.transform.FindChild("Sprite (icon_cash)").gameObject.SetActive( true );			
		}
		else				//golds
		{
			instItemInfo.transform.FindChild("Sprite (icon_gold)").gameObject.SetActive( true );			
		}
		
		instItemInfo.AddComponent<CMyInfoInveMenu>();
		
	}
	
	/// <summary>
	/// Maps a grade code to an item-box frame. "2" and "3" get the rare and unique frames. "0", "1"
	/// and any other value, including null, get the normal frame.
	/// </summary>
	public string GetGradeIcon( string greade )
	{
		string mIcon		= string.Empty;
		switch (greade) {
		case "0" :
			mIcon	= "itembox_normal";
			break;
		case "2" :
			mIcon	= "itembox_rare";
			break;
		case "3" :
			mIcon	= "itembox_unique";
			break;
		default :
			mIcon	= "itembox_normal";
			break;
		}
		return mIcon;
	}

}
