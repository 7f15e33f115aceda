/*
 * Runs a synthesis screen. It asks a packet sender for the screen's data and fills three things
 * from the parsed packet: the main item, the chosen result item with its success rates, and a
 * sorted list of candidate blocks. When the player starts a synthesis, it shows a timed progress
 * popup. The screen is built when a packet arrives in RecvTransInfo, which sorts trans_prob and
 * calls SetPanel. A start click takes the gold off locally, shows the progress popup and sends the
 * start request; RecvTransResult stores the outcome, and Update, once PROGRESS_TIME has passed and
 * an outcome is stored, moves the shared synthState to the result state and calls ReqestAllData
 * again to show the outcome popup. The synthState field in SharedObject2 gates most click
 * handlers: they act only at STATE_NONE, and popups, errors and exits set it back there.
 */
using UnityEngine;
using System.Collections;
using System;
using LitJson;
using System.Collections.Generic;

public class CTransPenal : MonoBehaviour 
{
	
	/// <summary>
	/// These values are written into the shared SharedObject2 synthState, so any other object
	/// reading that field sees the same numbers; the guarded click handlers act only while it holds
	/// STATE_NONE.
	/// </summary>
	private const int STATE_NONE			 = 100;		//대기상태
	private const int STATE_SYNTH_PROGRESS	 = 101;		//진행중
	private const int STATE_SYNTH_RESULT	 = 102;		//결과
	private const int STATE_PROD_DETAIL		 = 105;		//상세보기
	private const int STATE_POPUP			 = 110;		//팝업창
	/// <summary>
	/// Seconds the bar takes to fill. Update divides the elapsed stateCnt by it, so after 1 second
	/// the slider reads 0.5, and the outcome is never shown before this time even if the server
	/// answers earlier.
	/// </summary>
	private const float PROGRESS_TIME		 = 2f;		//진행 시간


	/// <summary>
	/// Seconds since the progress popup was made: SetPrograssPopup sets it to 0, Update adds
	/// Time.deltaTime each frame while progressing, and it goes back to 0 after an outcome is
	/// handled.
	/// </summary>
	private float stateCnt;

	//======================================================================
	//UI variable
	//======================================================================
	public string mainItemSeq = string.Empty;		//합성 메인 아이템
	/// <summary>
	/// Issue seq of the picked candidate. Empty means no pick, which makes ClickTransBtn show a
	/// warning instead of starting and makes GetProdItemIdxWithSeq return -1.
	/// </summary>
	public string prodItemSeq = string.Empty;		//합성 결과 아이템(선택된 아이템)
	/// <summary>
	/// Written by LoadObject_ProdItem and RecvTransResult only; SetTransValue looks the index up
	/// again itself, so a re-sort of trans_prob does not depend on this field.
	/// </summary>
	public int prodItemIdx = -1;					//합성 결과 아이템(선택된 아이템)
	/// <summary>
	/// Outcome code of the last result packet. ClickTransBtn clears it to empty, and Update keeps
	/// waiting in the progress state until it is non-empty again.
	/// </summary>
	public string strTransResult = string.Empty; 	//합성 결과(S/B/F)

	/// <summary>
	/// Looked up again at each LoadObject_ProdItemList call; setProdItemSelection and the
	/// repositioning in Update use it, so they depend on that method having run first.
	/// </summary>
	private GameObject ItemListGrid;			//합성 결과 아이템 리스트그리드
	/// <summary>
	/// Loaded from Resources on the first list build and kept for the following rebuilds.
	/// </summary>
	private GameObject Prefab_TransGridItem;		//합성 결과 아이템블록 프리팹
	/// <summary>
	/// Indexed directly with the parsed item_grade, so grades must lie in 0..3; the order of this
	/// array fixes which grade number gets which box sprite.
	/// </summary>
	private string[] strSpriteNameItemBg = { "itembox_normal", "itembox_legend", "itembox_rare", "itembox_unique" };
	/// <summary>
	/// Same grade indexing as the box array, used only by the detail panel.
	/// </summary>
	private string[] strSpriteNameItemIconMark = { "Detail_icon_normal", "Detail_icon_legend", "Detail_icon_rare", "Detail_icon_unique" };

	/// <summary>
	/// Set by ClickProdDetailBtn to the seq it asks about; RecvTransItemDetailInfo only writes it
	/// to the log.
	/// </summary>
	public string transItemDetailInfoSeq = string.Empty;
	/// <summary>
	/// Found on the first detail reply and then kept; ClickDetailExitBtn only hides it, so later
	/// replies reuse the same object.
	/// </summary>
	private GameObject Panel_Trans_ItemDetail;
	/// <summary>
	/// Created by SetPrograssPopup, destroyed when the outcome is shown or an error arrives; Update
	/// writes its slider while synthState is the progress state.
	/// </summary>
	private GameObject progressPopup;

	/// <summary>
	/// Sort direction read by RealSort and by the sort button's arrow and label; true means lower
	/// keys come first.
	/// </summary>
	public bool isSortUp = true;


	//======================================================================
	//Global variable
	//======================================================================
	private CTrans_Packet transPacket;
	/// <summary>
	/// Last parsed result packet. It is read only on the paths where strTransResult is not F: the
	/// seq change in ReqestAllData, the success popup and the exit request.
	/// </summary>
	private CTrans_Result result;
	/// <summary>
	/// Filled from CConvertKorean.KoreaHashTable by the methods that check it for null;
	/// SetTransValue reads it without that check, so it relies on SetPanel having run first.
	/// </summary>
	private Hashtable tKoreaHash = null;

	/// <summary>
	/// Count of further frames in which Update resets the list scroll target and repositions the
	/// grid. LoadObject_ProdItemList sets it to 2, and Update counts it down only while no
	/// synthesis is in progress.
	/// </summary>
	private int needItemListRepositon = 0;
	
	
	//======================================================================
	//Function
	//======================================================================
	void Start()
	{
		Debug.Log("===================== CTransPenal.Start() =====================");
	}

	void Awake()
	{
		Debug.Log("===================== CTransPenal.Awake() =====================");
	}
	
	//맨처음 화면 요청(TransInfo)
	public void ReqestAllData()
	{
		// Has two paths. In the result state, no info request is sent on success: mainItemSeq
		// becomes the result's issue_seq. On failure the info is fetched again. Either way, the
		// loop sound stops, the progress popup goes away and the outcome popup is shown. Otherwise
		// the method sends the info request.
		Debug.Log("===================== CTransPenal.ReqestAllData().mainItemSeq:" + mainItemSeq + " =====================");

		//합성진행의 결과가 존재한다면... 합성이 완료된 후에 결과 요청이 있은것
		if(SharedObject2.GetInstance().synthState == STATE_SYNTH_RESULT)
		{
			//Item Seq변경
			if(strTransResult == "S" || strTransResult == "B")
			{
				//main Item seq를 결과의 item seq로 변경
				mainItemSeq = result.issue_seq;
			}
			else if(strTransResult == "F")
			{
				//main Item 정보를 다시 요청해서 최신정보 받음.
				PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
				packetSender.SendTransInfo(mainItemSeq);
			}

			// Sound 6 is the loop that ClickTransBtn starts with ManagedPlaySound(6, true); this
			// path and GetTransError are where it is stopped.
			GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(6); 
			// Removing the progress popup here, after the timer, is what ends the progress
			// display; SetPopupItem then puts the outcome popup at the same local depth.
			Destroy(progressPopup);

			// SetPopupItem reads transPacket only for a failure, so a success popup does not wait
			// on any new info packet.
			SetPopupItem();
		}
		else
		{
			//합성 정보요청
			PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			// mainItemSeq is public and starts empty, so it must be set before this call for the
			// request to name an item.
			packetSender.SendTransInfo(mainItemSeq);
		}
	}
	
