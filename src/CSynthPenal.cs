/*
 * Runs an item synthesis screen in which a main item (mainItemSeq) is upgraded by consuming one
 * material chosen from a list sent by the server. ReqestAllData asks the server for synthesis
 * data. RecvSynthInfo parses the JSON into synthPacket, sorts the material list and redraws every
 * panel through SetPanel, which also fills the chosen-material slot and rebuilds the material
 * list. The shared synthState in SharedObject2 gates the buttons. ClickSynthBtn moves it to
 * STATE_SYNTH_PROGRESS; Update waits at least PROGRESS_TIME seconds and for RecvSynthResult, then
 * moves to STATE_SYNTH_RESULT and requests the data again. That reply shows a success or fail
 * popup, and its OK button returns the state to STATE_NONE, as errors and closing the detail panel
 * also do.
 */
using System;
using System.Collections;
using LitJson;

using UnityEngine;

/// <summary>
/// Every UI lookup below uses FindChild paths relative to this transform. If a child is renamed in
/// the prefab, the matching call gets null and the chained GetComponent throws a
/// NullReferenceException.
/// </summary>
public class CSynthPenal : MonoBehaviour
{
    /// <summary>
    /// Values written to SharedObject2's synthState. The exit, detail, synth, sort and select
    /// handlers act only while it is STATE_NONE.
    /// </summary>
    private const int STATE_NONE = 0;
    /// <summary>
    /// Set by ClickSynthBtn. While the state holds this value, Update advances stateCnt and the
    /// progress bar.
    /// </summary>
    private const int STATE_SYNTH_PROGRESS = 1;
    /// <summary>
    /// Set by Update once the timer has run out and a result has arrived. RecvSynthInfo checks for
    /// it to know that it must replace the progress popup with the result popup.
    /// </summary>
    private const int STATE_SYNTH_RESULT = 2;
    /// <summary>
    /// Set by ClickProdDetailBtn while a material's detail panel is requested or open.
    /// ClickDetailExitBtn clears it.
    /// </summary>
    private const int STATE_PROD_DETAIL = 5;
    private const int STATE_POPUP = 10;

    /// <summary>
    /// Minimum number of seconds the progress popup stays up, even when the server answers sooner.
    /// </summary>
    private const float PROGRESS_TIME = 2.0f;

    /// <summary>
    /// Seconds since the progress popup opened. SetPrograssPopup resets it, and so does Update when
    /// it hands over to the result.
    /// </summary>
    float stateCnt = 0;

    /// <summary>
    /// Grid holding the material rows. It is assigned in LoadObject_ProdItemList, and
    /// setProdItemSelection and Update read it, so the list must have been built first.
    /// </summary>
    private GameObject ItemListGrid;
    /// <summary>
    /// Row prefab, loaded from Resources once and then reused.
    /// </summary>
    GameObject Prefab_SynthGridItem;
    /// <summary>
    /// Found on the first RecvSynthItemDetailInfo. ClickDetailExitBtn uses it without a null check,
    /// so the detail panel must have been shown before it is closed.
    /// </summary>
    GameObject Panel_Synth_ItemDetail;

    /// <summary>
    /// Progress popup instance. It is destroyed by RecvSynthInfo when the result arrives, or by
    /// GetSynthError.
    /// </summary>
    GameObject progressPopup;

    // Packets
    CSynth_Packet synthPacket;
    /// <summary>
    /// Last parsed synthesis result; only success_yn is read from it.
    /// </summary>
    CSynth_Result result;

    /// <summary>
    /// Each method that reads it fills it from CConvertKorean.KoreaHashTable first if it is still
    /// null. Keys "122" to "128" give the seven stat names.
    /// </summary>
    Hashtable tKoreaHash; // 번역용 테이블
    /// <summary>
    /// Number of further frames in which Update resets the list's scroll target and grid layout.
    /// LoadObject_ProdItemList sets it to 2.
    /// </summary>
    int needItemListRepositon = 0;

    /// <summary>
    /// Sequence of the item being synthesized. It is sent with the info request, the start command
    /// and the final detail request on exit.
    /// </summary>
    public string mainItemSeq = string.Empty;

    /// <summary>
    /// Sequence of the chosen material, or empty when none is chosen. RecvSynthResult clears it, so
    /// the redraw after a synthesis shows an empty slot.
    /// </summary>
    public string prodItemSeq = string.Empty;
    /// <summary>
    /// Index of the chosen material in synthPacket.synth_prob, or -1. LoadObject_ProdItem
    /// recomputes it from prodItemSeq, since sorting moves entries.
    /// </summary>
    public int prodItemIdx = -1;
    /// <summary>
    /// "Y" selects the success popup and any other non-empty value the fail popup. Empty means no
    /// result has arrived yet, which keeps Update waiting.
    /// </summary>
    public string strSynthResult = string.Empty;

    /// <summary>
    /// Sequence of the material whose detail was last requested.
    /// </summary>
    public string synthItemDetailInfoSeq = string.Empty;

    /// <summary>
    /// Indexed by item_grade parsed as an int, so grades must be 0 to 3. Any other value throws
    /// IndexOutOfRangeException.
    /// </summary>
    private string[] strSpriteNameItemBg =
        new string[4] { "itembox_normal", "itembox_legend", "itembox_rare", "itembox_unique" };
    /// <summary>
    /// Same grade indexing as strSpriteNameItemBg, used for the grade mark in the detail panel.
    /// </summary>
    private string[] strSpriteNameItemIconMark =
        new string[4] { "Detail_icon_normal", "Detail_icon_legend", "Detail_icon_rare", "Detail_icon_unique" };

	/// <summary>
	/// True makes RealSort put the lower req_lvl first. ClickSortItemBtn toggles it.
	/// </summary>
	public bool isSortUp = true;

	#region Unity Function
	void Start ()
    {
        Debug.Log("===================== CSynthPenal.Start() =====================");
    }

    void Awake()
    {
        Debug.Log("===================== CSynthPenal.Awake() =====================");
    }
	#endregion // Unity Function

	#region Packet
    /// <summary>
    /// Sends the info request for mainItemSeq; the reply is handled by RecvSynthInfo. Update calls
    /// this once a synthesis has finished.
    /// </summary>
    public void ReqestAllData()
    {
        Debug.Log("===================== CSynthPenal.ReqestAllData().mainItemSeq:" + mainItemSeq + " =====================");

        // RequestSynthInfo
        PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
        packetSender.SendSynthInfo(mainItemSeq);
    }

    /// <summary>
    /// The list must be sorted before SetPanel, because the rows are built in list order and
    /// setProdItemSelection matches rows to entries by position.
    /// </summary>
    public void RecvSynthInfo( string packet )
    {
        Debug.Log("===================== CSynthPenal.RecvSynthInfo(.).packet:" + packet + " =====================");

        // Replaces the whole packet, so the main item's new synthesis level and the changed
        // material list are what the redraw below shows.
        synthPacket = JsonMapper.ToObject<CSynth_Packet>(packet);
		SortSynthProdItem();
		SetPanel();

        // 통신 후 조건 처리 필요한 것들
        if (SharedObject2.GetInstance().synthState == STATE_SYNTH_RESULT)
        {
            // Only after a completed synthesis: stop looping sound 6, started by ClickSynthBtn,
            // and swap the progress popup for the result popup, which is drawn from the freshly
            // parsed synth_info.
            GameObject LoopSoundManager = GameObject.Find("LoopSoundManager");
            LoopSoundManager.GetComponent<SoundScript>().StopSound(6);
            Destroy(progressPopup);

		    SetPopupItem();
        }
    }

    /// <summary>
    /// Stores the outcome but shows nothing. Update picks it up once PROGRESS_TIME has passed, so a
    /// fast reply still leaves the progress bar running its full time.
    /// </summary>
    public void RecvSynthResult( string packet )
    {
        Debug.Log("===================== CSynthPenal.RecvSynthResult(packet).packet:" + packet + " =====================");

        // Clears the selection, so the next SetPanel shows the material slot empty and no row
        // highlighted.
        prodItemSeq = string.Empty;

        result = JsonMapper.ToObject<CSynth_Result>(packet);
        // A non-empty value here is what lets Update leave the progress state.
        strSynthResult = result.success_yn; 
    }

