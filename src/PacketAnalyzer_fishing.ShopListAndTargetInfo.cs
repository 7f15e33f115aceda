/*
 * Handles three JSON server replies for a fishing game client: an item-detail list for a shop
 * product, a shop product list, and another player's profile. Each handler parses the string with
 * LitJson's JsonMapper into a typed packet. It then picks a branch from flags and the SendScene
 * value held in the SharedObject2 singleton, so those must already be set when the reply arrives.
 * Branches copy packet fields, mostly converted to strings, into static or scene-held stores such
 * as LevUpShopDataInfo, CMyShopManager, CCharacterStatusInfo and FriendEquipData, and only then
 * call the UI method that reads that store. Scene objects are found by name with GameObject.Find,
 * so the named objects must exist in the loaded scene.
 */
using System;
using System.Net.Sockets;
using UnityEngine;
using System.Security.Cryptography;
using LitJson;

public partial class PacketAnalyzer_fishing : MonoBehaviour {
	/// <summary>
	/// Branch order decides the target: m_LevUpShop is tested before g_AutoBaitShop, and only when
	/// both are false is the reply treated as a my-shop detail. In the first two branches a
	/// non-empty reply also sends a follow-up detail request for its first item with false as the
	/// second argument.
	/// </summary>
	private void RecvShopItemDetailOK(string newpacket) 
	{
		ProdItemListOK packet = JsonMapper.ToObject<ProdItemListOK>(newpacket);
		// Looked up once before branching because three branches send a request through it; the
		// lookup runs even in a branch that ends up not sending.
		PacketSender Sender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();


		if (SharedObject2.GetInstance().m_LevUpShop == true)
		{
			ShowLevupShop _LevupShop = GameObject.Find("SceneManager").GetComponent<ShowLevupShop>();


			// Cleared first so the list holds only this reply's items, which ShowLevShopDetail
			// reads at the end of this branch.
			LevUpShopDataInfo.LevUpShopItemDetailList.Clear();
			// Every field is stored as a string via ToString, so consumers of
			// LevShopItemDetailData must parse numbers themselves.
			for (int i=0;i<packet.prod_item_list.Count;i++)
			{
				LevShopItemDetailData Data = new LevShopItemDetailData();
				Data.m_ItemID = packet.prod_item_list[i].item_id.ToString();
				Data.m_KItemName = packet.prod_item_list[i].k_name.ToString();
				Data.m_EItemName = packet.prod_item_list[i].e_name.ToString();
				Data.m_Qty = packet.prod_item_list[i].qty.ToString();
				Data.m_ReqLev = packet.prod_item_list[i].req_lvl.ToString();
				Data.m_Parts = packet.prod_item_list[i].parts.ToString();
				Data.m_ItemGrade = packet.prod_item_list[i].item_grade.ToString();
				Data.m_Sex = packet.prod_item_list[i].gender.ToString();			
				Data.m_MaxDur = packet.prod_item_list[i].max_dur.ToString();
				Data.m_BindType = packet.prod_item_list[i].bind_type.ToString();
				Data.m_GrowOrEnchant = packet.prod_item_list[i].grow_or_ench.ToString();
				Data.m_MaxGrowth = packet.prod_item_list[i].max_growth.ToString();
				LevUpShopDataInfo.LevUpShopItemDetailList.Add(Data);		
			}
			
			// Guard keeps the [0] index from throwing on an empty reply; with three items, only
			// the first item's id is requested.
			if(packet.prod_item_list.Count!=0)
			{
				Sender.SendShopItemDetailInfo(packet.prod_item_list[0].item_id.ToString(), false);
			}
			// Called even when the reply was empty, in which case it shows the cleared list.
			_LevupShop.ShowLevShopDetail();
		}
		else if(SharedObject2.GetInstance().g_AutoBaitShop == true)
		{
			for (int i=0;i<packet.prod_item_list.Count;i++)
			{
				LevShopItemDetailData Data = new LevShopItemDetailData();
				Data.m_ItemID = packet.prod_item_list[i].item_id.ToString();
				Data.m_KItemName = packet.prod_item_list[i].k_name.ToString();
				Data.m_EItemName = packet.prod_item_list[i].e_name.ToString();
				Data.m_Qty = packet.prod_item_list[i].qty.ToString();
				Data.m_ReqLev = packet.prod_item_list[i].req_lvl.ToString();
				Data.m_Parts = packet.prod_item_list[i].parts.ToString();
				Data.m_ItemGrade = packet.prod_item_list[i].item_grade.ToString();
				Data.m_Sex = packet.prod_item_list[i].gender.ToString();			
				Data.m_MaxDur = packet.prod_item_list[i].max_dur.ToString();
				Data.m_BindType = packet.prod_item_list[i].bind_type.ToString();
				Data.m_GrowOrEnchant = packet.prod_item_list[i].grow_or_ench.ToString();
				Data.m_MaxGrowth = packet.prod_item_list[i].max_growth.ToString();
			
			}
		    // Same first-item follow-up request as the level-up branch, guarded against an empty
		    // list.
		    if(packet.prod_item_list.Count!=0)
			{
				Sender.SendShopItemDetailInfo(packet.prod_item_list[0].item_id.ToString(), false);
			}
			// GameObject.Find returns null when no object has that name, and Unity's bool
			// conversion then skips the popup.
			if(GameObject.Find("Item_AutoBite_Shop"))
			{
				GameObject.Find("Item_AutoBite_Shop").GetComponent<CreateAutoBaitShop>().ShowBuyPopUp();
			}
		}
		else
		{
			// Looked up by name without a null check, so this branch requires a MyShopManager
			// object in the scene.
			CMyShopManager _MyShopMgr = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
			
			string prodId = SharedObject2.GetInstance().prod_id;
			// LShopDetail and mHtDetailItemID are cleared together so the id-to-index map always
			// matches positions in the list.
			_MyShopMgr.LShopDetail.Clear();
			_MyShopMgr.mHtDetailItemID.Clear();
			int index = 0;
			for (int i=0;i<packet.prod_item_list.Count;i++)
			{
				MyShopDetailInfo newInfo = new MyShopDetailInfo();
				newInfo.ItemId = packet.prod_item_list[i].item_id.ToString();
				// Maps each item id to its position in LShopDetail as a string; items A then B
				// give A→"0" and B→"1". index advances in step with each Add below.
				_MyShopMgr.mHtDetailItemID[newInfo.ItemId] = index.ToString();
				index++;
				newInfo.KName = packet.prod_item_list[i].k_name.ToString();
				newInfo.EName = packet.prod_item_list[i].e_name.ToString();
				newInfo.Qty = packet.prod_item_list[i].qty.ToString();
				newInfo.NeedLV = packet.prod_item_list[i].req_lvl.ToString();
				newInfo.m_Parts = packet.prod_item_list[i].parts.ToString();
				newInfo.Grade = packet.prod_item_list[i].item_grade.ToString();
				newInfo.Gender = packet.prod_item_list[i].gender.ToString();			
				newInfo.MaxDur = packet.prod_item_list[i].max_dur.ToString();
				newInfo.BindType = packet.prod_item_list[i].bind_type.ToString();
				newInfo.m_GrowOrEnchant = packet.prod_item_list[i].grow_or_ench.ToString();

				// These singleton fields are overwritten on every pass, so after the loop they
				// describe the last item in the reply; an empty reply leaves the previous values
				// in place.
				SharedObject2.GetInstance().currentItemGender = newInfo.Gender;
				SharedObject2.GetInstance().currentItemCtg = newInfo.m_Parts;

				SharedObject2.GetInstance().currentItemID = newInfo.ItemId;
				SharedObject2.GetInstance().currentItemQty = newInfo.Qty ;
								
				_MyShopMgr.LShopDetail.Add(newInfo);
			}

			// Only a reply with exactly one item enters this branch; an empty reply shows no
			// detail.
			if (packet.prod_item_list.Count == 1) 
			{
				// On the coupon panel the single item's detail is shown directly from LShopDetail;
				// on any other panel a detail request for that item is sent instead.
				if (_MyShopMgr.eNowSelectPanel == CMyShopManager.MyRoomPanel.Cupon)
				{
					_MyShopMgr.ShowShopItemDetail(_MyShopMgr.LShopDetail[0]);
				}
				else
				{
					Sender.SendShopItemDetailInfo(_MyShopMgr.LShopDetail[0].ItemId, false);
				}
			}
			else if (packet.prod_item_list.Count > 1)
			{
				// A reply with two or more items is shown as a package list rather than as one
				// item's detail.
				_MyShopMgr.ShowPackageDetailList();
			}
			
			// Stat differences are applied on every panel except the coupon panel, whatever the
			// number of items in the reply.
			if (_MyShopMgr.eNowSelectPanel != CMyShopManager.MyRoomPanel.Cupon)
			{
				// GapInfo holds stat differences from stat_diff as strings; ShowStateGap at the
				// end of this block displays them, so every field must be set before that call.
				CCharacterStatusInfo.GapInfo.m_ReelingSpeed = packet.stat_diff.reel_speed.ToString();
				CCharacterStatusInfo.GapInfo.m_TensionRecovery = packet.stat_diff.tension_recovery.ToString();
				CCharacterStatusInfo.GapInfo.m_Atk = packet.stat_diff.attack.ToString();
				CCharacterStatusInfo.GapInfo.m_ExpPer = packet.stat_diff.exp_inc.ToString();
				CCharacterStatusInfo.GapInfo.m_CriPer = packet.stat_diff.critical.ToString();
				CCharacterStatusInfo.GapInfo.m_GoldPer = packet.stat_diff.gold_inc.ToString();
				CCharacterStatusInfo.GapInfo.m_FishTime = packet.stat_diff.time_enhance.ToString();
					
				CCharacterStatusInfo.GapInfo.m_HoldTimeEnhance = packet.stat_diff.hold_time_enhance.ToString();
				CCharacterStatusInfo.GapInfo.m_TensionEnhance = packet.stat_diff.tension_enhance.ToString();
				CCharacterStatusInfo.GapInfo.m_SkillRageRaise = packet.stat_diff.skill_rage_raise.ToString();
				CCharacterStatusInfo.GapInfo.m_AttackRageRaise = packet.stat_diff.attack_rage_raise.ToString();
				CCharacterStatusInfo.GapInfo.m_ExpInc = packet.stat_diff.exp_inc.ToString();
				CCharacterStatusInfo.GapInfo.m_TensionRecovery = packet.stat_diff.tension_recovery.ToString();
				CCharacterStatusInfo.GapInfo.m_CrazyRageDescend = packet.stat_diff.crazy_rage_descend.ToString();
				CCharacterStatusInfo.GapInfo.m_ReelRageRaise = packet.stat_diff.reel_rage_raise.ToString();
				CCharacterStatusInfo.GapInfo.m_HighTensionResist = packet.stat_diff.high_tension_resist.ToString();
				CCharacterStatusInfo.GapInfo.m_PhTensionPenalty = packet.stat_diff.ph_tension_penalty.ToString();
				CCharacterStatusInfo.GapInfo.m_AngerRageDescend = packet.stat_diff.anger_rage_descend.ToString();
				CCharacterStatusInfo.GapInfo.m_TimeEnhance = packet.stat_diff.time_enhance.ToString();
				CCharacterStatusInfo.GapInfo.m_HoldMoveResist = packet.stat_diff.hold_move_resist.ToString();
				CCharacterStatusInfo.GapInfo.m_FishRecoveryResist = packet.stat_diff.fish_recovery_resist.ToString();
				CCharacterStatusInfo.GapInfo.m_DistanceRageRaise = packet.stat_diff.distance_rage_raise.ToString();
				CCharacterStatusInfo.GapInfo.m_HighTensionAttackInc = packet.stat_diff.high_tension_attack_inc.ToString();
				CCharacterStatusInfo.GapInfo.m_ReleaseRageDescend = packet.stat_diff.release_rage_descend.ToString();
		 		CCharacterStatusInfo.GapInfo.m_PhTensionRecovery = packet.stat_diff.ph_tension_recovery.ToString();
				CCharacterStatusInfo.GapInfo.m_DiveRageDescend = packet.stat_diff.dive_rage_descend.ToString();
				CCharacterStatusInfo.GapInfo.m_PhImpact = packet.stat_diff.ph_impact.ToString();
				CCharacterStatusInfo.GapInfo.m_TensionResist = packet.stat_diff.tension_resist.ToString();
				CCharacterStatusInfo.GapInfo.m_HoldRageRaise = packet.stat_diff.hold_rage_raise.ToString();

				CCharacterStatusInfo.GapInfo.m_FishMoveJam = packet.stat_diff.fish_move_jam.ToString();
				
				// float.Parse uses the current culture and throws on text that is not a number. A
				// value above MAX_FISH_MOVE_JAM is replaced by the limit turned into a string by
				// concatenation, so the shown value never exceeds it.
				if(float.Parse(CCharacterStatusInfo.GapInfo.m_FishMoveJam) > MAX_FISH_MOVE_JAM)
				{
					CCharacterStatusInfo.GapInfo.m_FishMoveJam = "" + MAX_FISH_MOVE_JAM;
				}
				CCharacterStatusInfo.GapInfo.m_ReelSpeed = packet.stat_diff.reel_speed.ToString();
				// Runs after every GapInfo field, including the clamped one, has been written.
				CCharacterStatusInfo.ShowStateGap();
			}
		}
	}
	
