using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InGameListItem : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}

	public Trigger trigger;
    private GameObject Popup;
    private GameObject State;
    private GameObject Text;

    public GameObject now;
    public GameObject slash;
    public GameObject max;
    public SStatusInfo Operand;


	void Start ()
	{
        // The popup, detail panel and description label are looked up once here and reused on
        // every click. The object named "InvenList" must therefore already exist when this item
        // starts.
        Popup = GameObject.Find("InvenList").GetComponent<InvenList>().Popup;			        // 드래그 가능한 스탯 창
        State = GameObject.Find("InvenList").GetComponent<InvenList>().State;                   // 상세 정보 창
        Text = GameObject.Find("InvenList").GetComponent<InvenList>().Text;                     // 상세 정보 설명

        // now, slash and max are public, but any inspector assignment is replaced by InvenList's
        // references at start.
        now = GameObject.Find("InvenList").GetComponent<InvenList>().now;
        slash = GameObject.Find("InvenList").GetComponent<InvenList>().slash;
        max = GameObject.Find("InvenList").GetComponent<InvenList>().max;
	}

    void ShowDetailInfo(GameObject statusObj)
    {
        SharedObject2.GetInstance().m_StatePenal = statusObj;     // the detail reply's stat rows (GlobalFunc.ShowIngameSupplyDetailInfo)
    }

    /// <summary>
    /// Fills the shared detail popup for the item this component sits on. The popup is one shared
    /// object, so every click must reset whatever an earlier click turned on.
    /// </summary>
    void OnClick()                                       ////////////////////// ✅아이템 교체 창 보이기 //////////////////////////////////////
    {
        Debug.Log("InGameListItem");

        // These lists and hashtables come from the SharedObject2 singleton. Each hashtable maps an
        // item name to an index in the matching list.
        List<EquipInfo> equip = SharedObject2.GetInstance().equipList ;
        List<UseInfo> use = SharedObject2.GetInstance().useList ;
        List<BaitInfo> bait = SharedObject2.GetInstance().baitList ;
        List<CostumeInfo> costume = SharedObject2.GetInstance().costumeList ;
        List<SkillInfo> skill = SharedObject2.GetInstance().skillList ;

        System.Collections.Hashtable inventoryEquip = SharedObject2.GetInstance().HashTableEquip;
        System.Collections.Hashtable inventoryUse = SharedObject2.GetInstance().HashTableUse;
        System.Collections.Hashtable inventoryBait = SharedObject2.GetInstance().HashTableBait;
        System.Collections.Hashtable inventoryCos = SharedObject2.GetInstance().HashTableCos;
        System.Collections.Hashtable inventorySkill = SharedObject2.GetInstance().HashTableSkill;

        // 아이템 타입별 잠시 끄기
        GameObject goRod = Popup.transform.Find("ItemRod").gameObject;
        goRod.SetActive(false);
        GameObject goFloat = Popup.transform.Find("ItemFloat").gameObject;
        goFloat.SetActive(false);
        GameObject goBait = Popup.transform.Find("ItemBait").gameObject;
        goBait.SetActive(false);
        GameObject goGbait = Popup.transform.Find("ItemGbait").gameObject;
        goGbait.SetActive(false);
        GameObject goFishingGut = Popup.transform.Find("ItemFishinggut").gameObject;
        goFishingGut.SetActive(false);
        GameObject goHair = Popup.transform.Find("ItemHair").gameObject;
        goHair.SetActive(false);
        GameObject goUpper = Popup.transform.Find("ItemUpper").gameObject;
        goUpper.SetActive(false);
        GameObject goPants = Popup.transform.Find("ItemPants").gameObject;
        goPants.SetActive(false);
        GameObject goAcc = Popup.transform.Find("ItemAccessory").gameObject;
        goAcc.SetActive(false);
        GameObject goSkill = Popup.transform.Find("ItemSkill").gameObject;
        goSkill.SetActive(false);

        // itemCnt is fetched here and not read again in this method.
        ItemCount itemCnt = ItemCount.GetInstance();

        // The selection is written to SharedObject2 before any branch runs, because the
        // supply-item requests below read SelectItemID back from it. Ctg 8 also reads
        // SelectItemSeq back.
        SharedObject2.GetInstance().SelectItemSeq = GetComponent<InvenItemComp>().Seq;              // 보관 중인 아이템 시리얼 SharedObject에 넘겨줌
        SharedObject2.GetInstance().SelectItemID = name; 											// 보관 중인 아이템 이름 SharedObject에 넘겨줌
        SharedObject2.GetInstance().prevEquipItemName = name;

		// These labels and the count widgets are switched on for every category, including one
		// that matches no branch.
		Popup.transform.Find("LabelDesc").gameObject.SetActive(true);				// "장착 아이템" 라벨 보이게
		Popup.transform.Find("LabelLV").gameObject.SetActive(true);					// "장착 아이템" 라벨 보이게
		Popup.transform.Find("SpriteGrade").gameObject.SetActive(true);				// "장착 아이템" 라벨 보이게
		Popup.transform.Find("Sprite (txt_mine)").gameObject.SetActive(true);		// "장착 아이템" 라벨 보이게
		now.SetActive(true);														// "장착 아이템" 라벨 보이게
		slash.SetActive(true);														// "장착 아이템" 라벨 보이게
		max.SetActive(true);														// "장착 아이템" 라벨 보이게

        // The packet sender is looked up by path on each click. The names "SceneManager" and
        // "PacketSender" must match the scene hierarchy.
        PacketSender ps = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

        // Ctg is compared as a string. "0" and "4" both index the equip table, "1" and "3" the use
        // table, "2" the bait table, "5" to "8" the costume table, and "9" to "11" the skill
        // table.
        if(GetComponent<InvenItemComp>().Ctg == "0")	
        {
            Debug.Log(name);                        //아이템명 내려옴 Name_Icon 10(낚시대) 아이템은 name: 10_1
            // If the name is not a key, the hashtable returns null and Convert.ToInt32(null) gives
            // 0. The popup then shows list entry 0 instead of failing. A key that maps to an index
            // past the list end throws instead.
            int a = System.Convert.ToInt32(inventoryEquip[name]);
            string iconString = equip[a].Item_Icon;
            EquipInfo item = equip[a];

			Popup.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text =  item.K_Name;	// 팝업창 아이템이름
			Popup.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text =  item.Need_level;// 팝업창 필요 레벨

            // Only this category's sprite is re-enabled, and its icon is set from the table entry.
            Popup.transform.Find("ItemRod").gameObject.SetActive(true);    // 해당 아이템 타입 보이기
            Popup.transform.Find("ItemRod").gameObject.GetComponent<UISprite>().spriteName = item.Item_Icon;

			// 장착/앞구매 버튼 및 gameobject 설정
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wear").gameObject.SetActive(true); // 장착/사용 버튼 활성화
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("ButtonRepair").gameObject.SetActive(true); // 수리 버튼 활성화
            
			// Category, icon, 3D prefab name, durability and repair price are stored for the equip
			// and repair screens to read after this popup closes.
			SharedObject2.GetInstance().SelectItemCtg = "0";                             						// SharedObject2에 아이템 카테고리 넘겨줌
            SharedObject2.GetInstance().SelectItemIcon = item.Item_Icon;                                        // SharedObject2에 선택된 아이템 아이콘 넘겨줌
            SharedObject2.GetInstance().selectItem3DPrefab = item._3D_Randering;						        // SharedObject2에 선택된 아이템 3D prefab명 넘겨줌
            SharedObject2.GetInstance().selectItemNowCount = GetComponent<InvenItemComp>().Now;                 // SharedObject2에 선택된 아이템 내구도 현재값
            SharedObject2.GetInstance().selectItemMaxCount = GetComponent<InvenItemComp>().Max;                 // SharedObject2에 선택된 아이템 내구도 최대값
            SharedObject2.GetInstance().SelectItemRepairCash = item.Price;

            // For equipment the three labels read like "37/100": now, a literal slash, and max.
            now.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Now; ;                             // 팝업창 아이템 사용/내구도 값 설정
            max.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Max;                               // 팝업창 아이템 사용/내구도 값 설정
            slash.GetComponent<UILabel>().text = "/";                                                           // 팝업창 아이템 사용/내구도 값 설정

            Text.GetComponent<UILabel>().text = item.Desc;

            // Operand is a public field and must be assigned in the inspector. Only the equip,
            // costume and skill branches write it. The bait and use branches leave the values from
            // the previously clicked item in place.
            Operand.Atk = item.Atk;
            Operand.Cri_Per = item.Cri_per;
            Operand.Exp_Per = item.Exp_per;
            Operand.Gold_Per = item.Gold_per;
            Operand.m_ItemDesc = item.Desc;

            // The detail request uses the item's serial. The reply is routed under the repair
            // scene id.
            ps.SendMyItemDetailInfo(GetComponent<InvenItemComp>().Seq,eScene.SCENE_INGAME_REPAIR,string.Empty);      // 내 아이템 상세 정보


        }
        else if(GetComponent<InvenItemComp>().Ctg == "4")
        {
            // Ctg 4 shares the equip table with Ctg 0 but shows the ItemFloat sprite.
            int a = System.Convert.ToInt32(inventoryEquip[name]);
            string iconString = equip[a].Item_Icon;
            EquipInfo item = equip[a];

			Popup.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text =  item.K_Name;	// 팝업창 아이템이름
			Popup.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text =  item.Need_level;// 팝업창 필요 레벨
            
            Popup.transform.Find("ItemFloat").gameObject.SetActive(true);    // 해당 아이템 타입 보이기
            Popup.transform.Find("ItemFloat").gameObject.GetComponent<UISprite>().spriteName = item.Item_Icon;
			
			// 장착/앞구매 버튼 및 gameobject 설정
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wear").gameObject.SetActive(true); // 장착/사용 버튼 활성화
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("ButtonRepair").gameObject.SetActive(true); // 수리 버튼 활성화
            
			SharedObject2.GetInstance().SelectItemCtg = "4";                             						// SharedObject2에 아이템 카테고리 넘겨줌
            SharedObject2.GetInstance().SelectItemIcon = item.Item_Icon;                                        // SharedObject2에 선택된 아이템 아이콘 넘겨줌
            SharedObject2.GetInstance().selectItemNowCount = GetComponent<InvenItemComp>().Now;                 // SharedObject2에 선택된 아이템 내구도 현재값
            SharedObject2.GetInstance().selectItemMaxCount = GetComponent<InvenItemComp>().Max;                 // SharedObject2에 선택된 아이템 내구도 최대값
            SharedObject2.GetInstance().SelectItemRepairCash = item.Price;
            
            // ==================================낚시바늘 이름================================= //
            SharedObject2.GetInstance().SelectFloatName = name;

            now.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Now; ;                             // 팝업창 아이템 사용/내구도 값 설정
            max.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Max;                               // 팝업창 아이템 사용/내구도 값 설정
            slash.GetComponent<UILabel>().text = "/";                                                           // 팝업창 아이템 사용/내구도 값 설정
            
            Text.GetComponent<UILabel>().text = item.Desc;

            Operand.Atk = item.Atk;
            Operand.Cri_Per = item.Cri_per;
            Operand.Exp_Per = item.Exp_per;
            Operand.Gold_Per = item.Gold_per;
            Operand.m_ItemDesc = item.Desc;

            ps.SendMyItemDetailInfo(GetComponent<InvenItemComp>().Seq,eScene.SCENE_INGAME_REPAIR,string.Empty);      // 내 아이템 상세 정보

        }
        else if(GetComponent<InvenItemComp>().Ctg == "2")
        {
            // Bait is looked up in the bait table. Its icon is never written to the ItemBait
            // sprite, so that sprite keeps whatever it already had.
            int a = System.Convert.ToInt32(inventoryBait[name]);
            string iconString = bait[a].Item_Icon;
            BaitInfo item = bait[a];

			Popup.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text =  item.K_Name;	// 팝업창 아이템이름
			Popup.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text =  item.Need_level;// 팝업창 필요 레벨
            
            Popup.transform.Find("ItemBait").gameObject.SetActive(true);    // 해당 아이템 타입 보이기
            Debug.Log(" name : " + name);
            // 장착/앞구매 버튼 및 gameobject 설정
            GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wear").gameObject.SetActive(true); // 장착/사용 버튼 활성화

            SharedObject2.GetInstance().SelectItemCtg = "2";                                  					// SharedObject2에 아이템 카테고리 넘겨줌
            SharedObject2.GetInstance().SelectItemIcon = item.Item_Icon;                                        // SharedObject2에 선택된 아이템 아이콘 넘겨줌

            SharedObject2.GetInstance().selectItemNowCount = GetComponent<InvenItemComp>().Now;                 // SharedObject2에 선택된 아이템 내구도 현재값
            SharedObject2.GetInstance().selectItemMaxCount = GetComponent<InvenItemComp>().Max;                 // SharedObject2에 선택된 아이템 내구도 최대값
            SharedObject2.GetInstance().SelectItemQty = GetComponent<InvenItemComp>().m_Qty;                    // SharedObject2에 선택된 아이템 수량

            now.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Now;                               // 팝업창 아이템 사용/내구도 값 설정
            max.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Max;                               // 팝업창 아이템 사용/내구도 값 설정
            Debug.Log("GetComponent<InvenItemComp>().m_Qty = " + GetComponent<InvenItemComp>().m_Qty);

            // 미끼 보유수량 무제한 기능
            if( GetComponent<InvenItemComp>().m_Qty == "-1" ) // 무제한 인 경우
            {
                slash.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["14"].ToString();                    // 팝업창 아이템 사용/내구도 값 설정
            }
            else
            {
                // In the bait and use branches the middle label shows the quantity, not a slash.
                slash.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().m_Qty;                           // 팝업창 아이템 사용/내구도 값 설정
            }

            Text.GetComponent<UILabel>().text = item.Desc;

            // Supply items are requested by item name, through the SelectItemID stored above, not
            // by serial.
            ps.SendMySupplyItemDetailInfo(SharedObject2.GetInstance().SelectItemID ,eScene.SCENE_INGAME_DETAIL);

			//campagn 소모성 아이템 사용쿠폰//
			if( SharedObject2.GetInstance().g_SuperRaidGuide ) // 슈퍼레이드 입장 쿠폰
			{
				GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/guide_Superraid/guide_Superraid2").gameObject.SetActive( false );
			}

        }
        else if(GetComponent<InvenItemComp>().Ctg == "3")
        {
            // Ctg 3 reads the use table and shows the ItemGbait sprite. No icon is assigned to
            // that sprite.
            int a = System.Convert.ToInt32(inventoryUse[name]);
            string iconString = use[a].Item_Icon;
            UseInfo item = use[a];

			Popup.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text =  item.K_Name;	// 팝업창 아이템이름
			Popup.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text =  item.Need_level;// 팝업창 필요 레벨

            Popup.transform.Find("ItemGbait").gameObject.SetActive(true);    // 해당 아이템 타입 보이기
			
			// 장착/앞구매 버튼 및 gameobject 설정
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wear").gameObject.SetActive(true); // 장착/사용 버튼 활성화
            // The unequip button is forced off for this category.
            GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wearoff").gameObject.SetActive(false); // 장비 장착 중에만 해제 버튼 활성화
            
			SharedObject2.GetInstance().SelectItemCtg = "3";                                  // SharedObject2에 아이템 카테고리 넘겨줌
            SharedObject2.GetInstance().SelectItemIcon = item.Item_Icon;                                        // SharedObject2에 선택된 아이템 아이콘 넘겨줌

            // These three locals are read nowhere later in this branch.
            string brokeLevel = GetComponent<InvenItemComp>().m_Qty;
            string nowLevel = GetComponent<InvenItemComp>().Now;
            string maxLevel = GetComponent<InvenItemComp>().Max;

            SharedObject2.GetInstance().selectItemNowCount = GetComponent<InvenItemComp>().Now;                 // SharedObject2에 선택된 아이템 내구도 현재값
            SharedObject2.GetInstance().selectItemMaxCount = GetComponent<InvenItemComp>().Max;                 // SharedObject2에 선택된 아이템 내구도 최대값
            SharedObject2.GetInstance().SelectItemQty = GetComponent<InvenItemComp>().m_Qty;                    // SharedObject2에 선택된 아이템 수량
            SharedObject2.GetInstance().SelectItemRepairCash = item.Price;

            now.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Now;                               // 팝업창 아이템 사용/내구도 값 설정
            max.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Max;                               // 팝업창 아이템 사용/내구도 값 설정
            // Quantity is shown as is here. A "-1" is not turned into the unlimited text in this
            // branch.
            slash.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().m_Qty;                           // 팝업창 아이템 사용/내구도 값 설정

            Text.GetComponent<UILabel>().text = item.Desc;

            ps.SendMySupplyItemDetailInfo(SharedObject2.GetInstance().SelectItemID ,eScene.SCENE_INGAME_DETAIL);
            
        }
        else if(GetComponent<InvenItemComp>().Ctg == "1")
        {
            // Ctg 1 also reads the use table, but shows the ItemFishinggut sprite.
            int a = System.Convert.ToInt32(inventoryUse[name]);
            string iconString = use[a].Item_Icon;
            UseInfo item = use[a];

			Popup.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text =  item.K_Name;	// 팝업창 아이템이름
			Popup.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text =  item.Need_level;// 팝업창 필요 레벨

            Popup.transform.Find("ItemFishinggut").gameObject.SetActive(true);    // 해당 아이템 타입 보이기
			
			// 장착/앞구매 버튼 및 gameobject 설정
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wear").gameObject.SetActive(true); // 장착/사용 버튼 활성화
            
			SharedObject2.GetInstance().SelectItemCtg = "1";                                  	// SharedObject2에 아이템 카테고리 넘겨줌
            SharedObject2.GetInstance().SelectItemIcon = item.Item_Icon;                                        // SharedObject2에 선택된 아이템 아이콘 넘겨줌
            SharedObject2.GetInstance().selectItemNowCount = GetComponent<InvenItemComp>().Now;                 // SharedObject2에 선택된 아이템 내구도 현재값
            SharedObject2.GetInstance().selectItemMaxCount = GetComponent<InvenItemComp>().Max;                 // SharedObject2에 선택된 아이템 내구도 최대값
            SharedObject2.GetInstance().SelectItemQty = GetComponent<InvenItemComp>().m_Qty;                    // SharedObject2에 선택된 아이템 수량
            SharedObject2.GetInstance().SelectItemRepairCash = item.Price;
            

            now.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Now;                               // 팝업창 아이템 사용/내구도 값 설정
            max.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Max;                               // 팝업창 아이템 사용/내구도 값 설정
            
            // SelectItemQty was just set from m_Qty, so this check is the same as testing m_Qty
            // for "-1".
            if( SharedObject2.GetInstance().SelectItemQty == "-1" ) // 무제한 인 경우
            {
                slash.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["14"].ToString();                    // 팝업창 아이템 사용/내구도 값 설정
            }
            else
            {
                slash.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().m_Qty;                           // 팝업창 아이템 사용/내구도 값 설정
            }

            Text.GetComponent<UILabel>().text = item.Desc;

			ps.SendMySupplyItemDetailInfo(SharedObject2.GetInstance().SelectItemID ,eScene.SCENE_INGAME_DETAIL);

        }
        else if(GetComponent<InvenItemComp>().Ctg == "5")
        {
            // Costume categories 5 to 8 share one table and differ only in which sprite slot shows
            // the icon.
            int a = System.Convert.ToInt32(inventoryCos[name]);
            string iconString = costume[a].ItemIcon;
            CostumeInfo item = costume[a];

			Popup.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text =  item.K_Name;	// 팝업창 아이템이름
			Popup.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text =  item.NeedLevel;// 팝업창 필요 레벨
            
            Popup.transform.Find("ItemHair").gameObject.SetActive(true);    // 해당 아이템 타입 보이기
            Popup.transform.Find("ItemHair").gameObject.GetComponent<UISprite>().spriteName = item.ItemIcon;

			// 장착/앞구매 버튼 및 gameobject 설정
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wear").gameObject.SetActive(true); // 장착/사용 버튼 활성화
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("ButtonRepair").gameObject.SetActive(true); // 수리 버튼 활성화
            
			SharedObject2.GetInstance().SelectItemCtg = "5";                                  	  // SharedObject2에 아이템 카테고리 넘겨줌
            SharedObject2.GetInstance().SelectItemIcon = item.ItemIcon;                                           // SharedObject2에 선택된 아이템 아이콘 넘겨줌
            // The costume 3D prefab name is stored for later use. Ctg 8 does not store it, so the
            // previous value stays.
            SharedObject2.GetInstance().selectItem3DPrefab = item._3D_Rendering;						        // SharedObject2에 선택된 아이템 3D prefab명 넘겨줌
            SharedObject2.GetInstance().selectItemNowCount = GetComponent<InvenItemComp>().Now;                   // SharedObject2에 선택된 아이템 내구도 현재값
            SharedObject2.GetInstance().selectItemMaxCount = GetComponent<InvenItemComp>().Max;                   // SharedObject2에 선택된 아이템 내구도 최대값
            SharedObject2.GetInstance().SelectItemRepairCash = item.Price;

            now.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Now; ;                                  // 팝업창 아이템 사용/내구도 값 설정
            max.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Max;                                  // 팝업창 아이템 사용/내구도 값 설정
            slash.GetComponent<UILabel>().text = "/";                                  // 팝업창 아이템 사용/내구도 값 설정
            
            Text.GetComponent<UILabel>().text = item.Desc;

            Operand.Atk = item.Atk;
            Operand.Cri_Per = item.Cri_per;
            Operand.Exp_Per = item.Exp_per;
            Operand.Gold_Per = item.Gold_per;
            Operand.m_ItemDesc = item.Desc;

            ps.SendMyItemDetailInfo(GetComponent<InvenItemComp>().Seq,eScene.SCENE_INGAME_REPAIR,string.Empty);



        }
        else if(GetComponent<InvenItemComp>().Ctg == "6")
        {
            int a = System.Convert.ToInt32(inventoryCos[name]);
            string iconString = costume[a].ItemIcon;
            CostumeInfo item = costume[a];
			
			Popup.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text =  item.K_Name;	// 팝업창 아이템이름
			Popup.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text =  item.NeedLevel;// 팝업창 필요 레벨
            
            Popup.transform.Find("ItemUpper").gameObject.SetActive(true);    // 해당 아이템 타입 보이기
            Popup.transform.Find("ItemUpper").gameObject.GetComponent<UISprite>().spriteName = item.ItemIcon;
			
			// 장착/앞구매 버튼 및 gameobject 설정
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wear").gameObject.SetActive(true); // 장착/사용 버튼 활성화
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("ButtonRepair").gameObject.SetActive(true); // 수리 버튼 활성화

    		
			SharedObject2.GetInstance().SelectItemCtg = "6";                                  		// SharedObject2에 아이템 카테고리 넘겨줌
            SharedObject2.GetInstance().SelectItemIcon = item.ItemIcon;                                           // SharedObject2에 선택된 아이템 아이콘 넘겨줌
            SharedObject2.GetInstance().selectItem3DPrefab = item._3D_Rendering;						        // SharedObject2에 선택된 아이템 3D prefab명 넘겨줌
            SharedObject2.GetInstance().selectItemNowCount = GetComponent<InvenItemComp>().Now;                   // SharedObject2에 선택된 아이템 내구도 현재값
            SharedObject2.GetInstance().selectItemMaxCount = GetComponent<InvenItemComp>().Max;                   // SharedObject2에 선택된 아이템 내구도 최대값
            SharedObject2.GetInstance().SelectItemRepairCash = item.Price;

            now.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Now;                                  // 팝업창 아이템 사용/내구도 값 설정
            max.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Max;                                  // 팝업창 아이템 사용/내구도 값 설정
            slash.GetComponent<UILabel>().text = "/";                                                              // 팝업창 아이템 사용/내구도 값 설정
            
            Text.GetComponent<UILabel>().text = item.Desc;

            Operand.Atk = item.Atk;
            Operand.Cri_Per = item.Cri_per;
            Operand.Exp_Per = item.Exp_per;
            Operand.Gold_Per = item.Gold_per;
            Operand.m_ItemDesc = item.Desc;

            ps.SendMyItemDetailInfo(GetComponent<InvenItemComp>().Seq,eScene.SCENE_INGAME_REPAIR,string.Empty);
            
        }
        else if(GetComponent<InvenItemComp>().Ctg == "7")
        {
            int a = System.Convert.ToInt32(inventoryCos[name]);
            string iconString = costume[a].ItemIcon;
            CostumeInfo item = costume[a];
			
			Popup.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text =  item.K_Name;	// 팝업창 아이템이름
			Popup.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text =  item.NeedLevel;// 팝업창 필요 레벨
            
            Popup.transform.Find("ItemPants").gameObject.SetActive(true);    // 해당 아이템 타입 보이기
            Popup.transform.Find("ItemPants").gameObject.GetComponent<UISprite>().spriteName = item.ItemIcon;
			
			// 장착/앞구매 버튼 및 gameobject 설정
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wear").gameObject.SetActive(true); // 장착/사용 버튼 활성화
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("ButtonRepair").gameObject.SetActive(true); // 수리 버튼 활성화
            
			SharedObject2.GetInstance().SelectItemCtg = "7";                                  	  // SharedObject2에 아이템 카테고리 넘겨줌
            SharedObject2.GetInstance().SelectItemIcon = item.ItemIcon;                                           // SharedObject2에 선택된 아이템 아이콘 넘겨줌
            SharedObject2.GetInstance().selectItem3DPrefab = item._3D_Rendering;						        // SharedObject2에 선택된 아이템 3D prefab명 넘겨줌
            SharedObject2.GetInstance().selectItemNowCount = GetComponent<InvenItemComp>().Now;                   // SharedObject2에 선택된 아이템 내구도 현재값
            SharedObject2.GetInstance().selectItemMaxCount = GetComponent<InvenItemComp>().Max;                   // SharedObject2에 선택된 아이템 내구도 최대값
            // The slash is set before the now and max labels here. Each label is independent, so
            // the order has no effect.
            slash.GetComponent<UILabel>().text = "/";                                            // 팝업창 아이템 사용/내구도 값 설정
            SharedObject2.GetInstance().SelectItemRepairCash = item.Price;

            now.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Now; ;                                  // 팝업창 아이템 사용/내구도 값 설정
            max.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Max;                                  // 팝업창 아이템 사용/내구도 값 설정

            Text.GetComponent<UILabel>().text = item.Desc;

            Operand.Atk = item.Atk;
            Operand.Cri_Per = item.Cri_per;
            Operand.Exp_Per = item.Exp_per;
            Operand.Gold_Per = item.Gold_per;
            Operand.m_ItemDesc = item.Desc;

            ps.SendMyItemDetailInfo(GetComponent<InvenItemComp>().Seq,eScene.SCENE_INGAME_REPAIR,string.Empty);
            
        }
        else if(GetComponent<InvenItemComp>().Ctg == "8")
        {
            int a = System.Convert.ToInt32(inventoryCos[name]);
            string iconString = costume[a].ItemIcon;
            CostumeInfo item = costume[a];
			
			Popup.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text =  item.K_Name;	// 팝업창 아이템이름
			Popup.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text =  item.NeedLevel;// 팝업창 필요 레벨
            
            Popup.transform.Find("ItemAccessory").gameObject.SetActive(true);    // 해당 아이템 타입 보이기
            Popup.transform.Find("ItemAccessory").gameObject.GetComponent<UISprite>().spriteName = item.ItemIcon;
			
			// 장착/앞구매 버튼 및 gameobject 설정
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wear").gameObject.SetActive(true); // 장착/사용 버튼 활성화
            // Accessories hide the unequip button but still enable the repair button.
            GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("Button_wearoff").gameObject.SetActive(false);
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("PanelpopupEq").transform.FindChild("ButtonRepair").gameObject.SetActive(true); // 수리 버튼 활성화
            
			SharedObject2.GetInstance().SelectItemCtg = "8";                                  	  // SharedObject2에 아이템 카테고리 넘겨줌
            SharedObject2.GetInstance().SelectItemIcon = item.ItemIcon;                                           // SharedObject2에 선택된 아이템 아이콘 넘겨줌
            SharedObject2.GetInstance().selectItemNowCount = GetComponent<InvenItemComp>().Now;                   // SharedObject2에 선택된 아이템 내구도 현재값
            SharedObject2.GetInstance().selectItemMaxCount = GetComponent<InvenItemComp>().Max;                   // SharedObject2에 선택된 아이템 내구도 최대값
            SharedObject2.GetInstance().SelectItemRepairCash = item.Price;

            now.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Now; ;                                  // 팝업창 아이템 사용/내구도 값 설정
            max.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Max;                                  // 팝업창 아이템 사용/내구도 값 설정
            slash.GetComponent<UILabel>().text = "/";                                                              // 팝업창 아이템 사용/내구도 값 설정

            Text.GetComponent<UILabel>().text = item.Desc;

            Operand.Atk = item.Atk;
            Operand.Cri_Per = item.Cri_per;
            Operand.Exp_Per = item.Exp_per;
            Operand.Gold_Per = item.Gold_per;
            Operand.m_ItemDesc = item.Desc;

            // The serial is read back from SharedObject2, which holds the same Seq set at the top.
            // Unlike the other branches, this one also sends the item name as the third argument.
            ps.SendMyItemDetailInfo(SharedObject2.GetInstance().SelectItemSeq,eScene.SCENE_INGAME_REPAIR,name);
            
        }
        else if(GetComponent<InvenItemComp>().Ctg == "9")
        {
            // Categories 9, 10 and 11 all read the skill table and share the ItemSkill sprite.
            // They do not touch the wear or repair buttons.
            int a = System.Convert.ToInt32(inventorySkill[name]);
            string iconString = skill[a].ItemIcon;
            SkillInfo item = skill[a];

			Popup.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text =  item.K_Name;	// 팝업창 아이템이름
			Popup.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text =  item.NeedLevel;// 팝업창 필요 레벨
           
			Popup.transform.Find("ItemSkill").gameObject.SetActive(true);    // 해당 아이템 타입 보이기
			Popup.transform.Find("ItemSkill").gameObject.GetComponent<UISprite>().spriteName = item.ItemIcon;

            SharedObject2.GetInstance().SelectItemCtg = "9";                             						// SharedObject2에 아이템 카테고리 넘겨줌
            SharedObject2.GetInstance().SelectItemIcon = item.ItemIcon;                                        // SharedObject2에 선택된 아이템 아이콘 넘겨줌
            SharedObject2.GetInstance().selectItemNowCount = GetComponent<InvenItemComp>().Now;                 // SharedObject2에 선택된 아이템 내구도 현재값
            SharedObject2.GetInstance().selectItemMaxCount = GetComponent<InvenItemComp>().Max;                 // SharedObject2에 선택된 아이템 내구도 최대값
            SharedObject2.GetInstance().SelectItemRepairCash = item.Price;
            
            now.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Now; ;                             // 팝업창 아이템 사용/내구도 값 설정
            max.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Max;                               // 팝업창 아이템 사용/내구도 값 설정
            slash.GetComponent<UILabel>().text = "/";                                                           // 팝업창 아이템 사용/내구도 값 설정
            
            Text.GetComponent<UILabel>().text = item.Desc;
            
            Operand.Atk = item.Atk;
            Operand.Cri_Per = item.Cri_per;
            Operand.Exp_Per = item.Exp_per;
            Operand.Gold_Per = item.Gold_per;
            Operand.m_ItemDesc = item.Desc;
            
            ps.SendMyItemDetailInfo(GetComponent<InvenItemComp>().Seq,eScene.SCENE_INGAME_REPAIR,string.Empty);      // 내 아이템 상세 정보
        }
        else if(GetComponent<InvenItemComp>().Ctg == "11")  // 소지중인 배경 (펫)
        {
            // This branch stores the selection and fills the popup but sends no detail request.
            // Its middle label also keeps its previous text.
            int a = System.Convert.ToInt32(inventorySkill[name]);
            string iconString = skill[a].ItemIcon;
            SkillInfo item = skill[a];
            
			Popup.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text =  item.K_Name;	// 팝업창 아이템이름
			Popup.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text =  item.NeedLevel;// 팝업창 필요 레벨
            
			Popup.transform.Find("ItemSkill").gameObject.SetActive(true);    // 해당 아이템 타입 보이기
			Popup.transform.Find("ItemSkill").gameObject.GetComponent<UISprite>().spriteName = item.ItemIcon;
            
            SharedObject2.GetInstance().SelectItemCtg = "11";                             						// SharedObject2에 아이템 카테고리 넘겨줌
            SharedObject2.GetInstance().SelectItemIcon = item.ItemIcon;                                        // SharedObject2에 선택된 아이템 아이콘 넘겨줌
            SharedObject2.GetInstance().selectItemNowCount = GetComponent<InvenItemComp>().Now;                 // SharedObject2에 선택된 아이템 내구도 현재값
            SharedObject2.GetInstance().selectItemMaxCount = GetComponent<InvenItemComp>().Max;                 // SharedObject2에 선택된 아이템 내구도 최대값
            SharedObject2.GetInstance().SelectItemRepairCash = item.Price;
            
            now.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Now; ;                             // 팝업창 아이템 사용/내구도 값 설정
            max.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Max;                               // 팝업창 아이템 사용/내구도 값 설정
            
            Text.GetComponent<UILabel>().text = item.Desc;
            
            Operand.Atk = item.Atk;
            Operand.Cri_Per = item.Cri_per;
            Operand.Exp_Per = item.Exp_per;
            Operand.Gold_Per = item.Gold_per;
            Operand.m_ItemDesc = item.Desc;
        }
        else if(GetComponent<InvenItemComp>().Ctg == "10") // -(펫)
        {
            // Ctg 10 sends the same serial-based request as Ctg 9. It also leaves the middle label
            // untouched.
            int a = System.Convert.ToInt32(inventorySkill[name]);
            string iconString = skill[a].ItemIcon;
            SkillInfo item = skill[a];
            
			Popup.transform.Find("LabelDesc").gameObject.GetComponent<UILabel>().text =  item.K_Name;	// 팝업창 아이템이름

			Popup.transform.Find("LabelLV").gameObject.GetComponent<UILabel>().text =  item.NeedLevel;// 팝업창 필요 레벨



            Popup.transform.Find("ItemSkill").gameObject.SetActive(true);    // 해당 아이템 타입 보이기

			Popup.transform.Find("ItemSkill").gameObject.GetComponent<UISprite>().spriteName = item.ItemIcon;




            SharedObject2.GetInstance().SelectItemCtg = "10";                             						// SharedObject2에 아이템 카테고리 넘겨줌

            SharedObject2.GetInstance().SelectItemIcon = item.ItemIcon;                                        // SharedObject2에 선택된 아이템 아이콘 넘겨줌
            SharedObject2.GetInstance().selectItemNowCount = GetComponent<InvenItemComp>().Now;                 // SharedObject2에 선택된 아이템 내구도 현재값
            SharedObject2.GetInstance().selectItemMaxCount = GetComponent<InvenItemComp>().Max;                 // SharedObject2에 선택된 아이템 내구도 최대값
            SharedObject2.GetInstance().SelectItemRepairCash = item.Price;
            
            now.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Now; ;                             // 팝업창 아이템 사용/내구도 값 설정
            max.GetComponent<UILabel>().text = GetComponent<InvenItemComp>().Max;                               // 팝업창 아이템 사용/내구도 값 설정
            
            Text.GetComponent<UILabel>().text = item.Desc;
            
            Operand.Atk = item.Atk;
            Operand.Cri_Per = item.Cri_per;
            Operand.Exp_Per = item.Exp_per;
            Operand.Gold_Per = item.Gold_per;
            Operand.m_ItemDesc = item.Desc;
            
            ps.SendMyItemDetailInfo(GetComponent<InvenItemComp>().Seq,eScene.SCENE_INGAME_REPAIR,string.Empty);      // 내 아이템 상세 정보
        }
        
        ShowDetailInfo(State);
    }

    /// <summary>
    /// Maps a grade key to its sprite name. Any key not listed, including null or empty, falls back
    /// to "icon_normal". For example, "grade_rare" gives "icon_rare".
    /// </summary>
    string GetItemGrade(string grade)
    {
        string sprite = string.Empty;

        switch(grade)
        {
        case "grade_noraml":
            sprite = "icon_normal";
            break;
        case "grade_rare":
            sprite = "icon_rare";
            break;
        case "grade_unique":
            sprite = "icon_unique";
            break;
        default:
            sprite = "icon_normal";
            break;
        }

        return sprite;
    }
}