    /// <summary>
    /// Fills and opens the detail panel for one material from a MyitemInfo: name and icon looked up
    /// by item_id, grade box and mark, synthesis star, required level, its non-zero stats in a
    /// fixed order, and the description after them.
    /// </summary>
    public void RecvSynthItemDetailInfo( MyitemInfo info )
    {
        Debug.Log("===================== CSynthPenal.RecvSynthItemDetailInfo(MyitemInfo).synthItemDetailInfoSeq:" + synthItemDetailInfoSeq + " =====================");

        if( tKoreaHash == null ) { tKoreaHash = CConvertKorean.KoreaHashTable; }

		if( Panel_Synth_ItemDetail == null )
		{
			Panel_Synth_ItemDetail = this.transform.FindChild( "Panel_Synth_ItemDetail" ).gameObject;
		}

		Panel_Synth_ItemDetail.SetActive( true );

		// The name comes from equipListEx by item_id and is empty when no entry matches.
		Panel_Synth_ItemDetail.transform.FindChild( "Myinfo_itemblock_supply/LabelItemName" ).GetComponent<UILabel>().text = GetNameWithId( info.item_id );

        int nItemGrade = int.Parse(info.item_grade);
		Panel_Synth_ItemDetail.transform.FindChild( "Myinfo_itemblock_supply/Box" ).GetComponent<UISprite>().spriteName = strSpriteNameItemBg[nItemGrade];

        GameObject objRod = Panel_Synth_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/ItemRod").gameObject;
        GameObject objFloat = Panel_Synth_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/ItemFloat").gameObject;

		// parts "0" shows the rod icon; any other value shows the float icon.
		if( info.parts == "0" )
		{
			objRod.SetActive(true);
			objRod.GetComponent<UISprite>().spriteName = GetIconNameWithId( info.item_id);

			objFloat.SetActive(false);
		}
		else
		{
			objRod.SetActive(false);

			objFloat.SetActive(true);
			objFloat.GetComponent<UISprite>().spriteName = GetIconNameWithId( info.item_id);
		}

        Panel_Synth_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/SpriteGrade").GetComponent<UISprite>().spriteName =
            strSpriteNameItemIconMark[nItemGrade];

		// The star sprite name is built from synth_lvl; "0" hides the star.
		if( info.synth_lvl != "0" )
		{
			Panel_Synth_ItemDetail.transform.FindChild( "Myinfo_itemblock_supply/Sprite (Icon_Synth_Star)" ).gameObject.SetActive( true );
			Panel_Synth_ItemDetail.transform.FindChild( "Myinfo_itemblock_supply/Sprite (Icon_Synth_Star)" ).GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + info.synth_lvl;
		}
		else
		{
			Panel_Synth_ItemDetail.transform.FindChild( "Myinfo_itemblock_supply/Sprite (Icon_Synth_Star)" ).gameObject.SetActive( false );
		}

        // Nine label pairs. All of them are blanked first so that text from a previously shown
        // item does not remain.
        int nLabelIdx;
        GameObject[] LabelStat = new GameObject[9];
        GameObject[] LabelStatValue = new GameObject[9];
        nLabelIdx = 0;

        for (int i = 0; i < 9; i++)
        {
            LabelStat[i] = Panel_Synth_ItemDetail.transform.FindChild("Window Root1/UIPanel (Clipped View)/UIGrid/STAT/LabelStat" + i).gameObject;
            LabelStat[i].GetComponent<UILabel>().text = string.Empty;
            LabelStatValue[i] = Panel_Synth_ItemDetail.transform.FindChild("Window Root1/UIPanel (Clipped View)/UIGrid/STAT/LabelStatValue" + i).gameObject;
            LabelStatValue[i].GetComponent<UILabel>().text = string.Empty;
        }

        Panel_Synth_ItemDetail.transform.FindChild("Myinfo_itemblock_supply/LabelNowLv").GetComponent<UILabel>().text = info.req_lvl;

        // A stat is listed only when its text is not exactly "0.00". Each listed stat takes the
        // next free label pair, so there are no gaps. The value is truncated to an int, so "12.75"
        // shows 12.
        if (info.attack != "0.00")
        {
            LabelStat[nLabelIdx].GetComponent<UILabel>().text = tKoreaHash["122"].ToString();
            LabelStatValue[nLabelIdx].GetComponent<UILabel>().text = "" + (int)(float.Parse(info.attack));
            ++nLabelIdx;
        }
        if (info.reel_speed != "0.00")
        {
            LabelStat[nLabelIdx].GetComponent<UILabel>().text = tKoreaHash["123"].ToString();
            LabelStatValue[nLabelIdx].GetComponent<UILabel>().text = "" + (int)(float.Parse(info.reel_speed));
            ++nLabelIdx;
        }
        if (info.tension_recovery != "0.00")
        {
            LabelStat[nLabelIdx].GetComponent<UILabel>().text = tKoreaHash["124"].ToString();
            LabelStatValue[nLabelIdx].GetComponent<UILabel>().text = "" + (int)(float.Parse(info.tension_recovery));
            ++nLabelIdx;
        }
        if (info.critical != "0.00")
        {
            LabelStat[nLabelIdx].GetComponent<UILabel>().text = tKoreaHash["125"].ToString();
            LabelStatValue[nLabelIdx].GetComponent<UILabel>().text = "" + (int)(float.Parse(info.critical));
            ++nLabelIdx;
        }
        if (info.gold_inc != "0.00")
        {
            LabelStat[nLabelIdx].GetComponent<UILabel>().text = tKoreaHash["126"].ToString();
            LabelStatValue[nLabelIdx].GetComponent<UILabel>().text = "" + (int)(float.Parse(info.gold_inc));
            ++nLabelIdx;
        }
        if (info.exp_inc != "0.00")
        {
            LabelStat[nLabelIdx].GetComponent<UILabel>().text = tKoreaHash["127"].ToString();
            LabelStatValue[nLabelIdx].GetComponent<UILabel>().text = "" + (int)(float.Parse(info.exp_inc));
            ++nLabelIdx;
        }
        if (info.time_enhance != "0.00")
        {
            LabelStat[nLabelIdx].GetComponent<UILabel>().text = tKoreaHash["128"].ToString();
            LabelStatValue[nLabelIdx].GetComponent<UILabel>().text = "" + (int)(float.Parse(info.time_enhance));
            ++nLabelIdx;
        }
        
        // Moves to an even slot before the description. With 3 stats, nLabelIdx goes from 3 to 4
        // and the description lands in LabelStat4. With all 7 it goes to 8, the last of the nine
        // labels.
        if (nLabelIdx % 2 == 1)
            ++nLabelIdx;

        LabelStat[nLabelIdx].GetComponent<UILabel>().text = info.desc;

        GameObject gridObj = Panel_Synth_ItemDetail.transform.FindChild("Window Root1/UIPanel (Clipped View)/UIGrid").gameObject;
        // Lays the labels out again now that their texts have changed.
        gridObj.GetComponent<UIGrid>().repositionNow = true;
        gridObj.GetComponent<UIGrid>().Reposition();

        GameObject renewObj = Panel_Synth_ItemDetail.transform.FindChild("Window Root1/UIPanel (Clipped View)").gameObject;
        // Adds a SpringPanel if the view has none, so the target below can be set.
        if (renewObj.GetComponent<SpringPanel>( ) == null)
        {
            renewObj.AddComponent<SpringPanel>();
        }

        // Springs the clipped view to the same fixed position each time, so the previous item's
        // scroll offset does not carry over.
        renewObj.GetComponent<SpringPanel>().target.x = 621.0f;
        renewObj.GetComponent<SpringPanel>().target.y = 149.9982f;
        renewObj.GetComponent<SpringPanel>().target.z = -0.02493286f;
        renewObj.GetComponent<SpringPanel>().enabled = true;
    }