	/// <summary>
	/// SendScene is tested before m_LevUpShop, so the level-up flag only matters when SendScene is
	/// not the global shop, coupon or auto-bait scene; everything else falls through to the my-shop
	/// list.
	/// </summary>
	private void RecvShopItemListOK(string newpacket) 
	{
		// Logs the full raw reply text on every call.
		Debug.Log("PJB ***RecvShopItemListOK( string newpacket ).newpacket:" + newpacket);
		ProdListOK packet = JsonMapper.ToObject<ProdListOK>(newpacket);
		
		if(SharedObject2.GetInstance().SendScene == eScene.SCENE_GLOBAL_SHOP)
		{
			Debug.Log("RecvShopItemListOK 111");

			// The category is compared as a string. "4" fills PanelItem and "5" fills PanelItem3;
			// any other category changes nothing on screen.
			if(SharedObject2.GetInstance().GlobalShopCtg == "4")
			{
				GameObject win = GameObject.Find("PanelItem");

				if(win != null)
				{
					for(int i = 0; i < packet.prod_list.Count; i++)
					{
						// Each product is matched to a child whose name equals its prod_id.
						// Products with no such child, or whose child has no Cost child, are
						// skipped silently.
						Transform t = win.transform.FindChild(packet.prod_list[i].prod_id);

						if(t != null && t.FindChild("Cost") != null)
						{
							// The component is added only when absent, so repeated replies update
							// the same PopupBuyComp instead of stacking new ones.
							if(t.gameObject.GetComponent<PopupBuyComp>() == null)
							{
								t.gameObject.AddComponent<PopupBuyComp>();
							}
							
							t.gameObject.GetComponent<PopupBuyComp>().prodname = packet.prod_list[i].prod_nm;
							t.gameObject.GetComponent<PopupBuyComp>().price = packet.prod_list[i].price;
							// The icon sprite name is read from the existing child, not from the
							// packet, and the price label uses GlobalFunc.LetMoneyTYPE for
							// formatting.
							t.gameObject.GetComponent<PopupBuyComp>().spritename = t.gameObject.transform.Find("Sprite (icon_buycash1)").gameObject.GetComponent<UISprite>().spriteName;
							t.FindChild("Cost").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(packet.prod_list[i].price);
						}
					}
				}
			}
			else if(SharedObject2.GetInstance().GlobalShopCtg == "5")
			{
				// Same per-product update as category "4", applied to PanelItem3.
				GameObject win = GameObject.Find("PanelItem3");

				if(win != null)
				{
					for(int i = 0; i < packet.prod_list.Count; i++)
					{
						Transform t = win.transform.FindChild(packet.prod_list[i].prod_id);

						if(t != null && t.FindChild("Cost") != null)
						{
							if(t.gameObject.GetComponent<PopupBuyComp>() == null)
							{
								t.gameObject.AddComponent<PopupBuyComp>();
							}
							
							t.gameObject.GetComponent<PopupBuyComp>().prodname = packet.prod_list[i].prod_nm;
							t.gameObject.GetComponent<PopupBuyComp>().price = packet.prod_list[i].price;
							t.gameObject.GetComponent<PopupBuyComp>().spritename = t.gameObject.transform.Find("Sprite (icon_buycash1)").gameObject.GetComponent<UISprite>().spriteName;
							t.FindChild("Cost").gameObject.GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(packet.prod_list[i].price);
						}
					}
				}
			}
		}
		else if(SharedObject2.GetInstance().SendScene == eScene.SCENE_CUPON_FAILE)
		{
			Debug.Log("RecvShopItemListOK 222");

			// Found without a null check, so this scene requires Popup_BuyEnchantCoupon to exist;
			// its camera is turned on before the icons are filled.
			GameObject Popup = GameObject.Find("Popup_BuyEnchantCoupon");
			Popup.transform.FindChild("Camera").gameObject.SetActive( true);

			GameObject Icon = Popup.transform.FindChild("Camera").FindChild("Anchor").FindChild("Popup_BuyGold").FindChild("PanelItem").gameObject;

			for( int i = 0; i < packet.prod_list .Count; ++i)
			{
				// Products map to icons by position: product i fills Panel_Icon(i+1), so the third
				// product fills Panel_Icon3. Fields are written only when the component is added,
				// so an icon keeps the values from the first reply that filled it.
				if( Icon.transform.FindChild("Panel_Icon" + (i+1)).gameObject.GetComponent<CuponShopPopUpData>() == null)
				{
					Icon.transform.FindChild("Panel_Icon" + (i+1)).gameObject.AddComponent<CuponShopPopUpData>();
					Icon.transform.FindChild("Panel_Icon" + (i+1)).gameObject.GetComponent<CuponShopPopUpData>().m_ItemID = packet.prod_list[i].prod_id.ToString();
					Icon.transform.FindChild("Panel_Icon" + (i+1)).gameObject.GetComponent<CuponShopPopUpData>().m_ItemName = packet.prod_list[i].prod_nm.ToString();	
					Icon.transform.FindChild("Panel_Icon" + (i+1)).FindChild("Cost").gameObject.GetComponent<UILabel>().text = packet.prod_list[i].price.ToString();
				}
			}
		}
		else if(SharedObject2.GetInstance().SendScene == eScene.SCENE_INGAME_AUTOBAIT)
		{
			Debug.Log("RecvShopItemListOK 333");
			CreateAutoBaitShop _AutoBaitShop = GameObject.Find("Item_AutoBite_Shop").GetComponent<CreateAutoBaitShop>();
			// The old list is cleared before SetAutoBaitInfo adds each product, and CreateAutoBait
			// runs once after the loop to build the shop from the collected entries.
			_AutoBaitShop.ClearAutoBaitList();
			
			for(int i=0;i<packet.prod_list.Count;i++)
			{				
				string prodId = packet.prod_list[i].prod_id.ToString();
				string prodName = packet.prod_list[i].prod_nm.ToString();
				string currency = packet.prod_list[i].currency.ToString();
				string price = packet.prod_list[i].price.ToString();				
				string desc = packet.prod_list[i].desc.ToString();
				string itemGrade = packet.prod_list[i].item_grade.ToString();
				string reqLev = packet.prod_list[i].req_lvl.ToString();
				string parts = packet.prod_list[i].parts.ToString();

				// Unlike the level-up records, MyShopListInfo carries no sale price or sale
				// percent.
				MyShopListInfo newInfo = new MyShopListInfo(); 
				newInfo.ProdId = prodId;
				newInfo.ProdName = prodName;			
				newInfo.Currency = currency;
				newInfo.Price = price;			
				newInfo.Desc = desc;
				newInfo.m_ReqLev = reqLev;
				newInfo.m_ItemGrade = itemGrade;
				newInfo.m_Parts = parts;

				_AutoBaitShop.SetAutoBaitInfo(newInfo);
			}
			
			_AutoBaitShop.CreateAutoBait();
			
		}	
		else if(SharedObject2.GetInstance().m_LevUpShop == true)
		{
			Debug.Log("RecvShopItemListOK 444");
			ShowLevupShop _LevupShop = GameObject.Find("SceneManager").GetComponent<ShowLevupShop>();
			// Cleared and refilled so ShowLevUpShop shows only this reply's products.
			LevUpShopDataInfo.LevUpShopItemList.Clear();
			for (int i=0;i<packet.prod_list.Count;i++)
			{
				LevUpShopItemData Data = new LevUpShopItemData();
				Data.m_ProdID = packet.prod_list[i].prod_id.ToString();
				Data.m_ProdName = packet.prod_list[i].prod_nm.ToString();
				Data.m_Currency = packet.prod_list[i].currency.ToString();
				Data.m_Price = packet.prod_list[i].price.ToString();
				Data.m_ReqLev = packet.prod_list[i].req_lvl.ToString();
				Data.m_ItemGrade = packet.prod_list[i].item_grade.ToString();
				Data.m_Desc = packet.prod_list[i].desc.ToString();
				// The sale price and sale percent are copied only in this level-up branch.
				Data.m_SalePrice = packet.prod_list[i].sale_price.ToString();
				Data.m_SalePer = packet.prod_list[i].sale_per.ToString();
				LevUpShopDataInfo.LevUpShopItemList.Add(Data);		
			}
			_LevupShop.ShowLevUpShop();
		}
		else
		{
			Debug.Log("RecvShopItemListOK 555");
			int index = 0;
			CMyShopManager _MyShopMgr = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
			// AllClear runs before filling so that LShopInfo and mHtProdID start empty together.
			_MyShopMgr.AllClear();
			for(int i=0;i<packet.prod_list.Count;i++)
			{				
				string prodId = packet.prod_list[i].prod_id.ToString();
				string prodName = packet.prod_list[i].prod_nm.ToString();
				string currency = packet.prod_list[i].currency.ToString();
				string price = packet.prod_list[i].price.ToString();				
				string desc = packet.prod_list[i].desc.ToString();
				string itemGrade = packet.prod_list[i].item_grade.ToString();
				string reqLev = packet.prod_list[i].req_lvl.ToString();
				string parts = packet.prod_list[i].parts.ToString();
				
				MyShopListInfo newInfo = new MyShopListInfo(); 
				newInfo.ProdId = prodId;
				// Maps prod_id to its position in LShopInfo as a string; the first product gets
				// "0". index advances once per product, in step with the Add below.
				_MyShopMgr.mHtProdID[newInfo.ProdId] = index.ToString();
				index++;
				newInfo.ProdName = prodName;			
				newInfo.Currency = currency;
				newInfo.Price = price;			
				newInfo.Desc = desc;
				newInfo.m_ReqLev = reqLev;
				newInfo.m_ItemGrade = itemGrade;
				newInfo.m_Parts = parts;
				_MyShopMgr.LShopInfo.Add(newInfo);
			}
			
			// Builds the item panel only after LShopInfo holds every product from this reply.
			_MyShopMgr.CreateItemPenal();
			
			// Set after the panel is created, marking the item list as loaded for code that reads
			// this flag.
			SharedObject2.GetInstance().m_ItemListLoading = true;
		}
	}
	