	//합성 정보수신
	public void RecvTransInfo(string packet)
	{
		Debug.Log("===================== CTransPenal.RecvSynthInfo(.).packet:" + packet + " =====================");
		
		//transPacket에 수신
		transPacket = JsonMapper.ToObject<CTrans_Packet>(packet);
		// Sorting comes before SetPanel because the list blocks are built in trans_prob order and
		// setProdItemSelection pairs block i with trans_prob[i].
		SortTransProdItem();

		//화면 셋팅
		SetPanel();
	}

	//합성 결과 수신
	public void RecvTransResult(string packet)
	{
		Debug.Log("===================== CTransPenal.RecvTransResult(packet).packet:" + packet + " =====================");

		//Reset prodItem
		prodItemSeq = string.Empty;
		// With the pick cleared, the next panel rebuild shows an empty result slot and empty rate
		// labels.
		prodItemIdx = -1;
		
		//result에 수신
		result = JsonMapper.ToObject<CTrans_Result>(packet);
		// Storing the code is what lets Update leave the progress state once PROGRESS_TIME has
		// also passed; the panel itself is not redrawn here.
		strTransResult = result.trans_result;
	}

	//합성물품 상세정보
	public void RecvTransItemDetailInfo(MyitemInfo info)
	{
		// Fills and shows the detail panel from the given info. synthState, set to
		// STATE_PROD_DETAIL by ClickProdDetailBtn, stays there until ClickDetailExitBtn or
		// GetTransError, so the guarded buttons do nothing while the panel is open.
		Debug.Log("===================== CTransPenal.RecvTransItemDetailInfo(MyitemInfo).transItemDetailInfoSeq:" + transItemDetailInfoSeq + " =====================");
		//한글 string hash
		if(tKoreaHash == null)	tKoreaHash = CConvertKorean.KoreaHashTable;
		if(Panel_Trans_ItemDetail == null)
		{
			Panel_Trans_ItemDetail = this.transform.FindChild("Panel_Trans_ItemDetail").gameObject;
		}
		
		Panel_Trans_ItemDetail.SetActive(true);
		
		//중앙 박스 item 정보
		Panel_Trans_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/LabelItemName").GetComponent<UILabel>().text = GetNameWithId(info.item_id);
		// The grade string is parsed and used as an index into both sprite arrays, so it must be
		// 0..3.
		int gnum = int.Parse(info.item_grade);
		Panel_Trans_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/Box").GetComponent<UISprite>().spriteName = strSpriteNameItemBg[gnum];
		
		GameObject itemRod = Panel_Trans_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/ItemRod").gameObject;
		GameObject itemFloat = Panel_Trans_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/ItemFloat").gameObject;
		// Here the part comes from the info's parts string compared with "0", whereas the other
		// panels derive it from the item id; any other value shows the float icon.
		if(info.parts == "0")	//낚시대
		{
			itemRod.SetActive(true);
			itemRod.GetComponent<UISprite>().spriteName = GetIconNameWithId(info.item_id);	
			itemFloat.SetActive(false);
		}
		else	//찌
		{
			itemRod.SetActive(false);
			itemFloat.SetActive(true);
			itemFloat.GetComponent<UISprite>().spriteName = GetIconNameWithId(info.item_id);	
		}
		Panel_Trans_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/SpriteGrade").GetComponent<UISprite>().spriteName = strSpriteNameItemIconMark[gnum];
		// The star sprite is chosen by name: a level of 3 gives Icon_GlobalSynth3, and 0 hides the
		// star.
		if(info.synth_lvl != "0")
		{
			Panel_Trans_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/Sprite (Icon_Synth_Star)").gameObject.SetActive(true);
			Panel_Trans_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/Sprite (Icon_Synth_Star)").GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + info.synth_lvl;
		}
		else
		{
			Panel_Trans_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/Sprite (Icon_Synth_Star)").gameObject.SetActive(false);
		}
		
		//State 세팅
		int i = 0;
		// Nine name/value label pairs sit under the STAT grid; all are blanked first so that stats
		// from an earlier item do not stay on screen.
		GameObject[] statNameLable = new GameObject[9];
		GameObject[] statValueLable = new GameObject[9];
		for(i = 0; i < 9; i++)
		{
			statNameLable[i] = Panel_Trans_ItemDetail.transform.FindChild("Window Root1/UIPanel (Clipped View)/UIGrid/STAT/LabelStat" + i).gameObject;
			statNameLable[i].GetComponent<UILabel>().text = string.Empty;
			statValueLable[i] = Panel_Trans_ItemDetail.transform.FindChild("Window Root1/UIPanel (Clipped View)/UIGrid/STAT/LabelStatValue" + i).gameObject;
			statValueLable[i].GetComponent<UILabel>().text = string.Empty;
		}
		
		//레벨 세팅
		Panel_Trans_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/LabelNowLv").GetComponent<UILabel>().text = info.req_lvl;
		
		//공격력
		i = 0;
		// Each stat whose string is not exactly "0.00" fills the next free pair and moves i on, so
		// shown stats are packed from the top with no gaps. The value is cut to an int, so 12.75
		// shows as 12.
		if(info.attack != "0.00")
		{
			statNameLable[i].GetComponent<UILabel>().text = tKoreaHash["122"].ToString();
			statValueLable[i].GetComponent<UILabel>().text = string.Empty + (int)float.Parse(info.attack);
			i++;
		}
		//회수력	
		if(info.reel_speed != "0.00")
		{
			statNameLable[i].GetComponent<UILabel>().text = tKoreaHash["123"].ToString();
			statValueLable[i].GetComponent<UILabel>().text = string.Empty + (int)float.Parse(info.reel_speed);
			i++;
		}
		//신경도	
		if(info.tension_recovery != "0.00")
		{
			statNameLable[i].GetComponent<UILabel>().text = tKoreaHash["124"].ToString();
			statValueLable[i].GetComponent<UILabel>().text = string.Empty + (int)float.Parse(info.tension_recovery);
			i++;
		}
		//치명타	
		if(info.critical != "0.00")
		{
			statNameLable[i].GetComponent<UILabel>().text = tKoreaHash["125"].ToString();
			statValueLable[i].GetComponent<UILabel>().text = string.Empty + (int)float.Parse(info.critical);
			i++;
		}
		//골드	
		if(info.gold_inc != "0.00")
		{
			statNameLable[i].GetComponent<UILabel>().text = tKoreaHash["126"].ToString();
			statValueLable[i].GetComponent<UILabel>().text = string.Empty + (int)float.Parse(info.gold_inc);
			i++;
		}
		//경험치	
		if(info.exp_inc != "0.00")
		{
			statNameLable[i].GetComponent<UILabel>().text = tKoreaHash["127"].ToString();
			statValueLable[i].GetComponent<UILabel>().text = string.Empty + (int)float.Parse(info.exp_inc);
			i++;
		}
		//시간단축	
		if(info.time_enhance != "0.00")
		{
			statNameLable[i].GetComponent<UILabel>().text = tKoreaHash["128"].ToString();
			statValueLable[i].GetComponent<UILabel>().text = string.Empty + (int)float.Parse(info.time_enhance);
			i++;
		}
		
		//하단 설명 부분
		if((i%2) == 1)
		{
			// An odd count of shown stats skips one slot so the description starts on an even
			// slot: three stats give i=3, so it goes in slot 4. Seven stats give i=8, the last of
			// the nine slots.
			i++;
		}
		// The description goes into a name label; the value label of that slot stays blank from
		// the reset above.
		statNameLable[i].GetComponent<UILabel>().text = info.desc;	
		
		//해당 규칙 움직이기.
		GameObject GridList = Panel_Trans_ItemDetail.transform.FindChild("Window Root1/UIPanel (Clipped View)/UIGrid").gameObject;
		GridList.GetComponent<UIGrid>().repositionNow = true;
		GridList.GetComponent<UIGrid>().Reposition();
		
		//해당 panel 움직이기
		GameObject panel_stat = Panel_Trans_ItemDetail.transform.FindChild("Window Root1/UIPanel (Clipped View)").gameObject;
		// A SpringPanel is added on first use; giving it a target and enabling it scrolls the
		// clipped view to the fixed position set below.
		if(panel_stat.GetComponent<SpringPanel>() == null) panel_stat.AddComponent<SpringPanel>();
		
		panel_stat.GetComponent<SpringPanel>().target.x = 621;
		panel_stat.GetComponent<SpringPanel>().target.y = 149.9982f;
		panel_stat.GetComponent<SpringPanel>().target.z = -0.02493286f;
		panel_stat.GetComponent<SpringPanel>().enabled = true;
	}