    /// <summary>
    /// Handles a server error. If a synthesis was in progress, it closes the progress popup and
    /// stops its sound. It then shows the basic popup with text "179" and returns to STATE_NONE so
    /// the buttons work again.
    /// </summary>
    public void GetSynthError( string errorPacket )
    {
        Debug.Log("===================== CSynthPenal.GetSynthError(errorPacket).errorPacket:" + errorPacket + " =====================");

        if( progressPopup != null ) 
        { 
            Destroy( progressPopup );

            GameObject LoopSoundManager = GameObject.Find("LoopSoundManager");
            LoopSoundManager.GetComponent<SoundScript>().StopSound(6);
        }

		// Show Error Popup
		GameObject obj = GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject;
		obj.transform.FindChild( "Anchor/popup_a-1/text" ).gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["179"].ToString(); // "더 이상 강화할 수 없습니다.";
		obj.SetActive( true );
        SharedObject2.GetInstance().synthState = STATE_NONE;
    }

	/// <summary>
	/// Sorts synth_prob in place with RealSort. The caller must rebuild the list afterward, as
	/// RecvSynthInfo (through SetPanel) and ClickSortItemBtn do.
	/// </summary>
	public void SortSynthProdItem()
	{
		synthPacket.synth_prob.Sort( this.RealSort );
	}


	/// <summary>
	/// Comparison for List.Sort: req_lvl first, then grade rank, then part. With isSortUp, the
	/// smaller key returns -1 and comes first; otherwise every result is reversed. Keys are parsed
	/// with int.Parse, so a non-numeric req_lvl or item_grade throws during the sort.
	/// </summary>
	public int RealSort( CSynth_Prob i1, CSynth_Prob i2 )
	{
		int nLessAns = 1;
		int nMoreAns = -1;

		if( isSortUp )
		{
			nLessAns = -1;
			nMoreAns = 1;
		}

		if( int.Parse( i1.req_lvl ) < int.Parse( i2.req_lvl ) )
		{
			return nLessAns;
		}
		else if( int.Parse( i1.req_lvl ) > int.Parse( i2.req_lvl ) )
		{
			return nMoreAns;
		}
		else
		{
			// Grade rank table: grade 0 ranks 0, grade 2 ranks 1, grade 3 ranks 2 and grade 1
			// ranks 3. Example with isSortUp and equal req_lvl: grades 1 and 2 give ranks 3 and 1,
			// so the grade 2 item comes first.
			int[] gradeOrder = new int[4] { 0, 3, 1, 2 };

			if( gradeOrder[int.Parse( i1.item_grade )] < gradeOrder[int.Parse( i2.item_grade )] )
			{
				return nLessAns;
			}
			else if( gradeOrder[int.Parse( i1.item_grade )] > gradeOrder[int.Parse( i2.item_grade )] )
			{
				return nMoreAns;
			}
			else
			{
				// GetPartsWithId returns only -1, 0 or 1, so only the first two entries are used. An
				// id with neither "rod" nor "float" (-1) ranks after both.
				int[] partsOrder = new int[9] { 1, 7, 9, 8, 2, 3, 4, 5, 6 };
				int nPart1 = GetPartsWithId( i1.item_id );
				int nPart2 = GetPartsWithId( i2.item_id );
				int nOrder1 = ( nPart1 < 0 ) ? int.MaxValue : partsOrder[nPart1];
				int nOrder2 = ( nPart2 < 0 ) ? int.MaxValue : partsOrder[nPart2];

				if( nOrder1 < nOrder2 )
				{
					return nLessAns;
				}
				else if( nOrder1 > nOrder2 )
				{
					return nMoreAns;
				}
				else
				{
                    // Equal on all three keys. List.Sort is not stable, so such items may change
                    // places between sorts.
                    return 0;
				}
			}
		}
	}