	/// <summary>
	/// SendScene is read once and selects the handling. The aqua-info scene and any scene not
	/// listed leave everything unchanged, and the packet is parsed only in branches that use it.
	/// Every path ends by hiding the wait-loading overlay.
	/// </summary>
	private void RecvTargetInfoOK(string newpacket) 
	{
		Debug.Log("*** RecvTargetInfoOK( string newpacket )");
		
		eScene eSendScenePage = SharedObject2.GetInstance().SendScene;
		Debug.Log("-- sendscene:" + eSendScenePage);
		
		if(eSendScenePage == eScene.SCENE_AQUA_INFO)
		{
		}
		else if(eSendScenePage == eScene.SCENE_RANKING_INFO)
		{
			TargetInfoOK packet = JsonMapper.ToObject<TargetInfoOK>(newpacket);
			Set3DCharParts.m_PartsData.m_Sex = packet.char_info.sex.ToString();
			Set3DCharParts.m_PartsData.m_Hair = packet.equip_info.hair_id.ToString();
			Set3DCharParts.m_PartsData.m_Rod = packet.equip_info.rod_id.ToString();
			Set3DCharParts.m_PartsData.m_Top = packet.equip_info.top_id.ToString();
			Set3DCharParts.m_PartsData.m_Pants = packet.equip_info.pants_id.ToString();
			
			// Both base models are hidden first, then only the one matching the sex is enabled. A
			// sex other than "M" or "F" leaves both hidden and passes a null model to
			// Create3DCharParts.
			GameObject Panel = GameObject.Find("3D").transform.FindChild("Panel").transform.FindChild("Base_M").gameObject;
			GameObject Base_F = GameObject.Find("3D").transform.FindChild("Panel").transform.FindChild("Base_F").gameObject;
			Panel.SetActive(false);
			Base_F.SetActive(false);
			GameObject  g_3DCharObjectbase01 = null;
			stAnimation StAni = null;
			if(Set3DCharParts.m_PartsData.m_Sex == "M")
			{
				Panel.SetActive(true);
				g_3DCharObjectbase01 = GameObject.Find("3D").transform.FindChild("Panel").transform.FindChild("Base_M").FindChild("Orc").FindChild("base_m01").gameObject;
				// Animation set 0 supplies the clip name: the male model plays the IDLE entry and
				// the female model plays the IDLE_M entry.
				StAni = XmlDatabase.GetInstance().GetAnimationInfo(0);
				g_3DCharObjectbase01.GetComponent<Animation>().Play(StAni.m_sAnimationName[(int)CharacterAnimationState.IDLE]);
			}
			else if(Set3DCharParts.m_PartsData.m_Sex == "F")
			{
				Base_F.SetActive(true);
				g_3DCharObjectbase01 = GameObject.Find("3D").transform.FindChild("Panel").transform.FindChild("Base_F").FindChild("Orc").FindChild("base_w").gameObject;
				StAni = XmlDatabase.GetInstance().GetAnimationInfo(0);
				g_3DCharObjectbase01.GetComponent<Animation>().Play(StAni.m_sAnimationName[(int)CharacterAnimationState.IDLE_M]);
			}
			
			// Builds parts from m_PartsData, which must be filled from the packet before this
			// call, as it is above.
			Set3DCharParts.Create3DCharParts(g_3DCharObjectbase01);
		}
		else if(eSendScenePage == eScene.SCENE_RANKING_CHAR ||
				eSendScenePage == eScene.SCENE_FRIEND_INFO ||
		        eSendScenePage == eScene.SCENE_FRIEND_SCENE)
		{
			TargetInfoOK packet = JsonMapper.ToObject<TargetInfoOK>(newpacket);
			Set3DCharParts.m_PartsData.m_Sex = packet.char_info.sex.ToString();
			Set3DCharParts.m_PartsData.m_Hair = packet.equip_info.hair_id.ToString();
			Set3DCharParts.m_PartsData.m_Rod = packet.equip_info.rod_id.ToString();
			Set3DCharParts.m_PartsData.m_Top = packet.equip_info.top_id.ToString();
			Set3DCharParts.m_PartsData.m_Pants = packet.equip_info.pants_id.ToString();
			
			
			// Same sex-based model selection as the ranking-info branch, but it uses the Male and
			// Female panels and the friend_m and friend_w models.
			GameObject Panel = GameObject.Find("3D").transform.FindChild("Panel").transform.FindChild("Male").gameObject;
			GameObject Base_F = GameObject.Find("3D").transform.FindChild("Panel").transform.FindChild("Female").gameObject;
			Panel.SetActive(false);
			Base_F.SetActive(false);
			
			GameObject  g_3DCharObjectbase01 = null;
			stAnimation StAni = null;
			if(Set3DCharParts.m_PartsData.m_Sex == "M")
			{
				Panel.SetActive(true);
				g_3DCharObjectbase01 = GameObject.Find("3D").transform.FindChild("Panel").transform.FindChild("Male").FindChild("Orc").FindChild("friend_m").gameObject;
				StAni = XmlDatabase.GetInstance().GetAnimationInfo(0);
				g_3DCharObjectbase01.GetComponent<Animation>().Play(StAni.m_sAnimationName[(int)CharacterAnimationState.IDLE]);
			}
			else if(Set3DCharParts.m_PartsData.m_Sex == "F")
			{
				Base_F.SetActive(true);
				g_3DCharObjectbase01 = GameObject.Find("3D").transform.FindChild("Panel").transform.FindChild("Female").FindChild("Orc").FindChild("friend_w").gameObject;
				StAni = XmlDatabase.GetInstance().GetAnimationInfo(0);
				g_3DCharObjectbase01.GetComponent<Animation>().Play(StAni.m_sAnimationName[(int)CharacterAnimationState.IDLE_M]);
			}
			
			Set3DCharParts.Create3DCharParts(g_3DCharObjectbase01);
			// Holds the target's equipment, base info and feed; its Set methods called below
			// display what is copied into it here.
			FriendEquipData TargetInfo = GameObject.Find("FriendInfoManager").GetComponent<FriendEquipData>();
			
			TargetInfo.m_EquipInfo.m_Rod = packet.equip_info.rod_id.ToString();
			TargetInfo.m_EquipInfo.m_RodEnchantLev = packet.equip_info.rod_enchant_lvl.ToString();
			// Grades and synth levels are assigned without ToString, so they keep the packet's own
			// types, unlike the id and enchant fields.
			TargetInfo.m_EquipInfo.rod_grade= packet.equip_info.rod_grade;
			
			TargetInfo.m_EquipInfo.m_Hair = packet.equip_info.hair_id.ToString();
			TargetInfo.m_EquipInfo.m_HairEnchantLev = packet.equip_info.hair_enchant_lvl.ToString();
			TargetInfo.m_EquipInfo.hair_grade= packet.equip_info.hair_grade;
			
			TargetInfo.m_EquipInfo.m_Bob = packet.equip_info.bob_id.ToString();
			TargetInfo.m_EquipInfo.m_BobEnchantLev = packet.equip_info.bob_enchant_lvl.ToString();
			TargetInfo.m_EquipInfo.float_grade= packet.equip_info.bob_grade;
			
			
			TargetInfo.m_EquipInfo.m_Top= packet.equip_info.top_id.ToString();
			TargetInfo.m_EquipInfo.m_TopEnchantLev= packet.equip_info.top_enchant_lvl.ToString();
			TargetInfo.m_EquipInfo.top_grade= packet.equip_info.top_grade;
			
			TargetInfo.m_EquipInfo.m_Accessory= packet.equip_info.accessory_id.ToString();
			TargetInfo.m_EquipInfo.m_AccessortEnchantLev= packet.equip_info.accessory_enchant_lvl.ToString();
			TargetInfo.m_EquipInfo.accessory_grade= packet.equip_info.accessory_grade;
			
			TargetInfo.m_EquipInfo.m_Pants = packet.equip_info.pants_id.ToString();
			TargetInfo.m_EquipInfo.m_PantsEnchantLev = packet.equip_info.pants_enchant_lvl.ToString();
			TargetInfo.m_EquipInfo.pants_grade = packet.equip_info.pants_grade;
			
			TargetInfo.m_EquipInfo.rod_synth_lvl = packet.equip_info.rod_synth_lvl;
			TargetInfo.m_EquipInfo.bob_synth_lvl = packet.equip_info.bob_synth_lvl;
			
			// Total receives the target's full stat values from stat_info, unlike GapInfo, which
			// holds differences in the item-detail handler.
			CCharacterStatusInfo.Total.m_ReleaseRageDescend = packet.stat_info.release_rage_descend.ToString();
			CCharacterStatusInfo.Total.m_TensionEnhance = packet.stat_info.tension_enhance.ToString();
			CCharacterStatusInfo.Total.m_DiveRageDescend = packet.stat_info.dive_rage_descend.ToString();
			CCharacterStatusInfo.Total.m_SkillRageRaise= packet.stat_info.skill_rage_raise.ToString();
			CCharacterStatusInfo.Total.Exp_Per = packet.stat_info.exp_inc.ToString();
			CCharacterStatusInfo.Total.m_AttackRageRaise =packet.stat_info.attack_rage_raise.ToString();
			CCharacterStatusInfo.Total.Gold_Per = packet.stat_info.gold_inc.ToString();;
			CCharacterStatusInfo.Total.m_CrazyRageDescend =packet.stat_info.crazy_rage_descend.ToString() ;
			CCharacterStatusInfo.Total.m_TensionRecovery = packet.stat_info.tension_recovery.ToString();
			CCharacterStatusInfo.Total.m_ReelRageRaise = packet.stat_info.reel_rage_raise.ToString();
			CCharacterStatusInfo.Total.m_HoldRageRaise = packet.stat_info.hold_rage_raise.ToString();
			CCharacterStatusInfo.Total.m_TensionResist = packet.stat_info.tension_resist.ToString();
			CCharacterStatusInfo.Total.Cri_Per = packet.stat_info.critical.ToString();
			CCharacterStatusInfo.Total.m_AngerRageDescend = packet.stat_info.anger_rage_descend.ToString();
			CCharacterStatusInfo.Total.Atk = packet.stat_info.attack.ToString();
			CCharacterStatusInfo.Total.m_FishTime = packet.stat_info.time_enhance.ToString();
			
			CCharacterStatusInfo.Total.m_FishMoveJam = packet.stat_info.fish_move_jam.ToString();
			// Same culture-dependent parse and clamp to MAX_FISH_MOVE_JAM as in the item-detail
			// handler.
			if(float.Parse(CCharacterStatusInfo.Total.m_FishMoveJam) > MAX_FISH_MOVE_JAM)
			{
				CCharacterStatusInfo.Total.m_FishMoveJam = "" + MAX_FISH_MOVE_JAM;
			}
			
			CCharacterStatusInfo.Total.m_ReelSpeed = packet.stat_info.reel_speed.ToString();
			CCharacterStatusInfo.Total.m_DistanceRageRaise = packet.stat_info.distance_rage_raise.ToString();
			CCharacterStatusInfo.Total.m_HoldTimeEnhance = packet.stat_info.hold_time_enhance.ToString();
			CCharacterStatusInfo.Total.m_HighTensionResist = packet.stat_info.high_tension_resist.ToString();
			CCharacterStatusInfo.Total.m_PHTensionPenalty = packet.stat_info.ph_tension_penalty.ToString();
			CCharacterStatusInfo.Total.m_HoldMoveResist = packet.stat_info.hold_move_resist.ToString();
			CCharacterStatusInfo.Total.m_FishRecoveryResist = packet.stat_info.fish_recovery_resist.ToString();
			CCharacterStatusInfo.Total.m_HigtTensionAttackInc = packet.stat_info.high_tension_attack_inc.ToString();
			CCharacterStatusInfo.Total.m_PHTensionRecovery = packet.stat_info.ph_tension_recovery.ToString();
			CCharacterStatusInfo.Total.m_PHImpact = packet.stat_info.ph_impact.ToString();
			
			//name
			TargetInfo.m_BaseInfo.m_Name = packet.char_info.char_id.ToString();
			TargetInfo.m_BaseInfo.m_Level = packet.char_info.lvl.ToString();
			// The level and last access time are also copied into the singleton so that other
			// screens can read them.
			SharedObject2.GetInstance().m_TargetLev = TargetInfo.m_BaseInfo.m_Level;
			TargetInfo.m_BaseInfo.m_LastAccess = packet.char_info.last_access.ToString();
			SharedObject2.GetInstance().LastAccess = packet.char_info.last_access.ToString();
			TargetInfo.m_BaseInfo.m_FriendshipInfo = packet.char_info.friendship_status.ToString();
			
			// Cleared and refilled with one FeedInfo per feed entry before SetFeedInfo shows them;
			// an empty feed_list leaves the list empty.
			TargetInfo.m_FeedInfoList.Clear();
			for (int i=0;i<packet.feed_list.Count;i++)
			{
				FeedInfo Data = new FeedInfo();
				Data.m_FeedDate = packet.feed_list[i].feed_date.ToString();
				Data.m_FeedType = packet.feed_list[i].feed_type.ToString();
				Data.m_Cond1 = packet.feed_list[i].feed_cond1.ToString();
				Data.m_Cond2 = packet.feed_list[i].feed_cond2.ToString();
				TargetInfo.m_FeedInfoList.Add(Data);		
			}			
			TargetInfo.SetFeedInfo();

			
			// The display calls run after every store is filled. The friendship button
			// additionally receives the raw last_gift_dt from the packet.
			CCharacterStatusInfo.ShowState();
			TargetInfo.SetEquipInfo();
			TargetInfo.SetBaseInfo();
			TargetInfo.SetFriendShipBtn(packet.char_info.last_gift_dt);

			
			// The target's name, level and last access are saved in the singleton after the
			// display calls.
			SharedObject2.GetInstance().TargetID = TargetInfo.m_BaseInfo.m_Name;
			SharedObject2.GetInstance().TargetLv = TargetInfo.m_BaseInfo.m_Level;
			SharedObject2.GetInstance().TargetTime = TargetInfo.m_BaseInfo.m_LastAccess;
				
		}
		
		// Runs for every scene value, including those with no branch. If a branch throws, these
		// lines are skipped and the wait overlay stays visible.
		GameObject.Find("WaitLoading").transform.Find("Camera").gameObject.SetActive(false);
		SharedObject2.GetInstance().showwaitloadingback = false;
	}
}
