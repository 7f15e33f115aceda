/*
 * Handles the server's supply-info reply for fishing. The JSON packet is parsed into SupplyInfoOK
 * and copied into the static FishingSupplyInfo fields. The method then passes those values to the
 * SharedObject2 singleton, ItemCount and useSelectInfo. Quantities arrive as text: "1" marks the
 * last unit of a line, bait or chum, and an empty string marks none. Flags set on a "1" packet are
 * read by a later packet to keep the spent item in use. Once that state is settled, the method
 * updates tutorial guides, may send equip or unequip requests, refreshes any open room or shop
 * panel, and adjusts the in-game inventory, chum icon and casting state.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System.Collections.Generic;

public partial class PacketAnalyzer_fishing : MonoBehaviour {

	/*****************************************
	   Fishing Login : Supply Information
	*****************************************/
	
	void RecvSupplyInfoOK(string newPacket)
	{
		SupplyInfoOK info = JsonMapper.ToObject<SupplyInfoOK>(newPacket);		
		// The reset runs right after parsing and before any field is assigned, so it cannot wipe
		// the values written below.
		FishingSupplyInfo.InitSupplyInfo();
		
		FishingSupplyInfo.m_LineID = info.supply_info.line_id.ToString();
		FishingSupplyInfo.m_LineGrade = info.supply_info.line_grade.ToString();
		FishingSupplyInfo.m_LineQty = info.supply_info.line_qty.ToString();
		// The line count is stored as text, the same string that is later compared against "1".
		ItemCount.GetInstance().LineCount = FishingSupplyInfo.m_LineQty;
		useSelectInfo.mLineName = info.supply_info.line_id.ToString();
		
		FishingSupplyInfo.m_BaitID = info.supply_info.bait_id.ToString();
		FishingSupplyInfo.m_BaitGrade = info.supply_info.bait_grade.ToString();
		FishingSupplyInfo.m_BaitQty = info.supply_info.bait_qty;
		
		// Snapshots the bait ID and quantity the first time the player enters the game. Clearing
		// the flag makes later packets skip this block.
		if(SharedObject2.GetInstance().FirstEnterIngame == true)
		{
			SharedObject2.GetInstance().SavedBaitID = FishingSupplyInfo.m_BaitID;
			SharedObject2.GetInstance().SavedBaitQty = FishingSupplyInfo.m_BaitQty;
			SharedObject2.GetInstance().FirstEnterIngame = false;
		}
		
		// Same snapshot after an in-game bait change; the flag is cleared so it fires once per
		// change.
		if(SharedObject2.GetInstance().IngameBaitChange == true)
		{
				SharedObject2.GetInstance().SavedBaitID = FishingSupplyInfo.m_BaitID;
				SharedObject2.GetInstance().SavedBaitQty = FishingSupplyInfo.m_BaitQty;
			SharedObject2.GetInstance().IngameBaitChange = false;
		}
		
		// In auto mode only the saved quantity is refreshed and the saved ID is kept. The
		// auto-fishing UI is reset only when an Ingame object is in the scene.
		if(SharedObject2.GetInstance().currentAuto == true)
		{
			SharedObject2.GetInstance().SavedBaitQty = FishingSupplyInfo.m_BaitQty;
			if(GameObject.Find("Ingame") != null)
			{
				GameObject.Find("Ingame").GetComponent<Ingame>().ResetAutoFishingUI();
			}
		}
		
		//except last bait
		string BaitQty = FishingSupplyInfo.m_BaitQty;
		// True only when the current bait ID appears in AutoBaitTable.AutoBaitlist; the loop stops
		// at the first match.
		bool AbleAutoFishing = false;
		for( int index = 0 ; index < AutoBaitTable.AutoBaitlist.Count ; index++ )
		{
			AutoBaitInfo info2 = AutoBaitTable.AutoBaitlist[index];
			
			if( info2.ID == FishingSupplyInfo.m_BaitID)
			{
				AbleAutoFishing = true;
				break;
			}
		}
		
		// Both flags are cleared on every packet before RecvLastBait is recomputed.
		SharedObject2.GetInstance().LastBaitRelease = false;
		SharedObject2.GetInstance().LastBait = false;
		// Example: a listed auto bait with quantity "1" gives RecvLastBait true. The same bait
		// with "2", or an unlisted bait with "1", gives false. The comparison is on exact text.
		if(AbleAutoFishing == true && BaitQty == "1")
		{
			SharedObject2.GetInstance().RecvLastBait = true;
		}
		else
		{
			SharedObject2.GetInstance().RecvLastBait = false;
		}		
		Debug.LogWarning("DEV *** RecvSupplyInfoOK(.).currentAuto:" + SharedObject2.GetInstance().currentAuto);
		Debug.LogWarning("DEV *** RecvSupplyInfoOK(.).RecvLastBait:" + SharedObject2.GetInstance().RecvLastBait);
		
		string ChumItemQty = info.supply_info.chum_qty.ToString();
		
		// Remembers the bait that is down to one unit. A later packet with an empty bait quantity
		// uses this memory in the bait selection below.
		if(BaitQty == "1")
		{
			SharedObject2.GetInstance().g_LastBait = true;
			SharedObject2.GetInstance().g_LastBaitID = info.supply_info.bait_id.ToString();
			SharedObject2.GetInstance().g_LastBaitGrade = info.supply_info.bait_grade.ToString();
		}
		
		// Same memory for chum. It is consumed by the chum selection and by the in-game icon block
		// further down.
		if(ChumItemQty == "1")
		{
			SharedObject2.GetInstance().g_LastGBait = true;
			SharedObject2.GetInstance().g_LastGBaitFlage = true; 
			SharedObject2.GetInstance().g_LastGBaitID = info.supply_info.chum_id.ToString();
			SharedObject2.GetInstance().g_LastGBaitGrade = info.supply_info.chum_grade.ToString();
		}	
		
		// Remembers the line that is down to one unit, with its own flag.
		if(FishingSupplyInfo.m_LineQty == "1")
		{
			SharedObject2.GetInstance().g_LastLineID = FishingSupplyInfo.m_LineID;
			SharedObject2.GetInstance().g_LastLineGrade = FishingSupplyInfo.m_LineGrade;
			SharedObject2.GetInstance().g_LastLineFlage = true; 
		}	
		
		Debug.Log("SharedObject2.GetInstance().g_AutoGuide = " + SharedObject2.GetInstance().g_AutoGuide);
		// Advances the auto-fishing tutorial by hiding guide 4 and showing guide 1. It then marks
		// the guide as started and clears the trigger so this runs once.
		if(SharedObject2.GetInstance().g_AutoGuide == true)
		{
			GameObject TutorialObject = GameObject.Find("Tutorial");		
			GameObject tutotialguide1 = TutorialObject.transform.FindChild("Camera/Anchor/guide_Autofishing/guide_Autofishing4").gameObject;
			GameObject tutotialguide2 = TutorialObject.transform.FindChild("Camera/Anchor/guide_Autofishing/guide_Autofishing1").gameObject;
			tutotialguide1.SetActive(false);
			tutotialguide2.SetActive(true);
			SharedObject2.GetInstance().g_AutoGuideStart = true;
			Debug.Log("SharedObject2.GetInstance().g_AutoGuide False");
			SharedObject2.GetInstance().g_AutoGuide = false;
		}
		
		// Chum tutorial step. It hides step 3, opens the text-box tutorial with the second
		// character sprite in place of the first, hides the alarm popups while in game, and fills
		// the tip label through ShowTutorial with key "77".
		if(SharedObject2.GetInstance().g_GbaitGuide == true)
		{
			GameObject TutorialObject = GameObject.Find("Tutorial");		
			GameObject tutotialguide = TutorialObject.transform.FindChild("Camera/Anchor/guide_Gbait/guide_Gbait3").gameObject;
			tutotialguide.SetActive(false);
			
			GameObject TutorialObjectType2 =  GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
			//charactor change
			GameObject Sprite_Chunhyang = TutorialObjectType2.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Chunhyang").gameObject;
			GameObject Sprite_Laban = TutorialObjectType2.transform.FindChild("Anchor/TutorialTip/Panel_char/Sprite_Laban").gameObject;
			Sprite_Chunhyang.SetActive(false);
			Sprite_Laban.SetActive(true);
			TutorialObjectType2.SetActive(true);
			GameObject Label_tip = TutorialObjectType2.transform.FindChild("Anchor/TutorialTip/Panel_Tip/Label_tip").gameObject;
			if(GameObject.Find("Ingame"))
			{
				GameObject guide_alram = TutorialObject.transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject;
				guide_alram.SetActive(false);
				guide_alram = TutorialObject.transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject;
				guide_alram.SetActive(false);
				guide_alram = TutorialObject.transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject;
				guide_alram.SetActive(false);
				guide_alram = TutorialObject.transform.FindChild("Camera/Anchor/popup_alarm").gameObject;
				guide_alram.SetActive(false);
			}	
			GlobalFunc.ShowTutorial("77", Label_tip);
		}
		
		// Inside the game, the super-raid tutorial's step 3 guide is hidden on each supply packet
		// while that tutorial is active.
		if(SharedObject2.GetInstance().g_SuperRaidGuide == true)
		{
			if(GameObject.Find("Ingame"))
			{
				GameObject TutorialObject = GameObject.Find("Tutorial");
				GameObject tutotialguide = TutorialObject.transform.FindChild("Camera/Anchor/guide_Superraid/guide_Superraid3").gameObject;
				tutotialguide.SetActive(false);
			}
		}
		
		// Shows the first casting guide once; clearing the casting flag stops it from reappearing.
		if(SharedObject2.GetInstance().g_SuperRaidGuide == true && SharedObject2.GetInstance().g_SuperRaidGuideCasting1 == true)
		{
			GameObject TutorialObject = GameObject.Find("Tutorial");
			GameObject tutotialguide = TutorialObject.transform.FindChild("Camera/Anchor/guide_casting1").gameObject;
			tutotialguide.SetActive(true);
			SharedObject2.GetInstance().g_SuperRaidGuideCasting1 = false;
		}
		
		ItemCount.GetInstance().BaitCount = FishingSupplyInfo.m_BaitQty;
		useSelectInfo.mBaitName = info.supply_info.bait_id.ToString();
		// Chum history changes only when the packet's chum ID differs from the current one. With
		// g_ChumOnFlage set, both current and previous end up holding the new ID and the flag is
		// cleared. Otherwise, the previous ID keeps the old current one. Example: current "X",
		// packet chum empty, flag off gives previous "X", current empty, and g_ChumEmptyFlage
		// true.
		if( SharedObject2.GetInstance().g_CurrChumID !=  info.supply_info.chum_id.ToString() )
		{
			if(SharedObject2.GetInstance().g_ChumOnFlage == true)
			{
				SharedObject2.GetInstance().g_CurrChumID =  info.supply_info.chum_id.ToString();
				SharedObject2.GetInstance().g_BeforChumID = SharedObject2.GetInstance().g_CurrChumID;
				SharedObject2.GetInstance().g_ChumOnFlage = false;
			}
			else
			{
				SharedObject2.GetInstance().g_BeforChumID = SharedObject2.GetInstance().g_CurrChumID;
				SharedObject2.GetInstance().g_CurrChumID =  info.supply_info.chum_id.ToString();
				if(SharedObject2.GetInstance().g_CurrChumID == string.Empty)
				{
					SharedObject2.GetInstance().g_ChumEmptyFlage = true;
				}
			}
		}	
		FishingSupplyInfo.m_ChumID = info.supply_info.chum_id.ToString();
		FishingSupplyInfo.m_ChumGrade = info.supply_info.chum_grade.ToString();
		FishingSupplyInfo.m_ChumQty = info.supply_info.chum_qty.ToString();
		useSelectInfo.mGBaitName = info.supply_info.chum_id.ToString();
		// The selected icon starts as the packet's chum ID. The in-game icon block may replace it
		// with the remembered chum's icon.
		SharedObject2.GetInstance().SelectItemIcon = useSelectInfo.mGBaitName;
		
		// Chum selection. A present chum is used directly. With no chum, the remembered last chum
		// stays in use if a prior packet saw quantity "1" and this packet's quantity is empty.
		// Otherwise chum use is off and the empty values are copied.
		if(FishingSupplyInfo.m_ChumID == string.Empty)
		{
			useSelectInfo.mGBaitName = string.Empty;
			Debug.Log("NoChum");
			if(SharedObject2.GetInstance().g_LastGBait == true && FishingSupplyInfo.m_ChumQty == string.Empty )
			{
				SharedObject2.GetInstance().g_UseGBait = true;
				SharedObject2.GetInstance().g_UseGBaitID = SharedObject2.GetInstance().g_LastGBaitID;
				SharedObject2.GetInstance().g_UseGBaitGrade = SharedObject2.GetInstance().g_LastGBaitGrade;
				useSelectInfo.mGBaitName = SharedObject2.GetInstance().g_LastGBaitID;
			}
			else
			{
				SharedObject2.GetInstance().g_UseGBait = false;
				SharedObject2.GetInstance().g_UseGBaitID = FishingSupplyInfo.m_ChumID;
				SharedObject2.GetInstance().g_UseGBaitGrade = FishingSupplyInfo.m_ChumGrade;
			}
		}
		else
		{
			SharedObject2.GetInstance().g_UseGBait = true;
			SharedObject2.GetInstance().g_UseGBaitID = FishingSupplyInfo.m_ChumID;
			SharedObject2.GetInstance().g_UseGBaitGrade = FishingSupplyInfo.m_ChumGrade;
		}
		
		// Bait selection. Each branch picks one of three cases: a bait registered for the current
		// map and stage, the B3010_2_Bait_1 ID (not flagged for use, and it raises the basic-bait
		// popup), or any other bait (flagged for use).
		GameObject managerObject = GameObject.Find("SceneManager");
		LoadBaitBuffScript LB =  managerObject.GetComponent<LoadBaitBuffScript>();
        int MapID = GameDataObject.GetInstance().m_iMapID;
        int StageID = GameDataObject.GetInstance().m_iSelectedStage;
		// This branch runs when an earlier packet saw bait quantity "1" and this one reports none.
		// The spent bait is kept as the one in use; one packet cannot both set and meet this
		// condition.
		if(SharedObject2.GetInstance().g_LastBait == true && BaitQty == string.Empty)
		{
			if(LB.IsStageBait(MapID.ToString(),StageID.ToString(),SharedObject2.GetInstance().g_LastBaitID))
			{
				SharedObject2.GetInstance().g_UseBait = true;
				SharedObject2.GetInstance().g_StageBait = true;
				SharedObject2.GetInstance().g_UseBaitID = SharedObject2.GetInstance().g_LastBaitID;
				SharedObject2.GetInstance().g_UseBaitGrade = SharedObject2.GetInstance().g_LastBaitGrade;
				SharedObject2.GetInstance().g_BasicBaitPopUp = false;
			}
			else if(SharedObject2.GetInstance().g_LastBaitID == "B3010_2_Bait_1")
			{
				SharedObject2.GetInstance().g_UseBait = false;
				SharedObject2.GetInstance().g_StageBait = false;
				SharedObject2.GetInstance().g_UseBaitID = SharedObject2.GetInstance().g_LastBaitID;
				SharedObject2.GetInstance().g_UseBaitGrade = SharedObject2.GetInstance().g_LastBaitGrade;
				SharedObject2.GetInstance().g_BasicBaitPopUp = true;
			}
			else
			{
				SharedObject2.GetInstance().g_UseBait = true;
				SharedObject2.GetInstance().g_StageBait = false;
				SharedObject2.GetInstance().g_UseBaitID = SharedObject2.GetInstance().g_LastBaitID;
				SharedObject2.GetInstance().g_UseBaitGrade = SharedObject2.GetInstance().g_LastBaitGrade;
				SharedObject2.GetInstance().g_BasicBaitPopUp = false;
			}
			// The last-bait memory is cleared so only the first empty packet after a "1" reuses
			// it.
			SharedObject2.GetInstance().g_LastBait = false;
			SharedObject2.GetInstance().g_LastBaitID = string.Empty;
			SharedObject2.GetInstance().g_LastBaitGrade = string.Empty;
		}
		else
		{
			// Normal case: the same three-way choice as above, applied to the bait in the current
			// packet.
			if(LB.IsStageBait(MapID.ToString(),StageID.ToString(),FishingSupplyInfo.m_BaitID))
			{
				SharedObject2.GetInstance().g_UseBait = true;
				SharedObject2.GetInstance().g_StageBait = true;
				SharedObject2.GetInstance().g_UseBaitID = FishingSupplyInfo.m_BaitID;
				SharedObject2.GetInstance().g_UseBaitGrade = FishingSupplyInfo.m_BaitGrade;
				SharedObject2.GetInstance().g_BasicBaitPopUp = false;
			}
			else if(FishingSupplyInfo.m_BaitID == "B3010_2_Bait_1")
			{
				SharedObject2.GetInstance().g_UseBait = false;
				SharedObject2.GetInstance().g_StageBait = false;
				SharedObject2.GetInstance().g_UseBaitID = FishingSupplyInfo.m_BaitID;
				SharedObject2.GetInstance().g_UseBaitGrade = FishingSupplyInfo.m_BaitGrade;
				SharedObject2.GetInstance().g_BasicBaitPopUp = true;
			}
			else
			{
				SharedObject2.GetInstance().g_UseBait = true;
				SharedObject2.GetInstance().g_StageBait = false;
				SharedObject2.GetInstance().g_UseBaitID = FishingSupplyInfo.m_BaitID;
				SharedObject2.GetInstance().g_UseBaitGrade = FishingSupplyInfo.m_BaitGrade;
				SharedObject2.GetInstance().g_BasicBaitPopUp = false;
			}			
		}
		
		GameObject packetsender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").gameObject;
		PacketSender packetsendcpu = (PacketSender)packetsender.GetComponent(typeof(PacketSender));
		// While one of these two bait IDs is equipped, the server is asked to equip B3010_2_Bait_1
		// instead, except at tutorial indexes "8" and "6".
		if(FishingSupplyInfo.m_BaitID == "B0001_2_bait_1" || FishingSupplyInfo.m_BaitID == "B0002_2_bait_1")
		{
			if(SharedObject2.GetInstance().g_CurTutorialIndex != "8" && SharedObject2.GetInstance().g_CurTutorialIndex != "6" )
			{
				packetsendcpu.SendSupplyEquipInfo("B3010_2_Bait_1", eScene.SCENE_TUTORIAL);
			}
		}

		// This chum ID is sent back as unequipped, except at tutorial index "7".
		if(FishingSupplyInfo.m_ChumID == "A0001_3_Gbait_5") 
		{
            if (SharedObject2.GetInstance().g_CurTutorialIndex != "7")
            {
                packetsendcpu.SendSupplyUnEquipInfo("A0001_3_Gbait_5", eScene.SCENE_TUTORIAL);
            }
		}		

		// Each open panel is refreshed from the new supply data; a panel not in the scene is
		// skipped.
		if( GameObject.Find("MyInfoManager") != null )
		{
			GameObject MyInfoManager = GameObject.Find("MyInfoManager");
			cMyRoomPanel myroomgScript;
			myroomgScript = (cMyRoomPanel)MyInfoManager.GetComponent(typeof(cMyRoomPanel));
			myroomgScript.SetMyItemSupply();
		}
		if( GameObject.Find("MyShopManager") != null )
		{
			GameObject MyShopManager = GameObject.Find("MyShopManager");
			CMyShopManager myShopScript;
			myShopScript = (CMyShopManager)MyShopManager.GetComponent(typeof(CMyShopManager));
			myShopScript.SetSupplyItemPenal();
		}
		
		// The last line and bait IDs change only on non-empty values, so an empty packet keeps the
		// previous IDs.
		if(FishingSupplyInfo.m_LineID  != string.Empty)
		{
			SharedObject2.GetInstance().m_LastLineID = FishingSupplyInfo.m_LineID ;
		}
		
		if(FishingSupplyInfo.m_BaitID  != string.Empty)
		{
			SharedObject2.GetInstance().m_LastBaitID = FishingSupplyInfo.m_BaitID ;
		}

        if (GameObject.Find("Ingame") != null)
		{
			Ingame IngameObject = GameObject.Find("Ingame").GetComponent<Ingame>();
			cMapInfo info2 = XmlDatabase.GetInstance().GetMapInfo(MapID);
			// StageID is used as a 1-based index: stage 3 reads element 2 of m_TimeStageInfo. The
			// inventory is shown only when that stage's ground object is present.
			if(GameObject.Find(info2.m_TimeStageInfo[StageID - 1].m_sGroundName) != null)
			{
				IngameObject.SetInventory(true);
			}
			IngameObject.CloseFishPopup("SupplyEmpty");
			
			// With no chum quantity, all five chum icon variants are hidden first. If a last chum
			// is remembered, the icon that matches its item icon is then switched back on.
			if(FishingSupplyInfo.m_ChumQty == string.Empty)
			{
				GameObject Gbait = GameObject.FindGameObjectWithTag("Gbait");
				if(Gbait != null)
				{
					Gbait.transform.Find("Gbait_c").gameObject.SetActive(false);
					Gbait.transform.Find("Gbait_b").gameObject.SetActive(false);
					Gbait.transform.Find("Gbait_a").gameObject.SetActive(false);
					Gbait.transform.Find("Gbait_high").gameObject.SetActive(false);
					Gbait.transform.Find("GbaitStar").gameObject.SetActive(false);
				}
				
				if(SharedObject2.GetInstance().g_LastGBait == true && FishingSupplyInfo.m_ChumQty == string.Empty)
				{
					Hashtable hash = SharedObject2.GetInstance().HashTableUse;


                    List<UseInfo> useInfoList = SharedObject2.GetInstance().useList;

					// HashTableUse maps an item ID to its index in useList, which supplies the
					// icon name.
					int i = System.Convert.ToInt32(hash[SharedObject2.GetInstance().g_LastGBaitID]);
					string Item_Icon = useInfoList[i].Item_Icon;
					if(Gbait != null)
					{
						// An icon name not listed here leaves every variant hidden. Two different
						// names share the GbaitStar object.
						switch(Item_Icon)
						{
							case "A2020_3_Gbait_1":
								Gbait.transform.Find("Gbait_c").gameObject.SetActive(true);
								break;
							case "A2030_3_Gbait_2":
								Gbait.transform.Find("Gbait_b").gameObject.SetActive(true);
								break;
							case "A2040_3_Gbait_3":
								Gbait.transform.Find("Gbait_a").gameObject.SetActive(true);
								break;
							case "A2050_3_Gbait_4":
								Gbait.transform.Find("Gbait_high").gameObject.SetActive(true);
								break;
							case "A2060_3_Gbait_5":
								Gbait.transform.Find("GbaitStar").gameObject.SetActive(true);
								break;
							case "A7001_3_Gbait_1":
								Gbait.transform.Find("GbaitStar").gameObject.SetActive(true);
								break;
						}
					}
					SharedObject2.GetInstance().SelectItemIcon = Item_Icon;
					// The remembered chum is cleared after its icon is shown, so later packets do
					// not repeat this.
					SharedObject2.GetInstance().g_LastGBait = false;
					SharedObject2.GetInstance().g_LastGBaitID = string.Empty;
					SharedObject2.GetInstance().g_LastGBaitGrade = string.Empty;
				}
			}
		}
		
		Debug.Log("SharedObject2.GetInstance().SendScene = " + SharedObject2.GetInstance().SendScene);	
		// When the pending scene is casting start and the in-game objects exist, the casting
		// effect and starting tension are applied.
		if(SharedObject2.GetInstance().SendScene == eScene.SCENE_CASTING_START)
		{

			// Finding Main Camera does not guarantee that Ingame exists, so both are checked
			// before GetComponent.
			if (GameObject.Find ("Main Camera") != null && GameObject.Find ("Ingame") != null) { //main camera
				Ingame IngameObject = (Ingame)(GameObject.Find ("Ingame").GetComponent ("Ingame"));
				IngameObject.SetCastingEffect();
				IngameObject.SetStartTension();
			}
            else
            { //movie
            }
		}
		else if(SharedObject2.GetInstance().g_FishingNotAuto == true)
		{
			Debug.Log("FishingNotAuto Fuck");
			// Marks casting start as the pending scene and clears g_FishingNotAuto. This call does
			// not cast; the next supply packet takes the casting branch above.
			SharedObject2.GetInstance().SendScene = eScene.SCENE_CASTING_START;
			SharedObject2.GetInstance().g_FishingNotAuto = false;
		}
	}
	
}