    /// <summary>
    /// Redraws the whole screen from synthPacket, which must already be set: main item box, chosen
    /// material slot, next synthesis level, stat gains, cost, and finally the material list.
    /// </summary>
    public void SetPanel()
    {
        Debug.Log("===================== CSynthPenal.SetPanel() =====================");

		if( tKoreaHash == null ) { tKoreaHash = CConvertKorean.KoreaHashTable; }

        // 가공의 세부정보 표시
        // 가공의 이미지, 이름, 강화수치, 등급

        int nItemGrade = int.Parse(synthPacket.synth_info.item_grade);
		// Grade background for the main item; item_grade must be 0 to 3.
		this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Sprite (itembox_normal)" ).GetComponent<UISprite>().spriteName = strSpriteNameItemBg[nItemGrade];

		// Part 0 (rod) shows the rod icon. Float ids and ids that match neither (-1) both use the
		// float icon.
		int nMainItemPart = GetPartsWithId( synthPacket.synth_info.item_id );
		if( nMainItemPart == 0 )
		{
			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Item_Icon_rod" ).gameObject.SetActive( true );
			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Item_Icon_float" ).gameObject.SetActive( false );

			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Item_Icon_rod" ).GetComponent<UISprite>().spriteName =
                GetIconNameWithId(synthPacket.synth_info.item_id);
		}
		else
		{
			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Item_Icon_rod" ).gameObject.SetActive( false );
			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Item_Icon_float" ).gameObject.SetActive( true );

			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Item_Icon_float" ).GetComponent<UISprite>().spriteName =
                GetIconNameWithId(synthPacket.synth_info.item_id);
		}

		this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Label_Item_Name" ).GetComponent<UILabel>().text = synthPacket.synth_info.item_nm;

		// The enchant label shows "+" and the level, and is hidden and cleared when the level is
		// "0".
		if( synthPacket.synth_info.enchant_lvl != "0" )
		{
			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Enchant" ).gameObject.SetActive( true );
			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Enchant" ).GetComponent<UILabel>().text = "+" + synthPacket.synth_info.enchant_lvl;
		}
		else
		{
			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Enchant" ).gameObject.SetActive( false );
			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Enchant" ).GetComponent<UILabel>().text = string.Empty;
		}

		// The star sprite name is built from synth_lvl, as in the detail panel; "0" hides it.
		if( synthPacket.synth_info.synth_lvl != "0" )
		{
			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Sprite (Icon_Synth_Star)" ).gameObject.SetActive( true );
			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Sprite (Icon_Synth_Star)" ).GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + synthPacket.synth_info.synth_lvl;
		}
		else
		{
			this.transform.FindChild( "Panel_SynthItem_Info/Panel_MainItem_Info/Sprite (Icon_Synth_Star)" ).gameObject.SetActive( false );
		}

        // Fills the middle slot from prodItemSeq, showing it empty when nothing is chosen, for
        // example right after a synthesis.
        LoadObject_ProdItem();


        GameObject ObjEquipNow = this.transform.FindChild("Panel_Synth_Info/Sprite (Icon_Synth_Star1)").gameObject;

        // An empty next_synth_lvl hides the next-level star.
        if (synthPacket.synth_info.next_synth_lvl != string.Empty)
        {
            ObjEquipNow.SetActive(true);
            ObjEquipNow.GetComponent<UISprite>().spriteName = "Icon_Synth_Star" + synthPacket.synth_info.next_synth_lvl;
        }
        else
        {
            ObjEquipNow.SetActive(false);
        }


        // Grid of stat-gain rows, rebuilt from scratch on every call.
        GameObject gridObj = this.transform.FindChild("Panel_Synth_Info/Panel_Synth_Stat/UIGrid_SynthStat").gameObject;

        for (int i = 0; i < gridObj.transform.childCount; i++)
        {
            // Destroy takes effect at the end of the frame, so the old rows still exist while the
            // rest of this method runs.
            Destroy(gridObj.transform.GetChild(i).gameObject);
        }

        gridObj.GetComponent<UIGrid>().repositionNow = true;
        gridObj.GetComponent<UIGrid>().Reposition();

        gridObj.SetActive(false);
        gridObj.SetActive(true);


        // Row prefab, loaded from Resources on every call.
        GameObject tStatBlock = (GameObject)Resources.Load("2D/Prefebs/Synth_Statblock");


        // Each row shows next minus current, and only when the gain is positive. Example:
        // next_attack "15.5" and curr_attack "12" give 3.5, shown as "+3.50". Zero or negative
        // gains add no row. The row order here (attack, reel speed, critical, tension recovery,
        // exp, gold, time) differs from the detail panel's order.
        float tAttack = float.Parse(synthPacket.synth_info.next_attack) - float.Parse(synthPacket.synth_info.curr_attack);
        if (tAttack > 0)
        {
            GameObject tGrid = (GameObject)Instantiate(tStatBlock);
            tGrid.transform.parent = gridObj.transform;
            tGrid.transform.localScale = Vector3.one;
            // Every stat row gets the same local position; the grid's Reposition below spreads
            // them out.
            tGrid.transform.localPosition = new Vector3(0.0f, 0.0f, -17.28137f);
            tGrid.transform.localRotation = Quaternion.identity;

            tGrid.transform.FindChild("Label_statName").GetComponent<UILabel>().text = tKoreaHash["122"].ToString();

            string tString = string.Format("{0:0.00}", tAttack);
            tGrid.transform.FindChild("Label_statValue").GetComponent<UILabel>().text = "+" + tString;
        }

        float tReelSpeed = float.Parse(synthPacket.synth_info.next_reel_speed) - float.Parse(synthPacket.synth_info.curr_reel_speed);
        if (tReelSpeed > 0)
        {
            GameObject tGrid = (GameObject)Instantiate(tStatBlock);
            tGrid.transform.parent = gridObj.transform;
            tGrid.transform.localScale = Vector3.one;
            tGrid.transform.localPosition = new Vector3(0.0f, 0.0f, -17.28137f);
            tGrid.transform.localRotation = Quaternion.identity;

            tGrid.transform.FindChild("Label_statName").GetComponent<UILabel>().text = tKoreaHash["123"].ToString();

            string tString = string.Format("{0:0.00}", tReelSpeed);
            tGrid.transform.FindChild("Label_statValue").GetComponent<UILabel>().text = "+" + tString;
        }

        float tCritical = float.Parse(synthPacket.synth_info.next_critical) - float.Parse(synthPacket.synth_info.curr_critical);
        if (tCritical > 0)
        {
            GameObject tGrid = (GameObject)Instantiate(tStatBlock);
            tGrid.transform.parent = gridObj.transform;
            tGrid.transform.localScale = Vector3.one;
            tGrid.transform.localPosition = new Vector3(0.0f, 0.0f, -17.28137f);
            tGrid.transform.localRotation = Quaternion.identity;

            tGrid.transform.FindChild("Label_statName").GetComponent<UILabel>().text = tKoreaHash["125"].ToString();

            string tString = string.Format("{0:0.00}", tCritical);
            tGrid.transform.FindChild("Label_statValue").GetComponent<UILabel>().text = "+" + tString;
        }

        float tTensionRecovery = float.Parse(synthPacket.synth_info.next_tension_recovery) - float.Parse(synthPacket.synth_info.curr_tension_recovery);
        if (tTensionRecovery > 0)
        {
            GameObject tGrid = (GameObject)Instantiate(tStatBlock);
            tGrid.transform.parent = gridObj.transform;
            tGrid.transform.localScale = Vector3.one;
            tGrid.transform.localPosition = new Vector3(0.0f, 0.0f, -17.28137f);
            tGrid.transform.localRotation = Quaternion.identity;

            tGrid.transform.FindChild("Label_statName").GetComponent<UILabel>().text = tKoreaHash["124"].ToString();

            string tString = string.Format("{0:0.00}", tTensionRecovery);
            tGrid.transform.FindChild("Label_statValue").GetComponent<UILabel>().text = "+" + tString;
        }

        float tExpInc = float.Parse(synthPacket.synth_info.next_exp_inc) - float.Parse(synthPacket.synth_info.curr_exp_inc);
        if (tExpInc > 0)
        {
            GameObject tGrid = (GameObject)Instantiate(tStatBlock);
            tGrid.transform.parent = gridObj.transform;
            tGrid.transform.localScale = Vector3.one;
            tGrid.transform.localPosition = new Vector3(0.0f, 0.0f, -17.28137f);
            tGrid.transform.localRotation = Quaternion.identity;

            tGrid.transform.FindChild("Label_statName").GetComponent<UILabel>().text = tKoreaHash["127"].ToString();

            string tString = string.Format("{0:0.00}", tExpInc);
            tGrid.transform.FindChild("Label_statValue").GetComponent<UILabel>().text = "+" + tString;
        }

        float tGoldInc = float.Parse(synthPacket.synth_info.next_gold_inc) - float.Parse(synthPacket.synth_info.curr_gold_inc);
        if (tGoldInc > 0)
        {
            GameObject tGrid = (GameObject)Instantiate(tStatBlock);
            tGrid.transform.parent = gridObj.transform;
            tGrid.transform.localScale = Vector3.one;
            tGrid.transform.localPosition = new Vector3(0.0f, 0.0f, -17.28137f);
            tGrid.transform.localRotation = Quaternion.identity;

            tGrid.transform.FindChild("Label_statName").GetComponent<UILabel>().text = tKoreaHash["126"].ToString();

            string tString = string.Format("{0:0.00}", tGoldInc);
            tGrid.transform.FindChild("Label_statValue").GetComponent<UILabel>().text = "+" + tString;
        }

        float tTimeEnhance = float.Parse(synthPacket.synth_info.next_time_enhance) - float.Parse(synthPacket.synth_info.curr_time_enhance);
        if (tTimeEnhance > 0)
        {
            GameObject tGrid = (GameObject)Instantiate(tStatBlock);
            tGrid.transform.parent = gridObj.transform;
            tGrid.transform.localScale = Vector3.one;
            tGrid.transform.localPosition = new Vector3(0.0f, 0.0f, -17.28137f);
            tGrid.transform.localRotation = Quaternion.identity;

            tGrid.transform.FindChild("Label_statName").GetComponent<UILabel>().text = tKoreaHash["128"].ToString();

            string tString = string.Format("{0:0.00}", tTimeEnhance);
            tGrid.transform.FindChild("Label_statValue").GetComponent<UILabel>().text = "+" + tString;
        }


        // Lays out the new rows.
        gridObj.GetComponent<UIGrid>().repositionNow = true;
        gridObj.GetComponent<UIGrid>().Reposition();

        // Cost is shown through GlobalFunc.LetMoneyTYPE; ClickSynthBtn parses the raw synth_cost,
        // not this text.
        string tSynthCostStr = GlobalFunc.LetMoneyTYPE(synthPacket.synth_info.synth_cost);
        this.transform.FindChild("Button_Synth_Start/Label_SynthCost").GetComponent<UILabel>().text = tSynthCostStr;

        // Built last. The caller has already sorted synth_prob, so the rows appear in sorted
        // order.
        LoadObject_ProdItemList();

    }