	//에러 수신
	public void GetTransError(string errorPacket)
	{
		// Runs in any state. It removes a running progress popup together with its loop sound,
		// shows the basic popup with a fixed text, and puts synthState back to STATE_NONE so the
		// guarded buttons work again.
		Debug.Log("===================== CTransPenal.GetSynthError(errorPacket).errorPacket:" + errorPacket + " =====================");
		
		//프로그래스바 팝업을 제거
		if(progressPopup != null) 
		{
			// The sound is stopped only inside this branch, so an error with no progress popup
			// leaves the sound as it is.
			Destroy(progressPopup);
			GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(6);
		}
		
		//에러 팝업 띄우기
		GameObject popupObj = GameObject.Find ("Popup_Basic").transform.FindChild("Camera").gameObject;
		popupObj.transform.FindChild("Anchor/popup_a-1/text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["179"].ToString();
		// Setting STATE_NONE after the popup also stops Update from moving a progress bar whose
		// popup was just destroyed.
		popupObj.SetActive(true);
		
		//통신 방어 플레그 세팅
		SharedObject2.GetInstance().synthState = STATE_NONE;	
	}
	//======================================================================
	//합성 가능 list items
	//======================================================================
	
	//합성 가능 list items sorting
	public void SortTransProdItem()
	{
		// Sorts trans_prob in place, so block order and any index into the list hold only for the
		// current order; List.Sort is not stable, so entries that compare equal may swap.
		transPacket.trans_prob.Sort(RealSort);
	}

	//합성 가능 list items 실제 sorting 함수
	public int RealSort(CTrans_Prob i1, CTrans_Prob i2)
	{
		// first is returned when i1's key is lower and second when it is higher. With isSortUp the
		// pair is swapped to -1/1, so lower keys come first (ascending); otherwise the order is
		// descending.
		int first = 1, second = -1;
		if(isSortUp)
		{
			first = -1; second = 1;
		}
		
		//레벨
		if(int.Parse(i1.req_lvl) < int.Parse(i2.req_lvl))        return first;
		else if(int.Parse(i1.req_lvl) > int.Parse(i2.req_lvl))   return second;
		
		//등급 (unique-rare-legend-general)
		int[] glist = { 0, 3, 1, 2 };
		// glist turns a grade into a rank: grade 0 gets 0, grade 1 gets 3, grade 2 gets 1, grade 3
		// gets 2. Ascending order is thus grades 0, 2, 3, 1; comparing grade 1 with grade 2
		// compares 3 with 1.
		if(glist[int.Parse(i1.item_grade)] < glist[int.Parse(i2.item_grade)])   return first;
		else if(glist[int.Parse(i1.item_grade)] > glist[int.Parse(i2.item_grade)])   return second;
		
		//부위(낚시대-낚시좌대-찌-보쿠탈-안테나-어항-가방-륙지의테이블-소지품) 순
		int[] glist2 = { 1, 7, 9, 8, 2, 3, 4, 5, 6 };
		// GetPartsWithId returns only 0, 1 or -1, so only the first two entries of glist2 are
		// read: a rod ranks 1, a float ranks 7.
		int p1 = GetPartsWithId(i1.item_id);
		int p2 = GetPartsWithId(i2.item_id);
		// An id with neither word gets int.MaxValue, so it sorts after rods and floats when
		// ascending and before them when descending.
		int g1 = (p1 < 0) ? int.MaxValue : glist2[p1];
		int g2 = (p2 < 0) ? int.MaxValue : glist2[p2];
		if(g1 < g2)   return first;
		else if(g1 > g2)   return second;
		// Same level, grade rank and part rank compare as equal.
		return 0;
	}

	
	
	//======================================================================
	//UI Load Function
	//======================================================================
	public void SetPanel()
	{
		// Rebuilds the whole screen from transPacket in this order: main item, picked result item,
		// rates, cost, then the candidate list. The hash is filled first because SetTransValue
		// reads it without a null check.
		Debug.Log("===================== CTransPenal.SetPanel() =====================");

		//한글 string hash
		if(tKoreaHash == null)	tKoreaHash = CConvertKorean.KoreaHashTable;

		//Main item info
		int itemGrade = int.Parse(transPacket.trans_info.item_grade);
		// Grade indexes the box array directly; a value outside 0..3 throws here.
		transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Sprite (itembox_normal)").GetComponent<UISprite>().spriteName = strSpriteNameItemBg[itemGrade];
		// Any id that is not a rod, including -1, is drawn with the float icon.
		int parts = GetPartsWithId(transPacket.trans_info.item_id);
		if(parts == 0)	//낚시대
		{
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Item_Icon_rod").gameObject.SetActive(true);
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Item_Icon_float").gameObject.SetActive(false);
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Item_Icon_rod").GetComponent<UISprite>().spriteName = GetIconNameWithId(transPacket.trans_info.item_id);				
		}
		else					//찌
		{
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Item_Icon_rod").gameObject.SetActive(false);
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Item_Icon_float").gameObject.SetActive(true);
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Item_Icon_float").GetComponent<UISprite>().spriteName = GetIconNameWithId(transPacket.trans_info.item_id);			
		}
		transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Label_Item_Name").GetComponent<UILabel>().text = transPacket.trans_info.item_nm;	
		// A level of 0 hides the enchant label; otherwise it reads +N, so 5 becomes +5.
		if(transPacket.trans_info.enchant_lvl != "0")
		{
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Enchant").gameObject.SetActive(true);
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Enchant").GetComponent<UILabel>().text = "+" + transPacket.trans_info.enchant_lvl;				
		}
		else
		{
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Enchant").gameObject.SetActive(false);
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Enchant").GetComponent<UILabel>().text = string.Empty;		
		}
		if(transPacket.trans_info.synth_lvl != "0")
		{
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Sprite (Icon_Synth_Star)").gameObject.SetActive(true);
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Sprite (Icon_Synth_Star)").GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + transPacket.trans_info.synth_lvl;				
		}
		else
		{
			transform.FindChild("Panel_TransItem_Info/Panel_MainItem_Info/Sprite (Icon_Synth_Star)").gameObject.SetActive(false);		
		}

		//ProdItem Info
		LoadObject_ProdItem();

		//합성 확률
		SetTransValue();

		//합성 금액
		string strCost = GlobalFunc.LetMoneyTYPE(transPacket.trans_info.synth_trans_cost);
		// The cost is shown as formatted by GlobalFunc.LetMoneyTYPE; ClickTransBtn parses the raw
		// synth_trans_cost again for its gold check.
		transform.FindChild("Button_Trans_Start/Label_TransCost").GetComponent<UILabel>().text = strCost;
		
		//합성 가능 아이템 리스트 loading
		LoadObject_ProdItemList();
	}

	//합성 결과 아이템의 합성 확률
	private void SetTransValue()
	{
		// The index is looked up again from the seq, not taken from prodItemIdx, so it matches the
		// current sort. With no pick, all six labels are cleared.
		int idx = GetProdItemIdxWithSeq(prodItemSeq);
		if(idx == -1)
		{
			transform.FindChild("Panel_Trans_Bg/Label_Rarity_1").GetComponent<UILabel>().text = string.Empty;
			transform.FindChild("Panel_Trans_Bg/Label_Rarity_2").GetComponent<UILabel>().text = string.Empty;
			transform.FindChild("Panel_Trans_Value/Label_Rarity_1_Value").GetComponent<UILabel>().text = string.Empty;
			transform.FindChild("Panel_Trans_Value/Label_Rarity_2_Value").GetComponent<UILabel>().text = string.Empty;
			transform.FindChild("Panel_Trans_Value/Label_trans_Success_Per").GetComponent<UILabel>().text = string.Empty;
			transform.FindChild("Panel_Trans_Value/Label_trans_Bonus_Per").GetComponent<UILabel>().text = string.Empty;
		}
		else
		{
			string	transResultA = string.Empty;
			string	transResultB = string.Empty;
			string	strSucc = string.Empty;
			string	strBigSucc = string.Empty;
			
			// Which labels are filled depends on the main item's grade string. Grades 0 and 2 show
			// both rates, and grade 3 shows only the success rate. Any other grade leaves these
			// strings empty, but the bonus label below is still written.
			if(transPacket.trans_info.item_grade == "0")		//NORMAL
			{
				transResultA = tKoreaHash["46"].ToString();
				transResultB = tKoreaHash["47"].ToString();
				// Probabilities come as fractions: 0.125 becomes 12.5 and is written with two
				// decimals as 12.50%.
				float fSuccRatio = float.Parse(transPacket.trans_prob[idx].succ_prob) * 100.0f;
				float fBigSuccRatio = float.Parse(transPacket.trans_prob[idx].big_succ_prob) * 100.0f;
				strSucc =   string.Format("{0:0.00}",fSuccRatio) + "%";
				strBigSucc =   string.Format("{0:0.00}",fBigSuccRatio) + "%";
			}
			else if(transPacket.trans_info.item_grade == "2")	//LEGEND
			{
				transResultA = tKoreaHash["47"].ToString();
				transResultB = tKoreaHash["102"].ToString();
				float fSuccRatio = float.Parse(transPacket.trans_prob[idx].succ_prob) * 100.0f;
				float fBigSuccRatio = float.Parse(transPacket.trans_prob[idx].big_succ_prob) * 100.0f;
				strSucc =   string.Format("{0:0.00}",fSuccRatio) + "%";
				strBigSucc =   string.Format("{0:0.00}",fBigSuccRatio) + "%";
			}
			else if(transPacket.trans_info.item_grade == "3")	//UNIQUE
			{
				transResultA = tKoreaHash["102"].ToString();
				float fSuccRatio = float.Parse(transPacket.trans_prob[idx].succ_prob) * 100.0f;
				strSucc =   string.Format("{0:0.00}",fSuccRatio) + "%";
			}

			transform.FindChild("Panel_Trans_Bg/Label_Rarity_1").GetComponent<UILabel>().text = transResultA;
			transform.FindChild("Panel_Trans_Bg/Label_Rarity_2").GetComponent<UILabel>().text = transResultB;
			transform.FindChild("Panel_Trans_Value/Label_Rarity_1_Value").GetComponent<UILabel>().text = strSucc;
			transform.FindChild("Panel_Trans_Value/Label_Rarity_2_Value").GetComponent<UILabel>().text = strBigSucc;
			transform.FindChild("Panel_Trans_Value/Label_trans_Success_Per").GetComponent<UILabel>().text = strSucc;
			// The bonus is multiplied by 100 and joined with default float formatting, not the
			// two-decimal format used for the rates.
			transform.FindChild("Panel_Trans_Value/Label_trans_Bonus_Per").GetComponent<UILabel>().text = "( +Bonus " + float.Parse(transPacket.trans_info.bonus_prob)*100.0f + " % )";
		}
	}

	//ProdItem을 셋팅
	private void LoadObject_ProdItem()
	{
		//prodItemSeq의 idx를 찾아낸다.
		prodItemIdx = GetProdItemIdxWithSeq(prodItemSeq);

		//합성 결과 아이템을 셋팅
		if(prodItemIdx > -1)
		{
			//Result item info
			int itemGrade = int.Parse(transPacket.trans_prob[prodItemIdx].item_grade);
			// Same layout logic as the main slot, but reading trans_prob at prodItemIdx, which the
			// lookup above has just refreshed.
			transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Sprite (itembox_normal)").GetComponent<UISprite>().spriteName = strSpriteNameItemBg[itemGrade];
			int parts = GetPartsWithId(transPacket.trans_prob[prodItemIdx].item_id);
			if(parts == 0)	//낚시대
			{
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Item_Icon_rod").gameObject.SetActive(true);
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Item_Icon_float").gameObject.SetActive(false);
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Item_Icon_rod").GetComponent<UISprite>().spriteName = GetIconNameWithId(transPacket.trans_prob[prodItemIdx].item_id);				
			}
			else					//찌
			{
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Item_Icon_rod").gameObject.SetActive(false);
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Item_Icon_float").gameObject.SetActive(true);
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Item_Icon_float").GetComponent<UISprite>().spriteName = GetIconNameWithId(transPacket.trans_prob[prodItemIdx].item_id);			
			}
			transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Label_Item_Name").GetComponent<UILabel>().text = transPacket.trans_prob[prodItemIdx].item_nm;	
			if(transPacket.trans_prob[prodItemIdx].enchant_lvl != "0")
			{
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Enchant").gameObject.SetActive(true);
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Enchant").GetComponent<UILabel>().text = "+" + transPacket.trans_prob[prodItemIdx].enchant_lvl;				
			}
			else
			{
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Enchant").gameObject.SetActive(false);
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Enchant").GetComponent<UILabel>().text = string.Empty;		
			}
			if(transPacket.trans_prob[prodItemIdx].synth_lvl != "0")
			{
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Sprite (Icon_Synth_Star)").gameObject.SetActive(true);
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Sprite (Icon_Synth_Star)").GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + transPacket.trans_prob[prodItemIdx].synth_lvl;				
			}
			else
			{
				transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Sprite (Icon_Synth_Star)").gameObject.SetActive(false);		
			}
		}
		else
		{
			// With no pick the slot is emptied: both icons and the star hidden, the box set to the
			// empty sprite, and the name and enchant text cleared.
			transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Item_Icon_rod").gameObject.SetActive(false);
			transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Item_Icon_float").gameObject.SetActive(false);
			transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Sprite (itembox_normal)").GetComponent<UISprite>().spriteName = "itembox_empty";
			transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Label_Item_Name").GetComponent<UILabel>().text = string.Empty;	
			transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Enchant").GetComponent<UILabel>().text = string.Empty;		
			transform.FindChild("Panel_TransItem_Info/Panel_ProbItem_Info/Sprite (Icon_Synth_Star)").gameObject.SetActive(false);			
		}
	}

	//합성 가능 아이템 block list를 셋팅
	private void LoadObject_ProdItemList()
	{
		//한글 string hash
		if(tKoreaHash == null)	tKoreaHash = CConvertKorean.KoreaHashTable;

		// Rebuilds the candidate blocks. It removes the old children, sets the sort button, and
		// makes one prefab block per trans_prob entry. It then applies the selection and rates and
		// schedules two more repositions in Update.
		ItemListGrid = transform.FindChild("Panel_Trans_ProbList/UIGrid_Trans").gameObject;
		
		if(Prefab_TransGridItem == null) 
		{
			Prefab_TransGridItem = (GameObject)Resources.Load("2D/Prefebs/Trans_Itemblock");
		}
		
		//GridList 초기화
		for(int i = 0; i < ItemListGrid.transform.childCount; i++)
		{
			// Destroy takes effect at the end of the frame, so childCount does not shrink during
			// this loop and every old child is visited.
			Destroy(ItemListGrid.transform.GetChild(i).gameObject);
		}
		ItemListGrid.GetComponent<UIGrid>().repositionNow = true;
		ItemListGrid.GetComponent<UIGrid>().Reposition();
		
		//sort
		if(isSortUp)
		{
			// The arrow is turned 180 degrees for ascending order and back to 0 for descending.
			transform.FindChild("Button_Trans_Sort/SortArrow").eulerAngles = new Vector3(0f,0f,180f);
			transform.FindChild("Button_Trans_Sort/Label_Sort").GetComponent<UILabel>().text = tKoreaHash["174"].ToString();
		}
		else
		{
			transform.FindChild("Button_Trans_Sort/SortArrow").eulerAngles = new Vector3(0f,0f,0f);
			transform.FindChild("Button_Trans_Sort/Label_Sort").GetComponent<UILabel>().text = tKoreaHash["175"].ToString();
		}

		for(int i = 0; i < transPacket.trans_prob.Count; i++)
		{
			// Each block is parented to the grid with unit scale; the grid's reposition then sets
			// its final place.
			Transform item = ((GameObject)Instantiate(Prefab_TransGridItem)).transform;
			item.parent = ItemListGrid.transform;
			item.localScale = Vector3.one;
			item.localPosition = new Vector3(0f, 0f, -10f); 
			
			// The block name starts with its list index and ends with the candidate's issue seq.
			item.name = i + "_Synth_itemBlock_" + transPacket.trans_prob[i].issue_seq;
			
			//강화(intench) 세팅
			if(transPacket.trans_prob[i].enchant_lvl != "0")
			{
				item.FindChild("Enchant").gameObject.SetActive(true);
				item.FindChild("Enchant").GetComponent<UILabel>().text = "+" + transPacket.trans_prob[i].enchant_lvl;
			}
			else
			{
				item.FindChild("Enchant").gameObject.SetActive(false);
				item.FindChild("Enchant").GetComponent<UILabel>().text = string.Empty;
			}
			
			//아이탬 icon, name, level 세팅
			int parts = GetPartsWithId(transPacket.trans_prob[i].item_id);
			string ic = GetIconNameWithId(transPacket.trans_prob[i].item_id);
			if(parts == 0)	//낚시대
			{
				item.FindChild("Item_Icon_rod").gameObject.SetActive(true);
				item.FindChild("Item_Icon_float").gameObject.SetActive(false);
				item.FindChild("Item_Icon_rod").GetComponent<UISprite>().spriteName = ic;				
			}
			else					//찌
			{
				item.FindChild("Item_Icon_rod").gameObject.SetActive(false);
				item.FindChild("Item_Icon_float").gameObject.SetActive(true);
				item.FindChild("Item_Icon_float").GetComponent<UISprite>().spriteName = ic;				
			}
			item.FindChild("Item_Name").GetComponent<UILabel>().text = transPacket.trans_prob[i].item_nm;
			item.FindChild("LabelLV").GetComponent<UILabel>().text = "Lv." + transPacket.trans_prob[i].req_lvl;
			
			if(transPacket.trans_prob[i].synth_lvl != string.Empty)
			{
				item.FindChild("Sprite (Icon_Synth_Star1)").gameObject.SetActive(true);
				item.FindChild("Sprite (Icon_Synth_Star1)").GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + transPacket.trans_prob[i].synth_lvl;				
			}
			else
			{
				item.FindChild("Sprite (Icon_Synth_Star1)").gameObject.SetActive(false);
			}
			item.FindChild("Sprite (itembox_normal)").GetComponent<UISprite>().spriteName = strSpriteNameItemBg[int.Parse(transPacket.trans_prob[i].item_grade)];
		}
		
		// Must run after all blocks exist, since setProdItemSelection reaches them by child index.
		setProdItemSelection();

		//확률 세팅
		SetTransValue();
		
		//리스트그리드 재배치
		ItemListGrid.SetActive(false);
		// Turning the grid off and on, then repositioning, redoes the layout with the new
		// children.
		ItemListGrid.SetActive(true);
		ItemListGrid.GetComponent<UIGrid>().repositionNow = true;
		ItemListGrid.GetComponent<UIGrid>().Reposition();
		
		//list 이동
		Transform panel_prody_list = transform.FindChild("Panel_Trans_ProbList");
		SpringPanel springPanel = panel_prody_list.GetComponent<SpringPanel>();
		// Only the y of the scroll target changes here; Update sets a full fixed target in the
		// next two frames.
		springPanel.target = new Vector3(springPanel.target.x, (-23f), springPanel.target.z);
		springPanel.enabled = true;
		
		//list 재셋팅
		ItemListGrid.GetComponent<UIGrid>().repositionNow = true;
		ItemListGrid.GetComponent<UIGrid>().Reposition();

		// Two frames make sure at least one reposition runs after the destroyed blocks have really
		// left the grid.
		needItemListRepositon = 2;
	}

	//item List 선택상황 셋팅
	private void setProdItemSelection()
	{
		//한글 string hash
		if(tKoreaHash == null)	tKoreaHash = CConvertKorean.KoreaHashTable;

		// Example of the child offset: with 3 old blocks still pending destroy and 4 entries,
		// childCount is 7 and row i maps to child 3+i. When called later from ClickSelectItemBtn
		// the offset is 0.
		for(int i = 0; i < transPacket.trans_prob.Count; i++)
		{
			// Block i belongs to trans_prob[i]. Blocks destroyed in this frame are still counted
			// before the new ones, so the new blocks are the last ones.
			Transform item = ItemListGrid.transform.GetChild(ItemListGrid.transform.childCount - transPacket.trans_prob.Count + i);
			
			//선택사항 redraw
			if(transPacket.trans_prob[i].issue_seq == prodItemSeq)
			{
				item.FindChild("Button_ProbItemSelect/Background").GetComponent<UISprite>().spriteName = "Btn_Synth_select";
				item.FindChild("Button_ProbItemSelect/Label_Item_Info").GetComponent<UILabel>().text = tKoreaHash["172"].ToString();
				item.FindChild("Select_Icon").gameObject.SetActive(true);
				item.FindChild("UISlicedSprite").GetComponent<UISprite>().spriteName = "Bg_Trans_ProbList_Select";
			}
			else
			{
				item.FindChild("Button_ProbItemSelect/Background").GetComponent<UISprite>().spriteName = "Btn_Synth_Unselect";
				item.FindChild("Button_ProbItemSelect/Label_Item_Info").GetComponent<UILabel>().text = tKoreaHash["173"].ToString();
				item.FindChild("Select_Icon").gameObject.SetActive(false);
				item.FindChild("UISlicedSprite").GetComponent<UISprite>().spriteName = "Bg_Synth_ProbList_Unselect";
			}
		}
	}

	//합성 성공, 실패, 대성공 팝업 띄우기
	private void SetPopupItem()
	{
		// Builds the outcome popup from one of three prefabs. For F it shows the main item from
		// the current transPacket. For S or B it shows the item from result, with the star always
		// hidden because synth is set to "0".
		GameObject popupObj = null;
		
		int parts = -1;
		string name = string.Empty;
		string icon = string.Empty;
		string grade = string.Empty;
		string synth = string.Empty;
		
		//합성 실패의 경우 실패 팝업을 띄우고, 합성 결과가 아닌 현재 상황을 보고 띄워준다.
		if(strTransResult == "F")
		{
			// The failure popup is filled from trans_info, the main item as it is held at this
			// moment.
			popupObj = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Popup_Synth_Fail"));
			parts = GetPartsWithId(transPacket.trans_info.item_id);
			name = transPacket.trans_info.item_nm;
			icon = GetIconNameWithId(transPacket.trans_info.item_id);
			grade = strSpriteNameItemBg[int.Parse(transPacket.trans_info.item_grade)];
			synth = transPacket.trans_info.synth_lvl;

		}
		else
		{
			if(strTransResult == "B") //빅성공
			{
				popupObj = (GameObject)Instantiate(Resources.Load("2D/Prefebs/popup_Trans_BigSuccess"));
			}
			else if(strTransResult == "S") //성공
			{
				popupObj = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Popup_Trans_Success"));
			}
			
			//합성 성공 및 대성공의 경우 합성 결과 정보를 보고 팝업을 띄워준다.
			parts = GetPartsWithId(result.item_id);
			name = result.item_nm;
			icon = GetIconNameWithId(result.item_id);
			grade = strSpriteNameItemBg[int.Parse(result.item_grade)];
			synth = "0";

		}
		
		//popup item 정보입력
		if(parts == 0)	//낚시대
		{
			popupObj.transform.FindChild("Panel_Item/ItemRod").gameObject.SetActive(true);
			popupObj.transform.FindChild("Panel_Item/ItemFloat").gameObject.SetActive(false);
			popupObj.transform.FindChild("Panel_Item/ItemRod").GetComponent<UISprite>().spriteName = icon;				
		}
		else					//찌
		{
			popupObj.transform.FindChild("Panel_Item/ItemRod").gameObject.SetActive(false);
			popupObj.transform.FindChild("Panel_Item/ItemFloat").gameObject.SetActive(true);
			popupObj.transform.FindChild("Panel_Item/ItemFloat").GetComponent<UISprite>().spriteName = icon;			
		}
		// grade holds the box sprite name already looked up from the grade above.
		popupObj.transform.FindChild("Panel_Item/Sprite (itembox_normal)").GetComponent<UISprite>().spriteName = grade;
		popupObj.transform.FindChild("Label_Item_Name").GetComponent<UILabel>().text = name;
		GameObject itemSynth = popupObj.transform.FindChild("Panel_Item/Sprite (Icon_Synth_Star)").gameObject;
		if(synth !="0")
		{
			itemSynth.SetActive(true);
			itemSynth.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + transPacket.trans_info.synth_lvl;
		}
		else
		{
			itemSynth.SetActive(false);
		}

		// Parented to this panel, so destroying the panel on exit removes it too; ClickPopupOkBtn
		// looks it up by name as a direct child of this transform.
		popupObj.transform.parent = transform;
		popupObj.transform.localScale = Vector3.one;
		popupObj.transform.localPosition = new Vector3(0f, 0f, -520f);
	}

	//프로그래스바 생성
	private void SetPrograssPopup()
	{
		// Builds the progress popup for the main item and sets stateCnt to 0 so the bar fills from
		// empty. ClickTransBtn calls it before sending the start request.
		progressPopup = (GameObject)Instantiate(Resources.Load("2D/Prefebs/popup_Synth_Progress"));
		progressPopup.transform.parent = transform;
		progressPopup.transform.localScale = Vector3.one;
		progressPopup.transform.localPosition = new Vector3(0f, 0f, -520f);
		
		//main item icon
		int parts = GetPartsWithId(transPacket.trans_info.item_id);
		if(parts == 0)	//낚시대
		{
			progressPopup.transform.FindChild("Panel_Item/ItemRod").gameObject.SetActive(true);
			progressPopup.transform.FindChild("Panel_Item/ItemFloat").gameObject.SetActive(false);
			progressPopup.transform.FindChild("Panel_Item/ItemRod").GetComponent<UISprite>().spriteName = GetIconNameWithId(transPacket.trans_info.item_id);				
		}
		else					//찌
		{
			progressPopup.transform.FindChild("Panel_Item/ItemRod").gameObject.SetActive(false);
			progressPopup.transform.FindChild("Panel_Item/ItemFloat").gameObject.SetActive(true);
			progressPopup.transform.FindChild("Panel_Item/ItemFloat").GetComponent<UISprite>().spriteName = GetIconNameWithId(transPacket.trans_info.item_id);			
		}
		//아이탬 Grade
		int itemGrade = int.Parse(transPacket.trans_info.item_grade);
		progressPopup.transform.FindChild("Panel_Item/Sprite (itembox_normal)").GetComponent<UISprite>().spriteName = strSpriteNameItemBg[itemGrade];
		//아이탬 name
		progressPopup.transform.FindChild("text_Synth_ItemName").GetComponent<UILabel>().text = transPacket.trans_info.item_nm;	
		//synthStar
		Debug.Log("@@@@ transPacket.trans_info.synth_lvl:" + transPacket.trans_info.synth_lvl);
		GameObject itemSynth = progressPopup.transform.FindChild("Panel_Item/Sprite (Icon_Synth_Star)").gameObject;
		if(transPacket.trans_info.synth_lvl != "0")
		{
			itemSynth.SetActive(true);
			itemSynth.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + transPacket.trans_info.synth_lvl;				
		}
		else
		{
			itemSynth.SetActive(false);
		}

		stateCnt = 0;
		// The slider shows elapsed time over PROGRESS_TIME, which is 0 at creation.
		progressPopup.transform.FindChild("Progress Bar_Inchant").GetComponent<UISlider>().sliderValue = (stateCnt/PROGRESS_TIME);
	}

	//======================================================================
	//Extra Function
	//======================================================================

	//transPacket.trans_prob내의 해당 아이템의 Idx번호를 가져오기.. 없는 경우 -1리턴
	private int GetProdItemIdxWithSeq(string tSeq)
	{
		// Linear search that returns the first match. An empty seq or a single space counts as no
		// pick and gives -1, as does a seq not in the list.
		int resultIdx= -1;
		if((tSeq != string.Empty) && (tSeq != " "))
		{
			for(int i =0; i < transPacket.trans_prob.Count; i++)
			{
				if(transPacket.trans_prob[i].issue_seq == tSeq)
				{
					resultIdx = i;
					break;
				}
			}
		}
		return resultIdx;
	}

	//item id의 파츠(0=rod,1=float,-1=none) 값 가져오기
	private int GetPartsWithId(string tItemId)
	{
		// Substring test on the id. rod is checked first, so an id holding both words counts as 0,
		// and the match is case-sensitive.
		int resultParts = -1;
		if(tItemId.IndexOf("rod") != -1)
		{
			resultParts = 0;
		}
		else if(tItemId.IndexOf("float") != -1)
		{
			resultParts = 1;
		}
		return resultParts;
	}
	
	//item id의 icon값 가져오기
	private string GetIconNameWithId(string tId)
	{
		// Scans SharedObject2's equipListEx for the first entry with the same ItemId; an unknown
		// id gives an empty sprite name.
		string icon = string.Empty;
		for(int i = 0; i < SharedObject2.GetInstance().equipListEx.Count; i++)
		{
			if(SharedObject2.GetInstance().equipListEx[i].ItemId == tId)
			{
				icon = SharedObject2.GetInstance().equipListEx[i].ItemIcon;
				break;
			}
		}
		return icon;
	}

	//item id의 kname값 가져오기
	private string GetNameWithId(string tId)
	{
		// Same scan as GetIconNameWithId but returns KName; an unknown id gives an empty label.
		string icon = string.Empty;
		for(int i = 0; i < SharedObject2.GetInstance().equipListEx.Count; i++)
		{
			if(SharedObject2.GetInstance().equipListEx[i].ItemId == tId)
			{
				icon = SharedObject2.GetInstance().equipListEx[i].KName;
				break;
			}
		}
		return icon;
	}
	
	
	//======================================================================
	//Click Function
	//======================================================================

	//나가기 버튼
	public void ExitAndGoToMyInfo()
	{
		// Leaves the screen. It sets the shared state to STATE_NONE and sends item and equip
		// requests. It then sends a detail request for the item to show next and destroys this
		// panel's GameObject, with any popups parented to it.
		SharedObject2.GetInstance().synthState = STATE_NONE;
		
		//이전 씬으로 돌아가기
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMyItemInfo("0", "Y", string.Empty);
		packetSender.SendMyEquipInfo(eScene.SCENE_MY_ROOM_INFO);
		//합성 결과에 따른 처리...
		if(strTransResult == "S" || strTransResult == "B")
		{
			packetSender.SendMyItemDetailInfo(result.issue_seq, eScene.SCENE_MYITEM_INFO, SharedObject2.GetInstance().SelectItemSlot);
		}
		else
		{
			packetSender.SendMyItemDetailInfo(mainItemSeq, eScene.SCENE_MYITEM_INFO, SharedObject2.GetInstance().SelectItemSlot);
		}

		//본 클래스를 제거
		Destroy(this.gameObject);
	}

	//나가기 버튼 클릭
	public void ClickExitBtn()
	{
		// Ignored in any state other than STATE_NONE, such as during progress or with the detail
		// panel open.
		if(SharedObject2.GetInstance().synthState == STATE_NONE)
		{
			ExitAndGoToMyInfo();
		}
	}

	//합성 가능 아이템 상세 정보 버튼 클릭
	public void ClickProdDetailBtn(string strSeq)
	{
		Debug.Log("------- ClickProdDetailBtn(" + strSeq + ") ------ synthState:" + SharedObject2.GetInstance().synthState);
		if(SharedObject2.GetInstance().synthState == STATE_NONE)
		{
			// Moving to STATE_PROD_DETAIL before sending blocks repeat clicks and the other
			// guarded buttons until ClickDetailExitBtn or GetTransError sets the state back.
			SharedObject2.GetInstance().synthState = STATE_PROD_DETAIL;
			transItemDetailInfoSeq = strSeq;
			
			//상세정보 팝업을 위해 아이템 상세 정보 요청
			PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			packetSender.SendMyItemDetailInfo(transItemDetailInfoSeq, eScene.SCENE_MYITEM_INFO, string.Empty);
		}
	}
	
	//합성 진행 버튼 클릭
	public void ClickTransBtn()
	{
		Debug.Log("------- ClickTransBtn() ------ synthState:" + SharedObject2.GetInstance().synthState);
		if(SharedObject2.GetInstance().synthState == STATE_NONE)
		{
			//합성할 item이 선택되어있을 경우만
			if(prodItemSeq != string.Empty)
			{
				//골드 처리
				string curGold = RemoveComma(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold);
				// The displayed gold holds commas, which RemoveComma strips so int.Parse can read
				// it: 12,500 becomes 12500.
				int checkG = int.Parse(curGold);
				int needG = int.Parse(transPacket.trans_info.synth_trans_cost);
				// Equal gold is enough: 500 gold against a cost of 500 goes ahead and leaves 0.
				if(checkG >= needG)
				{
					// The state moves to progress and strTransResult is cleared first, so Update
					// starts timing and waits for a new outcome instead of reusing an old one.
					SharedObject2.GetInstance().synthState = STATE_SYNTH_PROGRESS;								
					strTransResult = string.Empty;
					
					//골드 차감 처리
					checkG = checkG - needG;
					// The deduction is shown at once: formatted back with LetMoneyTYPE into
					// CharacterInfoEx and copied to the top-bar gold label.
					GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold = GlobalFunc.LetMoneyTYPE(string.Empty + checkG);
					GameObject.Find("UI/Camera/Anchor/Panel_userdata/Label_gold").GetComponent<UILabel>().text = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold;
					
					//프로그레스바 붙이기
					SetPrograssPopup();
					PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
					packetSender.SendTransStart(mainItemSeq, prodItemSeq);
					GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(6,true);
				}
				else
				{
					//골드부족 팝업
					GameObject.Find ("Popup_Ask_Exchange").transform.FindChild("Camera").gameObject.SetActive(true);
					GameObject label = GameObject.Find ("Popup_Ask_Exchange").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_popupBuy1").FindChild("LabelQuestion").gameObject;
					label.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["90"].ToString();
					// Marks the shared exchange popup as a gold shortage for whatever handles that
					// popup's answer.
					SharedObject2.GetInstance().g_CurPopupType = "Gold";
				}
			}
			else//'선택된 상품이 없습니다' 경고창
			{
				GameObject popupObj = GameObject.Find ("Popup_Basic").transform.FindChild("Camera").gameObject;
				popupObj.transform.FindChild("Anchor/popup_a-1/text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["177"].ToString();
				popupObj.SetActive(true);
			}
		}
	}

	//On/Off 스위치 버튼 클릭
	public void ClickSortItemBtn()
	{
		Debug.Log("------- ClickSortItemBtn().isSortUp:" + isSortUp + "=>" + !isSortUp + " ------ synthState:" + SharedObject2.GetInstance().synthState);
		if(SharedObject2.GetInstance().synthState == STATE_NONE)
		{
			// Flips the direction, re-sorts trans_prob in place and rebuilds every block; the pick
			// survives because it is kept by seq, not by index.
			if(isSortUp)
				isSortUp = false;
			else
				isSortUp = true;

			SortTransProdItem();
			LoadObject_ProdItemList();
		}
	}
	//합성 가능 리스트에서 아이템 선택(itemblock이나 info 버튼 클릭시)
	public void ClickSelectItemBtn(string seq)
	{
		Debug.Log("------- ClickSelectItemBtn(" + seq + ") ------ synthState:" + SharedObject2.GetInstance().synthState);
		if(SharedObject2.GetInstance().synthState == STATE_NONE)
		{
			// Only the result slot, the row highlights and the rates are redrawn; the existing
			// blocks are reused, not rebuilt.
			prodItemSeq = seq;
			LoadObject_ProdItem();
			setProdItemSelection();
			SetTransValue();
		}
	}

	//팝업창 OK버튼
	public void ClickPopupOkBtn(string popUpName)
	{
		// Not gated by state. It removes the named child popup and sets STATE_NONE; after S or B
		// it leaves the screen, while after F the player stays on this screen.
		Destroy(transform.FindChild(popUpName).gameObject);
		SharedObject2.GetInstance().synthState = STATE_NONE;
		if(strTransResult == "S"  || strTransResult == "B")
		{
			ExitAndGoToMyInfo();
		}
	}

	//정보창 나가기
	public void ClickDetailExitBtn()
	{
		// Hides rather than destroys the panel, so the next detail reply reuses the same object.
		Panel_Trans_ItemDetail.SetActive(false);
		SharedObject2.GetInstance().synthState = STATE_NONE;
	}


	//======================================================================
	//Update
	//======================================================================
	void Update()
	{
		//합성 진행중이면 프로그래스바 갱신
		if(SharedObject2.GetInstance().synthState == STATE_SYNTH_PROGRESS)
		{
			// Time adds up each frame. Past PROGRESS_TIME it still waits for strTransResult, so
			// the switch happens at the later of the timer and the server reply. A reply at 0.5 s
			// is shown at 2 s; a reply at 3 s is shown at 3 s.
			stateCnt += Time.deltaTime;
			if(stateCnt > PROGRESS_TIME)
			{
				if(strTransResult != string.Empty)
				{
					// Setting the result state before ReqestAllData makes it take the outcome
					// branch instead of just sending an info request.
					SharedObject2.GetInstance().synthState = STATE_SYNTH_RESULT;
					
					//전체 합성화면 새로 요청
					ReqestAllData();
					
					// The state stays at STATE_SYNTH_RESULT until the popup's OK sets it back, so
					// this block does not run again.
					stateCnt = 0; 
				}
			}
			else
			{
				// The slider is written only while the timer is under the limit, so it stays at
				// its last value while waiting for the reply.
				progressPopup.transform.FindChild("Progress Bar_Inchant").GetComponent<UISlider>().sliderValue = (stateCnt/PROGRESS_TIME);
			}
		}
		else if(needItemListRepositon > 0)	//합성 가능 리스트 다시 그리기(2Frame동안 계속)
		{
			// Runs only when no synthesis is in progress; in each of the next two frames the
			// scroll target is set to a fixed position and the grid repositioned.
			needItemListRepositon--;
			
			//list 이동
			Transform panel_prody_list = transform.FindChild("Panel_Trans_ProbList");
			SpringPanel springPanel = panel_prody_list.GetComponent<SpringPanel>();
			springPanel.target = new Vector3(212.8232f, (-23f), (-15f));;
			springPanel.enabled = true;
			
			//list 재셋팅
			ItemListGrid.GetComponent<UIGrid>().repositionNow = true;
			ItemListGrid.GetComponent<UIGrid>().Reposition();
		}
	}

	//문자열의 "," character를 제거
	private string RemoveComma(string tStr)
	{
		// Copies every character except commas, one at a time; an empty string returns empty,
		// which int.Parse in ClickTransBtn does not accept.
		string returnStr = string.Empty;
		for(int i = 0; i < tStr.Length; i++)
		{
			string tSubStr = tStr.Substring(i,1);
			if(tSubStr != ",") 
			{
				returnStr += tSubStr;
			}
		}
		return returnStr;
	}
	
}
