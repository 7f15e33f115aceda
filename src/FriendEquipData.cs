/*
 * Fills a friend's profile screen: base info, equipped items with durability and grade, stats,
 * friendship buttons, an activity feed and an item detail popup. Start sends the friend info
 * request for the visited character, records the six detail-popup image names and resets the slot
 * and last-access widgets. The Set methods read the public data fields (m_EquipInfo, m_StateInfo,
 * m_BaseInfo, m_ItemDetailInfo, m_StateInfoList, m_FeedInfoList), so those must be filled before
 * each call. Item icons and names come from the shared equipment and costume lists, which are
 * reached through hash tables keyed by item ID.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FriendEquipData : MonoBehaviour {

	/// <summary>
	/// Data holders that the Set methods read. Each holds strings that are shown as they are or
	/// converted with System.Convert when the methods run.
	/// </summary>
	public FriendEquipInfo m_EquipInfo;
	public FriendStateInfo m_StateInfo;
	public FriendBaseInfo m_BaseInfo;
    public ItemDetailInfo m_ItemDetailInfo;
    public StateInfo m_DetailStateInfo;

    // 컨텐츠 스테이터스
	public List<StateInfo> m_StateInfoList = new List<StateInfo>();

	//슬롯별 HUD 컨텐츠창
	public GameObject m_StatePenal;
	public GameObject m_BaseInfoPenal;

	public GameObject m_SlotRod;
	public GameObject m_SlotHair;
	public GameObject m_SlotBob;
	public GameObject m_SlotTop;
	public GameObject m_SlotAccessory;
	public GameObject m_SlotPants;

    // 아이템 상세설명창 UI
    public GameObject m_ItemDetailPupup;
    public GameObject m_ItemDetailPupupDesc;
    /// <summary>
    /// Child names of the six item images in m_ItemDetailPupup. Start adds them and
    /// InitDetailImgSlot hides every name listed, so the list must match the popup's children.
    /// </summary>
    public List<string> m_ItemSlotList = new List<string>();

    // 친밀도 버튼 UI
    public GameObject m_FriendShipBtn;
    public GameObject m_FriendGiftBtn;
    public GameObject m_FriendGiftBtnOff;
    public GameObject m_FriendInviteBtn;
    public GameObject m_FriendInviteBtnOff;

    // 피드 컨텐츠 UI
    public GameObject m_FeedFarent;
    public List<FeedInfo> m_FeedInfoList = new List<FeedInfo>();
    /// <summary>
    /// Feed row objects made by SetFeedInfo, two per feed entry. SetPenalData fills them by index
    /// from 0 upward.
    /// </summary>
    public List<GameObject> m_FenalList = new List<GameObject>();
    /// <summary>
    /// Runs once when the component starts. The friend info request goes out first; the rest of the
    /// method only prepares widgets, and the later Set calls fill them.
    /// </summary>
    void Start () 
	{
		PacketSender l_PacketSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		l_PacketSender.SendFriendInfo(SharedObject2.GetInstance().g_VisiteFriendCharID, eScene.SCENE_FRIEND_SCENE);

        // The order matches the slot numbers "1" to "6" used in SetItemDetailInfo, but that method
        // names each image directly, so only InitDetailImgSlot depends on this list.
        m_ItemSlotList.Add("ItemRod");
        m_ItemSlotList.Add("ItemHair");
        m_ItemSlotList.Add("ItemFloat");
        m_ItemSlotList.Add("ItemUpper");
        m_ItemSlotList.Add("ItemAccessory");
        m_ItemSlotList.Add("ItemPants");

        // 낚시대
        m_SlotRod.transform.FindChild("Item").transform.FindChild("ItemRod").gameObject.SetActive(true);
        // Every slot starts with its image and durability labels shown. SetEquipInfo later hides
        // the ones whose item ID is an empty string.
        SetVisibleDur(m_SlotRod, true);

        //머리
        m_SlotHair.transform.FindChild("Item").transform.FindChild("ItemHair").gameObject.SetActive(true);
        SetVisibleDur(m_SlotHair, true);

        // 찌
        m_SlotBob.transform.FindChild("Item").transform.FindChild("ItemFloat").gameObject.SetActive(true);
        SetVisibleDur(m_SlotBob, true);

        // 상의
        m_SlotTop.transform.FindChild("Item").transform.FindChild("ItemUpper").gameObject.SetActive(true);
        SetVisibleDur(m_SlotTop, true);

        // 악세사리
        m_SlotAccessory.transform.FindChild("Item").transform.FindChild("ItemAccessory").gameObject.SetActive(true);
        SetVisibleDur(m_SlotAccessory, true);

        // 하의
        m_SlotPants.transform.FindChild("Item").transform.FindChild("ItemPants").gameObject.SetActive(true);
        SetVisibleDur(m_SlotPants, true);

        // CalculatTime turns on only one of these three groups and never turns any off. It relies
        // on all three being hidden here.
        m_BaseInfoPenal.transform.FindChild("day").gameObject.SetActive(false);
        m_BaseInfoPenal.transform.FindChild("hour").gameObject.SetActive(false);
        m_BaseInfoPenal.transform.FindChild("minute").gameObject.SetActive(false);
    }

	public void SetStateInfo()
	{
		// Each stat is converted to float so it can be rounded by the format below.
		float l_Atk = System.Convert.ToSingle(m_StateInfo.m_Ack);
		float l_ReelSpeed = System.Convert.ToSingle(m_StateInfo.m_ReelSpeed);
		float l_TensionRecovery= System.Convert.ToSingle(m_StateInfo.m_TensionRecovery);
		float l_Cri = System.Convert.ToSingle(m_StateInfo.m_Cri);
		float l_GetGold = System.Convert.ToSingle(m_StateInfo.m_GetGold);
		float l_FishTime= System.Convert.ToSingle(m_StateInfo.m_FishTime);
		float l_Exp = System.Convert.ToSingle(m_StateInfo.m_Exp);
		
		// "{0:0}" rounds to a whole number with no decimals. For example, 12.6 becomes "13" and
		// 3.2 becomes "3".
		string l_Atk2 = string.Format("{0:0}", l_Atk);
		string l_ReelSpeed2 = string.Format("{0:0}", l_ReelSpeed);
		string l_TensionRecovery2 = string.Format("{0:0}", l_TensionRecovery);
		string l_Cri2 = string.Format("{0:0}", l_Cri);
		string l_GetGold2 = string.Format("{0:0}", l_GetGold);
		string l_FishTime2 = string.Format("{0:0}", l_FishTime);
		string l_Exp2 = string.Format("{0:0}", l_Exp);
		
		m_StatePenal.transform.FindChild("Label_atk_value").GetComponent<UILabel>().text = l_Atk2;
		// Every stat except attack and fish time is shown as a percent bonus. A critical value of
		// 4.5 appears as "+5%".
		m_StatePenal.transform.FindChild("Label_critical_value").GetComponent<UILabel>().text = ("+" + l_Cri2) +"%";
		m_StatePenal.transform.FindChild("Label_reelspeed_value").GetComponent<UILabel>().text = ("+"+ l_ReelSpeed2) +"%";
		m_StatePenal.transform.FindChild("Label_exp_value").GetComponent<UILabel>().text = ("+"+ l_Exp2) +"%";
		m_StatePenal.transform.FindChild("Label_gold_value").GetComponent<UILabel>().text =("+"+ l_GetGold2) +"%";
		m_StatePenal.transform.FindChild("Label_tensionrecovery_value").GetComponent<UILabel>().text = ("+"+ l_TensionRecovery2) +"%";
		// Fish time gets a plus sign but no percent sign.
		m_StatePenal.transform.FindChild("Label_time_enhance_value").GetComponent<UILabel>().text = "+" + l_FishTime2;
	}

    // 등급 이미지 변환하는 메소드
    public string GetGradeIcon(string greade) 
	{
		// Maps a grade code to a slot frame sprite name. "0" gives normal, "1" legend, "2" rare
		// and "3" unique.
		string l_GreadeIcon = string.Empty;

		// Any other code falls to the default and gives "noEquip". A null string also goes to the
		// default in a C# switch.
		switch (greade) 
		{
		case "0":
			l_GreadeIcon = "itembox_normal";
			break;
		case "1":
			l_GreadeIcon = "itembox_legend";
			break;
		case "2":
			l_GreadeIcon = "itembox_rare";
			break;
		case "3":
			l_GreadeIcon = "itembox_unique";
			break;
		default :
			l_GreadeIcon = "noEquip";
			break;
		}
		return l_GreadeIcon;
	}

	public void SetEquipInfo()
	{
		// 장비 리스트와 코스튬 리스트 얻어옴.
		List<EquipInfo> l_EquipList = SharedObject2.GetInstance().equipList;
		// Each table maps an item ID to an index in the matching list. An ID missing from a table
		// gives null, and Convert.ToInt32(null) returns 0, so the first list entry is used.
		Hashtable l_HashEquip = SharedObject2.GetInstance().HashTableEquip;

		List<CostumeInfo> l_CosList = SharedObject2.GetInstance().costumeList;
		Hashtable l_HashCos = SharedObject2.GetInstance().HashTableCos;

		// 낚시대 이미지 ID
		int l_Rodkey = System.Convert.ToInt32(l_HashEquip[m_EquipInfo.m_Rod]);
		// Rod and bob look up the equipment list. Hair, top, pants and accessory look up the
		// costume list.
		string l_RodIcon = l_EquipList[l_Rodkey].Item_Icon;

		// 찌 이미지 ID
		int l_Bobkey = System.Convert.ToInt32(l_HashEquip[m_EquipInfo.m_Bob]);
		string l_BobIcon = l_EquipList[l_Bobkey].Item_Icon;

		// 머리 이미지 ID
		int l_Hairkey = System.Convert.ToInt32(l_HashCos[m_EquipInfo.m_Hair]);
		string l_HairIcon = l_CosList[l_Hairkey].ItemIcon;

		// 상의 이미지 ID
		int l_Topkey = System.Convert.ToInt32(l_HashCos[m_EquipInfo.m_Top]);
		string l_TopIcon = l_CosList[l_Topkey].ItemIcon;

		// 하의 이미지 ID
		int l_Pnatkey = System.Convert.ToInt32(l_HashCos[m_EquipInfo.m_Pants]);
		string l_PantsIcon = l_CosList[l_Pnatkey].ItemIcon;

		// 악세사리 이미지 ID
		int l_Accessorykey = System.Convert.ToInt32(l_HashCos[m_EquipInfo.m_Accessory]);
		string l_AccessoryIcon = l_CosList[l_Accessorykey].ItemIcon;


        // 낚시대
        if (m_EquipInfo.m_Rod == string.Empty)
        {
            // An empty slot hides its image and durability labels. The sprite and labels below are
            // still set, but they stay hidden.
            m_SlotRod.transform.FindChild("Item").transform.FindChild("ItemRod").gameObject.SetActive(false);
			SetVisibleDur(m_SlotRod, false);
        }

		// The durability panel shows max and current durability. Its DurSlash label is reused for
		// the enchant level, such as "+3".
		m_SlotRod.transform.FindChild("Item").transform.FindChild("ItemRod").GetComponent<UISprite>().spriteName = l_RodIcon;
		m_SlotRod.transform.FindChild("PanelDur").transform.FindChild("MaxDur").GetComponent<UILabel>().text = m_EquipInfo.m_RodMaxDur;
		m_SlotRod.transform.FindChild("PanelDur").transform.FindChild("NowDur").GetComponent<UILabel>().text = m_EquipInfo.m_RodCurDur;
		m_SlotRod.transform.FindChild("PanelDur").transform.FindChild("DurSlash").GetComponent<UILabel>().text = "+" + m_EquipInfo.m_RodEnchantLev;
		m_SlotRod.transform.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GetGradeIcon(m_EquipInfo.rod_grade);

        // Only rod and bob have a synthesis star. A level of "0" hides it; any other level picks a
        // sprite by name, so level "2" gives "Icon_GlobalSynth2".
        GameObject synth_star_rod = m_SlotRod.transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
        if (m_EquipInfo.rod_synth_lvl != "0")
        {
            synth_star_rod.SetActive(true);
            synth_star_rod.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + m_EquipInfo.rod_synth_lvl;
        }
        else
        {
            synth_star_rod.SetActive(false);
        }

        // 머리
        if (m_EquipInfo.m_Hair == string.Empty)
        {
            m_SlotHair.transform.FindChild("Item").transform.FindChild("ItemHair").gameObject.SetActive(false);
			SetVisibleDur(m_SlotHair, false);
        }

		m_SlotHair.transform.FindChild("Item").transform.FindChild("ItemHair").GetComponent<UISprite>().spriteName = l_HairIcon;
		m_SlotHair.transform.FindChild("PanelDur").transform.FindChild("MaxDur").GetComponent<UILabel>().text = m_EquipInfo.m_HairMaxDur;
		m_SlotHair.transform.FindChild("PanelDur").transform.FindChild("NowDur").GetComponent<UILabel>().text = m_EquipInfo.m_HairCurDur;
		m_SlotHair.transform.FindChild("PanelDur").transform.FindChild("DurSlash").GetComponent<UILabel>().text = "+" + m_EquipInfo.m_HairEnchantLev;
		m_SlotHair.transform.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GetGradeIcon(m_EquipInfo.hair_grade);

        // 찌
        if (m_EquipInfo.m_Bob == string.Empty)
        {
            m_SlotBob.transform.FindChild("Item").transform.FindChild("ItemFloat").gameObject.SetActive(false);
			SetVisibleDur(m_SlotBob, false);
        }

		m_SlotBob.transform.FindChild("Item").transform.FindChild("ItemFloat").GetComponent<UISprite>().spriteName = l_BobIcon;
		m_SlotBob.transform.FindChild("PanelDur").transform.FindChild("MaxDur").GetComponent<UILabel>().text = m_EquipInfo.m_BobMaxDur;
		m_SlotBob.transform.FindChild("PanelDur").transform.FindChild("NowDur").GetComponent<UILabel>().text = m_EquipInfo.m_BobCurDur;
		m_SlotBob.transform.FindChild("PanelDur").transform.FindChild("DurSlash").GetComponent<UILabel>().text = "+" + m_EquipInfo.m_BobEnchantLev;
		m_SlotBob.transform.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GetGradeIcon(m_EquipInfo.float_grade);

        GameObject synth_star_bob = m_SlotBob.transform.FindChild("Sprite (Icon_Synth_Star)").gameObject;
        if (m_EquipInfo.bob_synth_lvl != "0")
        {
            synth_star_bob.SetActive(true);
            synth_star_bob.GetComponent<UISprite>().spriteName = "Icon_GlobalSynth" + m_EquipInfo.bob_synth_lvl;
        }
        else
        {
            synth_star_bob.SetActive(false);
        }

        // 상의
        if (m_EquipInfo.m_Top == string.Empty)
        {
            m_SlotTop.transform.FindChild("Item").transform.FindChild("ItemUpper").gameObject.SetActive(false);
			SetVisibleDur(m_SlotTop, false);
        }

		m_SlotTop.transform.FindChild("Item").transform.FindChild("ItemUpper").GetComponent<UISprite>().spriteName = l_TopIcon;
		m_SlotTop.transform.FindChild("PanelDur").transform.FindChild("MaxDur").GetComponent<UILabel>().text = m_EquipInfo.m_TopMaxDur;
		m_SlotTop.transform.FindChild("PanelDur").transform.FindChild("NowDur").GetComponent<UILabel>().text = m_EquipInfo.m_TopCurDur;
		m_SlotTop.transform.FindChild("PanelDur").transform.FindChild("DurSlash").GetComponent<UILabel>().text = "+" + m_EquipInfo.m_TopEnchantLev;
		m_SlotTop.transform.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GetGradeIcon(m_EquipInfo.top_grade);

        // 악세사리
        if (m_EquipInfo.m_Accessory == string.Empty)
        {
            m_SlotAccessory.transform.FindChild("Item").transform.FindChild("ItemAccessory").gameObject.SetActive(false);
			SetVisibleDur(m_SlotAccessory, false);
        }

		m_SlotAccessory.transform.FindChild("Item").transform.FindChild("ItemAccessory").GetComponent<UISprite>().spriteName = l_AccessoryIcon;
		m_SlotAccessory.transform.FindChild("PanelDur").transform.FindChild("MaxDur").GetComponent<UILabel>().text = m_EquipInfo.m_AccessoryMaxDur;
		m_SlotAccessory.transform.FindChild("PanelDur").transform.FindChild("NowDur").GetComponent<UILabel>().text = m_EquipInfo.m_AccessoryCurDur;
		m_SlotAccessory.transform.FindChild("PanelDur").transform.FindChild("DurSlash").GetComponent<UILabel>().text = "+" + m_EquipInfo.m_AccessortEnchantLev;
		m_SlotAccessory.transform.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GetGradeIcon(m_EquipInfo.accessory_grade);

        // 하의
        if (m_EquipInfo.m_Pants == string.Empty)
        {
			m_SlotPants.transform.FindChild("Item").transform.FindChild("ItemPants").gameObject.SetActive(false);
			SetVisibleDur(m_SlotPants, false);
        }

		m_SlotPants.transform.FindChild("Item").transform.FindChild("ItemPants").GetComponent<UISprite>().spriteName = l_PantsIcon;
		m_SlotPants.transform.FindChild("PanelDur").transform.FindChild("MaxDur").GetComponent<UILabel>().text = m_EquipInfo.m_PantsMaxDur;
		m_SlotPants.transform.FindChild("PanelDur").transform.FindChild("NowDur").GetComponent<UILabel>().text = m_EquipInfo.m_PantsCurDur;
		m_SlotPants.transform.FindChild("PanelDur").transform.FindChild("DurSlash").GetComponent<UILabel>().text = "+" + m_EquipInfo.m_PantsEnchantLev;
		m_SlotPants.transform.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GetGradeIcon(m_EquipInfo.pants_grade);
	}

	public void SetBaseInfo()
	{
		// Name and level are shown exactly as received.
		m_BaseInfoPenal.transform.FindChild("Label_id").GetComponent<UILabel>().text = m_BaseInfo.m_Name;
		m_BaseInfoPenal.transform.FindChild("Label_level").GetComponent<UILabel>().text = m_BaseInfo.m_Level;
		// Last-access time is worked out from m_BaseInfo.m_LastAccess after the labels are set.
		CalculatTime();
	}

    /// <summary>
    /// Runs when the item detail reply arrives. SelectItemSlot decides which lookup table and which
    /// popup image are used; slots "1" and "3" use the equipment table and the others use the costume
    /// table.
    /// </summary>
    public void SetItemDetailInfo()
    {
        List<EquipInfo> l_EquipList = SharedObject2.GetInstance().equipList;
        List<CostumeInfo> l_CosList = SharedObject2.GetInstance().costumeList;
        Hashtable l_HashEquip = SharedObject2.GetInstance().HashTableEquip;
        Hashtable l_HashCos = SharedObject2.GetInstance().HashTableCos;

        // l_key stays -1 and l_Name stays empty when SelectItemSlot matches none of the cases
        // below.
        int l_key = -1;
        string l_Name = string.Empty;
        // The level and grade are set before the slot switch, so they show even when the slot
        // value is unknown.
        m_ItemDetailPupup.transform.FindChild("PenalItemLevel").GetComponent<UILabel>().text = m_ItemDetailInfo.m_ItemLv;
        // Grade "0" shows grade_normal, "1" shows grade_magic and "2" shows grade_unique. Any
        // other code leaves the grade sprite as it was.
        switch (m_ItemDetailInfo.m_ItemGrade)
        {
            case "0":
                SetItemDetailInfoImg("SpriteGrade", "grade_normal");
                break;
            case "1":
                SetItemDetailInfoImg("SpriteGrade", "grade_magic");
                break;
            case "2":
                SetItemDetailInfoImg("SpriteGrade", "grade_unique");
                break;
            default:
                break;
        }

        // Each case first hides all six item images, then shows only its own. It names that image
        // with the item ID as the sprite, so the popup's atlas needs a sprite for each ID. An
        // unmatched slot value changes neither the name nor the image.
        switch (SharedObject2.GetInstance().SelectItemSlot) 
		{
		    case "1":
                InitDetailImgSlot();
			    l_key = System.Convert.ToInt32(l_HashEquip[m_ItemDetailInfo.m_ItemID]);
                l_Name = l_EquipList[l_key].K_Name;
                m_ItemDetailPupup.transform.FindChild("PenalItemName").GetComponent<UILabel>().text = l_Name;
                SetItemDetailInfoImg("ItemRod", m_ItemDetailInfo.m_ItemID);
			    break;

		    case "2":
                InitDetailImgSlot();
			    l_key = System.Convert.ToInt32(l_HashCos[m_ItemDetailInfo.m_ItemID]);
                l_Name = l_CosList[l_key].K_Name;
                m_ItemDetailPupup.transform.FindChild("PenalItemName").GetComponent<UILabel>().text = l_Name;
                SetItemDetailInfoImg("ItemHair", m_ItemDetailInfo.m_ItemID);
			    break;

		    case "3":
                InitDetailImgSlot();
			    l_key = System.Convert.ToInt32(l_HashEquip[m_ItemDetailInfo.m_ItemID]);
                l_Name = l_EquipList[l_key].K_Name;
                m_ItemDetailPupup.transform.FindChild("PenalItemName").GetComponent<UILabel>().text = l_Name;
                SetItemDetailInfoImg("ItemFloat", m_ItemDetailInfo.m_ItemID);
			    break;

		    case "4":
                InitDetailImgSlot();
			    l_key = System.Convert.ToInt32(l_HashCos[m_ItemDetailInfo.m_ItemID]);
                l_Name = l_CosList[l_key].K_Name;
                m_ItemDetailPupup.transform.FindChild("PenalItemName").GetComponent<UILabel>().text = l_Name;
                SetItemDetailInfoImg("ItemUpper", m_ItemDetailInfo.m_ItemID);
			    break;

		    case "5":
                InitDetailImgSlot();
			    l_key = System.Convert.ToInt32(l_HashCos[m_ItemDetailInfo.m_ItemID]);
                l_Name = l_CosList[l_key].K_Name;
                m_ItemDetailPupup.transform.FindChild("PenalItemName").GetComponent<UILabel>().text = l_Name;
                // The child name matches the "ItemAccessory" entry in m_ItemSlotList.
                // InitDetailImgSlot finds children by the list names.
                SetItemDetailInfoImg("ItemAccessory", m_ItemDetailInfo.m_ItemID);
			    break;

		    case "6":
                InitDetailImgSlot();
			    l_key = System.Convert.ToInt32(l_HashCos[m_ItemDetailInfo.m_ItemID]);
                l_Name = l_CosList[l_key].K_Name;
                m_ItemDetailPupup.transform.FindChild("PenalItemName").GetComponent<UILabel>().text = l_Name;
                SetItemDetailInfoImg("ItemPants", m_ItemDetailInfo.m_ItemID);
			    break;
		}
        // The stat lines and description are refreshed for every slot value, including unmatched
        // ones.
        SetDetailState();
        Debug.Log(l_Name);
    }

    public void SetFriendShipBtn(string giftDate)
    {
        // "X" shows the invite button. "F" and "K" show the gift button as on or off. Any other
        // state changes no button.
        switch (m_BaseInfo.m_FriendshipInfo) 
		{
		    case "X":  // 친구가 아닐 때.
			    m_FriendInviteBtn.SetActive(true);
			    m_FriendInviteBtnOff.SetActive(false);
			    m_FriendGiftBtn.SetActive(false);
			    break;
		    case "F" : // 친구 요청 신청 준 상태
		    case "K" : // 서로 친구일때.
			    // A null or empty giftDate turns the active gift button on. Any other value shows
			    // the disabled one.
			    if(giftDate == string.Empty || giftDate == null) // 선물 보냈는지 true, false 확인
			    {
				    m_FriendGiftBtn.SetActive(true);
				    m_FriendGiftBtnOff.SetActive(false);
			    }
			    else //　true이면

			    {
				    m_FriendGiftBtn.SetActive(false);
				    m_FriendGiftBtnOff.SetActive(true);
			    }
			    m_FriendInviteBtn.SetActive(false);
			    break;
		    default:
			    break;
		}
    }

    // 피드 기록 출력
    public void SetFeedInfo()
    {
        // An empty feed list returns before anything is cleared, so rows from an earlier call stay
        // on screen.
        if(m_FeedInfoList.Count <= 0)
        {
            return;
        }

        m_FeedFarent.gameObject.SetActive(false);
        m_FeedFarent.gameObject.SetActive(true);
        // Unity's Destroy takes effect at the end of the frame, so childCount does not shrink
        // during this loop and every old row is visited.
        for (int i = 0; i < m_FeedFarent.transform.childCount; i++)
        {
            Destroy(m_FeedFarent.transform.GetChild(i).gameObject);
        }
        m_FenalList.Clear();
        // Each feed entry gets two rows, one for the date and one for the message. Three entries
        // make six rows.
        for (int i = 0; i < (m_FeedInfoList.Count * 2); i++)
        {
            // The prefab is loaded from Resources and parented to the grid. Position is reset to
            // zero and scale to one so the UIGrid can lay the rows out.
            GameObject pfbFeed = (GameObject)Instantiate(Resources.Load("2D/Prefebs/Friend_infotext"));
            pfbFeed.transform.parent = m_FeedFarent.transform;
            pfbFeed.transform.localPosition = new Vector3(0, 0, 0);
            pfbFeed.transform.localScale = new Vector3(1, 1, 1);
            // m_FenalList is cleared above, so the new rows start at index 0, as SetPenalData
            // expects.
            m_FenalList.Add(pfbFeed);
        }

        if (m_FeedInfoList.Count != 0)
        {
            //콘텐츠를 갱신해준다.
            SetPenalData();
        }

        // Asks the grid to lay out its children again after the rows change.
        m_FeedFarent.gameObject.GetComponent<UIGrid>().repositionNow = true;
    }
    // 스텟정보 업데이트
    private void SetDetailState()
    {
        // All stat lines are hidden first, so lines left over from a previous item do not stay
        // visible.
        InitDetailItemInfo();

        // curListIndex counts only the stats that are shown, so visible lines are packed together.
        // Values [5, 0, 3] fill LabelStat0 with the first stat and LabelStat1 with the third.
        int curListIndex = 0;
        for (int i = 0; i < m_StateInfoList.Count; i++)
        {
            // Stats whose value converts to 0 are skipped.
            if (System.Convert.ToInt32(m_StateInfoList[i].m_Value) == 0)
            {
                continue;
            }
            // 이름
            m_ItemDetailPupupDesc.transform.FindChild("STAT").transform.FindChild("LabelStat" + curListIndex).gameObject.SetActive(true);
            m_ItemDetailPupupDesc.transform.FindChild("STAT").transform.FindChild("LabelStatValue" + curListIndex).gameObject.SetActive(true);
            m_ItemDetailPupupDesc.transform.FindChild("STAT").transform.FindChild("LabelStat" + curListIndex).GetComponent<UILabel>().text = m_StateInfoList[i].m_Name;

            // 값 "+0%"
            if (m_StateInfoList[i].m_Name == "치명타율" || m_StateInfoList[i].m_Name == "골드 획득" || m_StateInfoList[i].m_Name == "경험치 획득")
            {
                // Only these three stat names get a "+" and a "%". Every other stat shows its
                // value exactly as stored.
                m_ItemDetailPupupDesc.transform.FindChild("STAT").transform.FindChild("LabelStatValue" + curListIndex).GetComponent<UILabel>().text = "+" + m_StateInfoList[i].m_Value + "%";
            }
            else // "+0"
            {
                m_ItemDetailPupupDesc.transform.FindChild("STAT").transform.FindChild("LabelStatValue" + curListIndex).GetComponent<UILabel>().text = m_StateInfoList[i].m_Value;
            }
            curListIndex = curListIndex + 1;
        }
        // The item description goes into the TEXT panel after the stat lines.
        m_ItemDetailPupupDesc.transform.FindChild("TEXT").transform.FindChild("Label_quest").GetComponent<UILabel>().text = m_ItemDetailInfo.m_Desc;
    }

    // 상세 슬롯 초기화
    void InitDetailImgSlot()
    {
        // Hides every image named in m_ItemSlotList. FindChild must find each name, so the list
        // and the popup's children have to agree.
        for (int i = 0; i < m_ItemSlotList.Count; i++)
        {
            m_ItemDetailPupup.transform.FindChild(m_ItemSlotList[i]).gameObject.SetActive(false);
        }
    }

    // 스테이터스 초기화
    void InitDetailItemInfo()
    {
        // Hides LabelStat and LabelStatValue for indexes 0 up to the list count minus one. The
        // STAT panel needs a pair for each of those indexes.
        for (int i = 0; i < m_StateInfoList.Count; i++)
        {
            m_ItemDetailPupupDesc.transform.FindChild("STAT").transform.FindChild("LabelStat" + i).gameObject.SetActive(false);
            m_ItemDetailPupupDesc.transform.FindChild("STAT").transform.FindChild("LabelStatValue" + i).gameObject.SetActive(false);
        }
    }

    // 신체 착용 이미지 갱신
    void SetItemDetailInfoImg(string child, string itemID)
    {
        // Shows the named child and sets its sprite to the given name. The same method draws both
        // the grade badge and the item image.
        m_ItemDetailPupup.transform.FindChild(child).gameObject.SetActive(true);
        m_ItemDetailPupup.transform.FindChild(child).GetComponent<UISprite>().spriteName = itemID;
    }

    // 숫자판 visible 설정
    void SetVisibleDur(GameObject obj,bool flage)
    {
        // Shows or hides the three durability labels of a slot together.
        obj.transform.FindChild("PanelDur").transform.FindChild("MaxDur").gameObject.SetActive(flage);
        obj.transform.FindChild("PanelDur").transform.FindChild("NowDur").gameObject.SetActive(flage);
        obj.transform.FindChild("PanelDur").transform.FindChild("DurSlash").gameObject.SetActive(flage);
    }

    // 시간 계산
    void CalculatTime() 
    {
        // m_LastAccess is a count of seconds. Only the largest whole unit is shown.
        int sec = System.Convert.ToInt32(m_BaseInfo.m_LastAccess);
        // l_seconds is worked out but not shown. l_hours is not taken modulo 24, but it is only
        // used when less than a day has passed.
        int l_seconds = sec % 60;
        int l_minutes = sec / 60 % 60;
        int l_hours = sec / 60 / 60;
        int l_day = sec / 60 / 60 / 24;
        // Days come first. 700000 seconds is 8 days, which shows as "7", so the day count stops at
        // 7. 200000 seconds is 2 days and shows "2".
        if (l_day >= 1)
        {
            if (l_day >= 7)
            {
                m_BaseInfoPenal.transform.FindChild("day").transform.FindChild("Label_daynum").GetComponent<UILabel>().text = "7";
                m_BaseInfoPenal.transform.FindChild("day").gameObject.SetActive(true);
            }
            else 
            {
                m_BaseInfoPenal.transform.FindChild("day").transform.FindChild("Label_daynum").GetComponent<UILabel>().text = (System.Convert.ToString(l_day));
                m_BaseInfoPenal.transform.FindChild("day").gameObject.SetActive(true);
            }

        }
        else if (l_hours >= 1)
        {
            // Reached only with less than a day. 5000 seconds gives 1 hour and shows "1".
            m_BaseInfoPenal.transform.FindChild("hour").transform.FindChild("Label_hournum").GetComponent<UILabel>().text = (System.Convert.ToString(l_hours));
            m_BaseInfoPenal.transform.FindChild("hour").gameObject.SetActive(true);
        }
        else if (l_minutes >= 1)
        {
            m_BaseInfoPenal.transform.FindChild("minute").transform.FindChild("Label_minnum").GetComponent<UILabel>().text = (System.Convert.ToString(l_minutes));
            m_BaseInfoPenal.transform.FindChild("minute").gameObject.SetActive(true);
        }
        else
        {
            // Under one minute, such as 30 seconds, still shows "1" minute.
            m_BaseInfoPenal.transform.FindChild("minute").transform.FindChild("Label_minnum").GetComponent<UILabel>().text = "1";
            m_BaseInfoPenal.transform.FindChild("minute").gameObject.SetActive(true);
        }
    }

    // 콘텐츠에 데이터 변경
    void SetPenalData()
    {
        // l_penalnum is the next row to fill in m_FenalList. It moves once for the date and once
        // more for each known feed type.
        int l_penalnum = 0;
        // Shared text fragments looked up by string keys "8" to "12". A missing key gives null,
        // and calling ToString on it throws.
        Hashtable hashedu = CConvertKorean.KoreaHashTable;

        for (int i = 0; i < m_FeedInfoList.Count; i++)
        {
                // The date row is always filled, whatever the feed type.
                m_FenalList[l_penalnum].transform.FindChild("Infotext").GetComponent<UILabel>().text = m_FeedInfoList[i].m_FeedDate;
                l_penalnum = l_penalnum + 1;

                // "boss", "lvl_up" and "get_item" each fill one message row. With only these
                // types, entry i uses rows 2i and 2i+1.
                switch (m_FeedInfoList[i].m_FeedType)
                {
                    case "boss":
                        {
                            // [FFA500]...[-] is NGUI color markup. It colors the friend's name and
                            // the two condition values, and the fragments between them keep the
                            // default color.
                            m_FenalList[l_penalnum].transform.FindChild("Infotext").GetComponent<UILabel>().text = "[FFA500]" + m_BaseInfo.m_Name + "[-]" + hashedu["8"].ToString() + hashedu["10"].ToString() + "[FFA500]" + m_FeedInfoList[i].m_Cond1 + "[-]" + hashedu["11"].ToString() + "[FFA500]" + m_FeedInfoList[i].m_Cond2 + "[-]";
                            l_penalnum = l_penalnum + 1;
                        }
                        break;
                    case "lvl_up":
                        {
                            m_FenalList[l_penalnum].transform.FindChild("Infotext").GetComponent<UILabel>().text = "[FFA500]" + m_BaseInfo.m_Name + "[-]" + hashedu["8"].ToString() + "[FFA500]" + m_FeedInfoList[i].m_Cond1 + "[-]" + hashedu["9"].ToString();
                            l_penalnum = l_penalnum + 1;
                        }
                        break;
                    case "get_item":
                        {
                            m_FenalList[l_penalnum].transform.FindChild("Infotext").GetComponent<UILabel>().text = "[FFA500]" + m_BaseInfo.m_Name + "[-]" + hashedu["8"].ToString() + hashedu["10"].ToString() + "[FFA500]" + m_FeedInfoList[i].m_Cond1 + "[-]" + hashedu["12"].ToString() + "[FFA500]" + m_FeedInfoList[i].m_Cond2 + "[-]";
                            l_penalnum = l_penalnum + 1;
                        }
                        break;

                    // An unknown type uses only its date row. Later entries then shift up by one,
                    // and the spare rows at the end are left unfilled.
                    default:
                        break;
                }
        }
    }
}