    /// <summary>
    /// Fills the middle slot for the chosen material (icon, box, name, enchant, star, success
    /// chance), or blanks it all when none is chosen.
    /// </summary>
    private void LoadObject_ProdItem()
    {
        // 가운데 아이템 그림 special name icon 등등의 내용 채움.
        prodItemIdx = GetProdItemIdxWithSeq(prodItemSeq);

        // -1 means prodItemSeq is empty, a single space, or absent from the current list; the slot
        // is then blanked.
        if (prodItemIdx > -1)
        {
	        int nProdGrade = int.Parse(synthPacket.synth_prob[prodItemIdx].item_grade);
	        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Sprite (itembox_normal)" ).GetComponent<UISprite>().spriteName = strSpriteNameItemBg[nProdGrade];

	        int nProdPart = GetPartsWithId( synthPacket.synth_prob[prodItemIdx].item_id );
	        if( nProdPart == 0 )
	        {
		        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Item_Icon_rod" ).gameObject.SetActive( true );
		        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Item_Icon_float" ).gameObject.SetActive( false );

		        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Item_Icon_rod" ).GetComponent<UISprite>().spriteName =
                    GetIconNameWithId(synthPacket.synth_prob[prodItemIdx].item_id);
	        }
	        else
	        {
		        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Item_Icon_rod" ).gameObject.SetActive( false );
		        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Item_Icon_float" ).gameObject.SetActive( true );

		        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Item_Icon_float" ).GetComponent<UISprite>().spriteName =
                    GetIconNameWithId(synthPacket.synth_prob[prodItemIdx].item_id);
	        }

	        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Label_Item_Name" ).GetComponent<UILabel>().text = synthPacket.synth_prob[prodItemIdx].item_nm;

	        if( synthPacket.synth_prob[prodItemIdx].enchant_lvl != "0" )
	        {
		        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Enchant" ).gameObject.SetActive( true );
                this.transform.FindChild("Panel_SynthItem_Info/Panel_ProbItem_Info/Enchant").GetComponent<UILabel>().text =
                    "+" + synthPacket.synth_prob[prodItemIdx].enchant_lvl;
	        }
	        else
	        {
		        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Enchant" ).gameObject.SetActive( false );
		        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Enchant" ).GetComponent<UILabel>().text = string.Empty;
	        }

	        if( synthPacket.synth_prob[prodItemIdx].synth_lvl != "0" )
	        {
		        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Sprite (Icon_Synth_Star)" ).gameObject.SetActive( true );
                this.transform.FindChild("Panel_SynthItem_Info/Panel_ProbItem_Info/Sprite (Icon_Synth_Star)").GetComponent<UISprite>().spriteName =
                    "Icon_GlobalSynth" + synthPacket.synth_prob[prodItemIdx].synth_lvl;
	        }
	        else
	        {
		        this.transform.FindChild( "Panel_SynthItem_Info/Panel_ProbItem_Info/Sprite (Icon_Synth_Star)" ).gameObject.SetActive( false );
	        }

            // Probabilities arrive as fractions. succ_prob "0.35" becomes 35 and shows "35.00%".
            // The bonus uses default float formatting rather than two fixed decimals.
            float baseP = (float.Parse(synthPacket.synth_prob[prodItemIdx].succ_prob) * 100);
            float addP = (float.Parse(synthPacket.synth_info.bonus_prob) * 100);

		    this.transform.FindChild( "Panel_Synth_Info/Label_Suscess_Per" ).GetComponent<UILabel>().text = string.Format("{0:0.00}", baseP) + "%";
            this.transform.FindChild("Panel_Synth_Info/Label_Suscess_BonusPer").GetComponent<UILabel>().text = "( + Bonus " + addP + " % )";
        }
        else
        {
            // Empty slot: both icons hidden, box set to "itembox_empty", all texts and both
            // percentage labels cleared.
            this.transform.FindChild("Panel_SynthItem_Info/Panel_ProbItem_Info/Item_Icon_rod").gameObject.SetActive(false);
            this.transform.FindChild("Panel_SynthItem_Info/Panel_ProbItem_Info/Item_Icon_float").gameObject.SetActive(false);
            this.transform.FindChild("Panel_SynthItem_Info/Panel_ProbItem_Info/Sprite (itembox_normal)").GetComponent<UISprite>().spriteName = "itembox_empty";
            this.transform.FindChild("Panel_SynthItem_Info/Panel_ProbItem_Info/Label_Item_Name").GetComponent<UILabel>().text = string.Empty;
            this.transform.FindChild("Panel_SynthItem_Info/Panel_ProbItem_Info/Enchant").GetComponent<UILabel>().text = string.Empty;

            this.transform.FindChild("Panel_SynthItem_Info/Panel_ProbItem_Info/Sprite (Icon_Synth_Star)").gameObject.SetActive(false);

            this.transform.FindChild("Panel_Synth_Info/Label_Suscess_Per").GetComponent<UILabel>().text = string.Empty;
            this.transform.FindChild("Panel_Synth_Info/Label_Suscess_BonusPer").GetComponent<UILabel>().text = string.Empty;
        }
    }

	/// <summary>
	/// Rebuilds the material list: clears old rows, updates the sort button, creates one row per
	/// synth_prob entry, marks the selection, then scrolls and lays out the grid.
	/// </summary>
	private void LoadObject_ProdItemList()
	{
		if( tKoreaHash == null ) { tKoreaHash = CConvertKorean.KoreaHashTable; }

		// 하단 리스트
		ItemListGrid = this.transform.FindChild( "Panel_Synth_ProbList/UIGrid_Synth" ).gameObject;

		if( Prefab_SynthGridItem == null ) { Prefab_SynthGridItem = (GameObject)Resources.Load( "2D/Prefebs/Synth_Itemblock" ); }

		// The old rows are only marked for destruction here; they stay in the child list until the
		// frame ends.
		for( int i = 0; i < ItemListGrid.transform.childCount; i++ )
		{
			Destroy( ItemListGrid.transform.GetChild( i ).gameObject );
		}

		ItemListGrid.GetComponent<UIGrid>().repositionNow = true;
		ItemListGrid.GetComponent<UIGrid>().Reposition();

		// isSortUp turns the arrow 180 degrees and uses label key "174"; otherwise the arrow is
		// unrotated and key "175" is used.
		if( isSortUp )
		{
			this.transform.FindChild( "Button_Synth_Sort/SortArrow" ).eulerAngles = new Vector3( 0,0,180 );
			this.transform.FindChild( "Button_Synth_Sort/Label_Sort" ).GetComponent<UILabel>().text = tKoreaHash["174"].ToString();	// 내림차순

		}
		else
		{
			this.transform.FindChild( "Button_Synth_Sort/SortArrow" ).eulerAngles = new Vector3( 0,0,0 );
            this.transform.FindChild("Button_Synth_Sort/Label_Sort").GetComponent<UILabel>().text = tKoreaHash["175"].ToString();	// 오름차순
		}

		// The rows are built in the order of synth_prob. setProdItemSelection takes the last rows
		// of the grid as the items, in this order.
		for( int i = 0; i < synthPacket.synth_prob.Count; i++ )
		{
			// Each new row is added after any old rows that are still pending destruction.
			Transform gridObj = ((GameObject)Instantiate( Prefab_SynthGridItem )).transform;

			gridObj.parent = ItemListGrid.transform;
			gridObj.localScale = Vector3.one;
			gridObj.localPosition = new Vector3(0.0f, 0.0f, -10.0f);

			// The row name is the index, a fixed text and the issue_seq; for example, index 3
			// gives "3_Synth_itemBlock_" followed by the sequence.
			gridObj.name = i + "_Synth_itemBlock_" + synthPacket.synth_prob[i].issue_seq;

			// 강화 수치
			if( synthPacket.synth_prob[i].enchant_lvl != "0" )
			{
				gridObj.FindChild("Enchant").gameObject.SetActive(true);
				gridObj.FindChild("Enchant").GetComponent<UILabel>().text = "+" + synthPacket.synth_prob[i].enchant_lvl;
			}
			else
			{
				gridObj.FindChild( "Enchant" ).gameObject.SetActive(false);
				gridObj.FindChild( "Enchant" ).GetComponent<UILabel>().text = string.Empty;
			}

			// 아이콘 , 찌, 낚시대 여부에 따라 다르게
			int nPart = GetPartsWithId( synthPacket.synth_prob[i].item_id );
			string iconName = GetIconNameWithId(synthPacket.synth_prob[i].item_id);
			if( nPart == 0 )
			{
				gridObj.FindChild( "Item_Icon_rod" ).gameObject.SetActive( true );
				gridObj.FindChild( "Item_Icon_float" ).gameObject.SetActive( false );
				
				gridObj.FindChild( "Item_Icon_rod" ).GetComponent<UISprite>().spriteName = iconName;
			}
			else
			{
				gridObj.FindChild( "Item_Icon_rod" ).gameObject.SetActive( false );
				gridObj.FindChild( "Item_Icon_float" ).gameObject.SetActive( true );

				gridObj.FindChild( "Item_Icon_float" ).GetComponent<UISprite>().spriteName = iconName;
			}

			gridObj.FindChild( "Item_Name" ).GetComponent<UILabel>().text = synthPacket.synth_prob[i].item_nm;

			gridObj.FindChild( "LabelLV" ).GetComponent<UILabel>().text = "Lv." + synthPacket.synth_prob[i].req_lvl;

			// In this list, the star is hidden only when synth_lvl is empty.
			if( synthPacket.synth_prob[i].synth_lvl != string.Empty )
			{
				gridObj.FindChild( "Sprite (Icon_Synth_Star1)" ).gameObject.SetActive( true );
				gridObj.FindChild( "Sprite (Icon_Synth_Star1)" ).GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + synthPacket.synth_prob[i].synth_lvl;
			}
			else
			{
				gridObj.FindChild( "Sprite (Icon_Synth_Star1)" ).gameObject.SetActive( false );
			}

            // Grade background for the row; item_grade must be 0 to 3.
            gridObj.FindChild("Sprite (itembox_normal)").GetComponent<UISprite>().spriteName =
                strSpriteNameItemBg[int.Parse(synthPacket.synth_prob[i].item_grade)];
		}

		ItemListGrid.SetActive(false);
		ItemListGrid.SetActive(true);
		ItemListGrid.GetComponent<UIGrid>().repositionNow = true;
		ItemListGrid.GetComponent<UIGrid>().Reposition();

		// Must run after the rows are built, because it takes its rows from the end of the grid's
		// child list.
		setProdItemSelection();

		Transform tTransform = this.transform.FindChild( "Panel_Synth_ProbList" );
		SpringPanel curSpring = tTransform.GetComponent<SpringPanel>( );
		// Only y of the scroll target is changed here; x and z keep their current values until
		// Update sets the full target.
		curSpring.target = new Vector3( curSpring.target.x, -23.0f, curSpring.target.z );
		curSpring.enabled = true;

		ItemListGrid.GetComponent<UIGrid>().repositionNow = true;
		ItemListGrid.GetComponent<UIGrid>().Reposition();

		// Update repeats the scroll and layout on the next two frames in which no synthesis is
		// running, by which time the destroyed rows are gone.
		needItemListRepositon = 2;
	}

    /// <summary>
    /// Shows which row is chosen by swapping the button sprite, button label, select icon and row
    /// background. Nothing is sent to the server.
    /// </summary>
    private void setProdItemSelection()
    {
		Debug.Log("------- setProdItemSelection() ------ ");

		if( tKoreaHash == null ) { tKoreaHash = CConvertKorean.KoreaHashTable; }

		for (int i = 0; i < synthPacket.synth_prob.Count; i++)
		{
			// Row i of the grid must belong to synth_prob[i]. Children that were destroyed in this
			// frame are still counted before the new ones, so the new rows are the last ones.
			Transform objTransform = ItemListGrid.transform.GetChild( ItemListGrid.transform.childCount - synthPacket.synth_prob.Count + i );

			// With no selection, every row shows the unselected look. Otherwise, the rows whose
			// issue_seq equals prodItemSeq get the selected look.
			if( prodItemSeq != string.Empty )
			{
				if (synthPacket.synth_prob[i].issue_seq == prodItemSeq)
				{
					objTransform.FindChild( "Button_ProbItemSelect/Background" ).GetComponent<UISprite>().spriteName = "Btn_Synth_select";

					objTransform.FindChild( "Button_ProbItemSelect/Label_Item_Info" ).GetComponent<UILabel>().text = tKoreaHash["172"].ToString();	// 선택 됨

					objTransform.FindChild( "Select_Icon" ).gameObject.SetActive( true );
					objTransform.FindChild( "UISlicedSprite" ).GetComponent<UISprite>().spriteName = "Bg_Synth_ProbList_Select";

				}
				else
				{
					objTransform.FindChild( "Button_ProbItemSelect/Background" ).GetComponent<UISprite>().spriteName = "Btn_Synth_Unselect";

					objTransform.FindChild( "Button_ProbItemSelect/Label_Item_Info" ).GetComponent<UILabel>().text = tKoreaHash["173"].ToString();	// 선택

					objTransform.FindChild( "Select_Icon" ).gameObject.SetActive( false );
					objTransform.FindChild( "UISlicedSprite" ).GetComponent<UISprite>().spriteName = "Bg_Synth_ProbList_Unselect";

				}
			}
			else
			{
				// 선택 안됨
				objTransform.FindChild( "Button_ProbItemSelect/Background" ).GetComponent<UISprite>().spriteName = "Btn_Synth_Unselect";
				objTransform.FindChild( "Button_ProbItemSelect/Label_Item_Info" ).GetComponent<UILabel>().text = tKoreaHash["173"].ToString();	// 선택

				objTransform.FindChild( "Select_Icon" ).gameObject.SetActive( false );
				objTransform.FindChild( "UISlicedSprite" ).GetComponent<UISprite>().spriteName = "Bg_Synth_ProbList_Unselect";
			}
		}
    }

	/// <summary>
	/// Shows the result popup for the main item as it is after synthesis, since RecvSynthInfo calls
	/// this after parsing the new synth_info. The popup is made a child of this panel, which is
	/// where ClickPopupOkBtn looks for it by name.
	/// </summary>
	private void SetPopupItem()
	{	
		GameObject CustomPopup;

		// Any value other than "Y", including a value never set, selects the fail popup.
		if( strSynthResult == "Y" )
		{
			CustomPopup = (GameObject)Instantiate( (GameObject)Resources.Load( "2D/Prefebs/Popup_Synth_Success" ) );
		}
		else
		{
			CustomPopup = (GameObject)Instantiate( (GameObject)Resources.Load( "2D/Prefebs/Popup_Synth_Fail" ) );
		}

		CustomPopup.transform.parent = this.transform;
		CustomPopup.transform.localScale = Vector3.one;
		// Same local placement as the progress popup it replaces.
		CustomPopup.transform.localPosition = new Vector3(0.0f, 0.0f, -520.0f);

		// Rod ids show the rod icon; every other id uses the float icon.
		int nPart = GetPartsWithId( synthPacket.synth_info.item_id );

		string iconName = GetIconNameWithId(synthPacket.synth_info.item_id);
		if( nPart == 0 )
		{
			CustomPopup.transform.FindChild( "Panel_Item/ItemRod" ).gameObject.SetActive( true );
			CustomPopup.transform.FindChild( "Panel_Item/ItemFloat" ).gameObject.SetActive( false );
			
			CustomPopup.transform.FindChild( "Panel_Item/ItemRod" ).GetComponent<UISprite>().spriteName = iconName;
		}
		else
		{
			CustomPopup.transform.FindChild( "Panel_Item/ItemRod" ).gameObject.SetActive( false );
			CustomPopup.transform.FindChild( "Panel_Item/ItemFloat" ).gameObject.SetActive( true );
			
			CustomPopup.transform.FindChild( "Panel_Item/ItemFloat" ).GetComponent<UISprite>().spriteName = iconName;
		}

        int nItemGrade = int.Parse(synthPacket.synth_info.item_grade);
        CustomPopup.transform.FindChild("Panel_Item/Sprite (itembox_normal)").GetComponent<UISprite>().spriteName
            = strSpriteNameItemBg[nItemGrade];

		CustomPopup.transform.FindChild( "Label_Item_Name" ).GetComponent< UILabel >().text = synthPacket.synth_info.item_nm;

		Debug.Log("@@@@ synthPacket.synth_info.synth_lvl:" + synthPacket.synth_info.synth_lvl );

		GameObject objSynthPanel = CustomPopup.transform.FindChild( "Panel_Item/Sprite (Icon_Synth_Star)" ).gameObject;
		// The star sprite name is built from synth_lvl; "0" hides it.
		if( synthPacket.synth_info.synth_lvl != "0" )
		{
			objSynthPanel.SetActive( true );
			objSynthPanel.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + synthPacket.synth_info.synth_lvl;
		}
		else
		{
			objSynthPanel.SetActive( false );
		}
	}

	/// <summary>
	/// Creates the progress popup for the main item and starts its bar at zero. progressPopup must
	/// exist before the next Update, which writes its slider every frame of the progress state.
	/// </summary>
	private void SetPrograssPopup()
	{
		progressPopup = (GameObject)Instantiate( (GameObject)Resources.Load( "2D/Prefebs/popup_Synth_Progress" ) );

		progressPopup.transform.parent = this.transform;
		progressPopup.transform.localScale = Vector3.one;
		progressPopup.transform.localPosition = new Vector3(0.0f, 0.0f, -520.0f);

		int nPart = GetPartsWithId( synthPacket.synth_info.item_id );

		string iconName = GetIconNameWithId(synthPacket.synth_info.item_id);
		if( nPart == 0 )
		{
			progressPopup.transform.FindChild( "Panel_Item/ItemRod" ).gameObject.SetActive( true );
			progressPopup.transform.FindChild( "Panel_Item/ItemFloat" ).gameObject.SetActive( false );
			
			progressPopup.transform.FindChild( "Panel_Item/ItemRod" ).GetComponent<UISprite>().spriteName = iconName;
		}
		else
		{
			progressPopup.transform.FindChild( "Panel_Item/ItemRod" ).gameObject.SetActive( false );
			progressPopup.transform.FindChild( "Panel_Item/ItemFloat" ).gameObject.SetActive( true );
			
			progressPopup.transform.FindChild( "Panel_Item/ItemFloat" ).GetComponent<UISprite>().spriteName = iconName;
		}

        int nItemGrade = int.Parse(synthPacket.synth_info.item_grade);

        progressPopup.transform.FindChild("Panel_Item/Sprite (itembox_normal)").GetComponent<UISprite>().spriteName
            = strSpriteNameItemBg[nItemGrade];

		progressPopup.transform.FindChild( "text_Synth_ItemName" ).GetComponent< UILabel >().text = synthPacket.synth_info.item_nm;

		Debug.Log("@@@@ synthPacket.synth_info.synth_lvl:" + synthPacket.synth_info.synth_lvl );

		GameObject objSynthPanel = progressPopup.transform.FindChild( "Panel_Item/Sprite (Icon_Synth_Star)" ).gameObject;
		if( synthPacket.synth_info.synth_lvl != "0" )
		{
			objSynthPanel.SetActive( true );
			objSynthPanel.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + synthPacket.synth_info.synth_lvl;
		}
		else
		{
			objSynthPanel.SetActive( false );
		}

        // Resets the timer, so the bar starts empty and Update counts the full PROGRESS_TIME from
        // this point.
        stateCnt = 0;

        progressPopup.transform.FindChild("Progress Bar_Inchant").GetComponent<UISlider>().sliderValue = stateCnt / PROGRESS_TIME;

    }

	#endregion // Packet

	#region Utility
	/// <summary>
	/// Returns the index of the first synth_prob entry whose issue_seq equals tSeq. It returns -1
	/// when tSeq is empty, a single space, or not found.
	/// </summary>
	int GetProdItemIdxWithSeq( string tSeq )
	{
		int nAns = -1;

		if( tSeq != string.Empty && tSeq != " " )
		{
			for( int i = 0; i < synthPacket.synth_prob.Count; i++ )
			{
				if( synthPacket.synth_prob[i].issue_seq == tSeq )
				{
					nAns = i;
					break;
				}
			}
		}

		return nAns;
	} 

	/// <summary>
	/// Substring match on the item id. "rod" is checked first, so an id containing both words gives
	/// 0, and one containing neither gives -1. Callers other than RealSort treat -1 like a float.
	/// </summary>
	int GetPartsWithId( string tItemId )
	{
		int nAns = -1;
		if( tItemId.IndexOf( "rod" ) != -1 ) { nAns = 0; }
		else if( tItemId.IndexOf( "float" ) != -1 ) { nAns = 1; }

		return nAns;
	}

    /// <summary>
    /// Linear scan of SharedObject2's equipListEx for the first matching ItemId. Returns its icon
    /// name, or an empty string when nothing matches.
    /// </summary>
    string GetIconNameWithId(string tId)
    {
        string tAns = string.Empty;

        for (int i = 0; i < SharedObject2.GetInstance().equipListEx.Count; i++)
        {
            if (SharedObject2.GetInstance().equipListEx[i].ItemId == tId)
            {
                tAns = SharedObject2.GetInstance().equipListEx[i].ItemIcon;
                break;
            }
        }

        return tAns;
    }

	/// <summary>
	/// Same scan as GetIconNameWithId, but returns KName, or an empty string when nothing matches.
	/// </summary>
	string GetNameWithId( string tId )
	{
		string tAns = string.Empty;

		for( int i = 0; i < SharedObject2.GetInstance().equipListEx.Count; i++ )
		{
			if( SharedObject2.GetInstance().equipListEx[i].ItemId == tId )
			{
				tAns = SharedObject2.GetInstance().equipListEx[i].KName;
				break;
			}
		}

		return tAns;
	}

	/// <summary>
	/// Leaves the screen. It resets the state, requests fresh equipment, character and item data
	/// for the my-info scene, empties that scene's list, and destroys this panel.
	/// </summary>
	public void ExitAndGoToMyInfo()
	{
		// Reset first, so no synthesis state survives after this panel is gone.
		SharedObject2.GetInstance().synthState = STATE_NONE;

		// 먼저 장비 정보를 리프레쉬.
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetSender.SendMyEquipInfo(eScene.SCENE_MY_ROOM_INFO);

		// 캐릭터 스탯 리프레쉬.
		packetSender.SendMainInfo(eScene.SCENE_MY_ROOM_INFO);

		// 창을 닫으면 MyItemList를 리프레쉬.
		MyInfoRecvItemList.LMyInfoRecvItemList.Clear();
		// Removes the current rows of the my-info equipment grid, so the item list requested below
		// fills an empty grid.
		GameObject Clone_CurListGrid = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>().EquipPanel.transform.FindChild("UIGrid").gameObject;
		for (int i = 0; i < Clone_CurListGrid.transform.childCount; i++)
		{
			GameObject.Destroy(Clone_CurListGrid.transform.GetChild(i).gameObject);
		}
		
		// 내 정보 장비 리스트 리로드
		packetSender.SendMyItemInfo("0", "Y", string.Empty );

		// Asks for the detail of the synthesized item so the my-info screen shows its updated
		// state.
		packetSender.SendMyItemDetailInfo( mainItemSeq, eScene.SCENE_MYITEM_INFO, SharedObject2.GetInstance().SelectItemSlot);

        // Destroys the whole panel, including any popups parented to it.
        Destroy(this.gameObject);
	}
	#endregion // Utility

	#region PopUp Button Function
    // Exit Button
    public void ClickExitBtn()
    {
        // Exit is ignored during a synthesis, while a result popup is open, and while a detail is
        // open.
        if (SharedObject2.GetInstance().synthState == STATE_NONE)
        {
            ExitAndGoToMyInfo();
        }
    }

    // Product Item Detail Show Button
    public void ClickProdDetailBtn( string strSeq )
    {
        Debug.Log("------- ClickProdDetailBtn(" + strSeq + ") ------ synthState:" + SharedObject2.GetInstance().synthState);

        // The state is set before the request, so further clicks are ignored until
        // ClickDetailExitBtn resets it.
        if (SharedObject2.GetInstance().synthState == STATE_NONE)
        {
            SharedObject2.GetInstance().synthState = STATE_PROD_DETAIL;

			synthItemDetailInfoSeq = strSeq;

            PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			packetSender.SendMyItemDetailInfo( synthItemDetailInfoSeq, eScene.SCENE_MYITEM_INFO, string.Empty);
        }
    }



    // Synth Start Button
    public void ClickSynthBtn()
    {
        // Starts a synthesis only when a material is chosen and the gold covers synth_cost.
        // Otherwise it shows the gold-exchange popup or a message popup.
        Debug.Log("------- ClickSynthBtn() ------ synthState:" + SharedObject2.GetInstance().synthState);

        if (SharedObject2.GetInstance().synthState == STATE_NONE)
        {
            
            // 프로덕션 아이템 체크
            if (prodItemSeq != string.Empty)
            {
                // 가격 체크.
                string strTempGold = RemoveComma(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold);
                // The gold text contains thousands separators, so RemoveComma turns "12,500" into
                // "12500" before int.Parse.
                int nHaveGold = int.Parse(strTempGold);
                int nSynthCost = int.Parse(synthPacket.synth_info.synth_cost);

                // Equal gold is enough: with 500 gold and a cost of 500, the synthesis starts and
                // leaves 0.
                if (nHaveGold >= nSynthCost)
                {
                    SharedObject2.GetInstance().synthState = STATE_SYNTH_PROGRESS;

                    strSynthResult = string.Empty;

                    // The cost is subtracted and displayed right away, before the server has
                    // answered.
                    nHaveGold -= nSynthCost;
                    GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold = GlobalFunc.LetMoneyTYPE(""+nHaveGold);
                    GameObject.Find("UI/Camera/Anchor/Panel_userdata/Label_gold").GetComponent<UILabel>().text = 
                        GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold;

                    // The state was already set to progress above. This call creates the popup
                    // that Update reads on the next frame.
                    SetPrograssPopup();

					// send start command
					PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
					packetSender.SendSynthStart( mainItemSeq, prodItemSeq );

                    GameObject LoopSoundManager = GameObject.Find("LoopSoundManager");
                    // Sound 6 loops until RecvSynthInfo or GetSynthError stops it.
                    LoopSoundManager.GetComponent<SoundScript>().ManagedPlaySound(6, true);
                }
                else
                {
                    // 돈이 모자란 것임
                    GameObject BuyPopup = GameObject.Find("Popup_Ask_Exchange").transform.FindChild("Camera").gameObject;
                    BuyPopup.SetActive(true);

                    GameObject cancelBtn = BuyPopup.transform.FindChild("Anchor").FindChild("Panel_popupBuy1").FindChild("LabelQuestion").gameObject;
                    cancelBtn.GetComponent<UILabel>().text = 
			            CConvertKorean.KoreaHashTable["90"].ToString(); // 골드가 부족합니다.

                    // Marks the open exchange popup as a gold shortage for its own handlers.
                    SharedObject2.GetInstance().g_CurPopupType = "Gold";
                }
            }
            else
            {
                // 선택한 프로덕션 아이템이 없는 경우
                // Show Error Popup
                GameObject obj = GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject;
                // No material chosen: shows the basic popup with text "177", and the state stays
                // STATE_NONE.
                obj.transform.FindChild("Anchor/popup_a-1/text").gameObject.GetComponent<UILabel>().text =
			        CConvertKorean.KoreaHashTable["177"].ToString(); // "가공 대상 아이템을 선택하세요.";
                obj.SetActive(true);

            }

        }
    }

	/// <summary>
	/// Flips the sort direction, sorts synth_prob again and rebuilds the list. The chosen material
	/// stays chosen because rows are matched by issue_seq.
	/// </summary>
	public void ClickSortItemBtn()
	{
		Debug.Log( "------- ClickSortItemBtn().isSortUp:" + isSortUp + "=>" + !isSortUp + " ------ synthState:" + SharedObject2.GetInstance().synthState );

		if( SharedObject2.GetInstance().synthState == STATE_NONE )
		{
			if( isSortUp ) { isSortUp = false; }
			else { isSortUp = true; }

			SortSynthProdItem();

			LoadObject_ProdItemList();
		}
	}

	// Select Item Button
    public void ClickSelectItemBtn( string seq )
    {
		Debug.Log("------- ClickSelectItemBtn(" + seq + ") ------ synthState:" + SharedObject2.GetInstance().synthState);

        // No server call: the slot and the highlights are redrawn from the already loaded
        // synthPacket.
        if (SharedObject2.GetInstance().synthState == STATE_NONE)
        {
			prodItemSeq = seq;

			LoadObject_ProdItem();

			setProdItemSelection();
        }
    }

	// OK에서 공통적으로 보이는 버튼. 
	public void ClickPopupOkBtn( string popUpName )
	{
		// Not gated on synthState. It destroys the named child popup of this panel, which must
		// exist.
		Destroy( this.transform.FindChild( popUpName ).gameObject );
        
		// Returning to STATE_NONE lets the guarded buttons act again.
		SharedObject2.GetInstance().synthState = STATE_NONE;

		// 최종 레벨에 도달 했을 때 나간다. 
		if( synthPacket.synth_info.synth_lvl == "5" ) { ExitAndGoToMyInfo( ); }
	}

	public void ClickDetailExitBtn()
	{
		// Hides the detail panel and frees the buttons. The panel must have been found by an
		// earlier RecvSynthItemDetailInfo.
		Panel_Synth_ItemDetail.SetActive( false );
		SharedObject2.GetInstance().synthState = STATE_NONE;
	}


	#endregion // PopUp Button Function

	#region Time Based Delay Function + <Time Stamp> Execute Function
	/// <summary>
	/// Advances the synthesis timer during progress. Otherwise, it spends any pending
	/// list-reposition frames.
	/// </summary>
	void Update () 
	{
        // 진행 중일 때만 타이머 갱신
        if (SharedObject2.GetInstance().synthState == STATE_SYNTH_PROGRESS)
        {
            stateCnt += Time.deltaTime;

            // If the time has passed but no result has arrived, the state stays at progress and
            // the bar keeps its last value. The check repeats every frame until RecvSynthResult
            // sets strSynthResult or GetSynthError resets the state.
            if (stateCnt > PROGRESS_TIME)
            {
                if (strSynthResult != string.Empty)
                {
                    SharedObject2.GetInstance().synthState = STATE_SYNTH_RESULT;

                    // The reply arrives at RecvSynthInfo, which sees STATE_SYNTH_RESULT and shows
                    // the result popup.
                    ReqestAllData();

                    // Reset so a later synthesis starts from zero.
                    stateCnt = 0;
                }

            }
            else
            {
                // Fills the bar as stateCnt / 2; for example, 0.5 seconds gives 0.25.
                progressPopup.transform.FindChild("Progress Bar_Inchant").GetComponent<UISlider>().sliderValue = stateCnt / PROGRESS_TIME;
            }
        }
		else if( needItemListRepositon > 0 )
		{
			// Each of the frames set by LoadObject_ProdItemList springs the list to a fixed target
			// and lays the grid out again, now without the destroyed rows.
			needItemListRepositon--;
			Transform tTransform = this.transform.FindChild( "Panel_Synth_ProbList" );
			SpringPanel curSpring = tTransform.GetComponent<SpringPanel>( );
			curSpring.target = new Vector3( 212.8232f, -23.0f, -15.0f );
			curSpring.enabled = true;

			ItemListGrid.GetComponent<UIGrid>().repositionNow = true;
			ItemListGrid.GetComponent<UIGrid>().Reposition();
		}
    }

	/// <summary>
	/// Copies every character except ','; "1,234,567" gives "1234567". Other separators, such as
	/// '.' or spaces, are kept, so int.Parse in ClickSynthBtn would then throw.
	/// </summary>
	private string RemoveComma( string tStr )
	{
		string tAns = string.Empty;
		
		for( int i = 0; i < tStr.Length; i++ )
		{
			string tNum = tStr.Substring( i, 1 );
			if( tNum != "," ) { tAns += tNum; }
		}
		
		return tAns;
	}
	#endregion // Time Based Delay Function + <Time Stamp> Execute Function
}
