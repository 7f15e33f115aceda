/*
 * Fills the my-room panel's shared item-detail popup for a supply item. ShowDetail finds the entry
 * in SharedObject2's supply list through its id hash and reads the rest of the item from
 * MySupplyItemDetailInfo's static fields. It then sets buttons, grade, sell price, quantity and
 * the category icon on popup objects found by name. InitItemPenalIcon runs first so that only the
 * sprite chosen for the category is switched back on. Nothing here loads MySupplyItemDetailInfo,
 * so its static fields must already describe the selected item before the call.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class CUseDetailInfo : MonoBehaviour {

	public GameObject m_ButtonRepair;
	public GameObject m_ButtonEnchant;

	#region 초급.중급.고급
	static Dictionary<string, int> kk = new Dictionary<string, int>()
	{
		{"0", 9045},{"1", 9044},{"2", 4054},{"3", 8049},{"4", 8050},{"5", 8051},{"6", 8052},{"7", 3111},
		{"8", 8053},{"9", 8054},{"10", 3143},{"11", 4055},{"12", 8055},{"13", 8056},{"14", 8057},{"15", 8058},
		{"16", 3112},{"17", 8059},{"18", 10127},{"19", 10128},{"20", 10129},{"21", 10130},{"22", 10131},
		{"23", 10132},{"24", 10133},{"25", 10134},{"26", 10135},{"27", 10136},{"28", 9070},{"29", 9071},
		{"30", 9072},{"31", 9073},{"32", 9074},{"33", 9075},{"34", 9076},{"35", 9077},{"36", 9078},
		{"37", 9079},{"38", 9080},{"39", 9081},{"40", 9082},{"41", 9083},{"42", 9084},{"43", 9085},
		{"44", 9086},{"45", 9087},{"46", 9088},{"47", 9089},{"48", 9090},{"49", 4074},{"50", 4075},
		{"51", 4076},{"52", 4077},{"53", 4078},{"54", 4069},{"55", 4070},{"56", 4071},{"57", 4072},
		{"58", 4073},{"59", 10100},{"60", 10101},{"61", 10102},{"62", 10103},{"63", 10104},{"64", 10105},
		{"65", 10106},{"66", 10107},{"67", 10108},{"68", 10109},{"69", 10110},{"70", 10111},{"71", 10112},
		{"72", 10113},{"73", 10114},{"74", 10115},{"75", 10116},{"76", 10117},{"77", 1040},{"78", 4079},
		{"79", 4080},{"80", 4081},{"81", 4082},{"82", 4083},{"83", 4084},{"84", 4085},{"85", 4086},
		{"86", 4087},{"87", 4088},{"88", 4089},{"89", 4090},{"90", 1035},{"91", 9091},{"92", 9092},
		{"93", 3124},{"94", 10139},{"95", 10140},{"96", 10141},{"97", 10142},{"98", 10143},{"99", 9096},
		{"100", 9097},{"101", 9098},{"102",9099},{"103", 1096},{"104", 10151},{"105", 10152},{"106", 10153},
		{"107", 10154},{"108", 10155},{"109", 10156},{"110", 10157},{"111", 10158},{"112", 10159},{"113", 10160},
		{"114", 10161},{"115", 9079},{"116", 9092},{"117",9071},{"118",9101},{"119",9072},{"120",9102},
		{"121",9100},{"122",9110},{"123",9111},{"124",9112},{"125",9113},{"126",9114},{"127",9115},
		{"128",9116},{"129",9117},{"130",9118},{"131",9119},{"132",9120},{"133",9121},{"134",9122},
		{"135",9123},{"136",9124},{"137",9125},{"138",9126},{"139",9127},{"140",8049},{"141",8050},
		{"142",8051},{"143",8052},{"144",8053},{"145",8054},{"146",8055},{"147",8056},{"148",8057},
		{"149",8058},{"150",8059},{"151",4069},{"152",4070},{"153",4071},{"154",4072},{"155",4073},
		{"156",4074},{"157",4075},{"158",4076},{"159",4077},{"160",4078},{"161",4079},{"162",4080},
		{"163",4081},{"164",4082},{"165",4083},{"166",4084},{"167",4085},{"168",4086},{"169",4087},
		{"170",4088},{"171",4089},{"172",4090},{"173",3125},{"174",3126},{"175",3128},{"176",3129},
		{"177",3130},{"178",3131},{"179",3132},{"180",8050},{"181",8056},{"182",8059},{"183",3133},
		{"184",3134},{"185",3135},{"186",3139},{"187",3140},{"188",3141},{"189",3142},{"190",3146},
		{"191",3147}
	};
	static Dictionary<string, int> kl = new Dictionary<string, int>()
	{
		{"0", 45}, {"1",102},{"2", 46},{"3",  47}
	};
	#endregion
	public void ShowDetail()
	{
		List<TotalInfo> supplyListEx = SharedObject2.GetInstance().supplyListEx;
		Hashtable hashExSupply = SharedObject2.GetInstance().HashSupplyEx;
		// The selected item id is looked up in HashSupplyEx to get its list index. Convert.ToInt32
		// turns a missing key's null into 0, so an unknown id shows the first list entry rather
		// than failing here.
		int idx = Convert.ToInt32(hashExSupply[SharedObject2.GetInstance().m_SelectMyITemID]);

		// Strings keyed by numeric text ids, and every Text[...] below indexes this table. A
		// missing key gives null from the Hashtable, and the following ToString then throws.
		Hashtable Text = CConvertKorean.KoreaHashTable;

		// Needs an active object named MyInfoManager that carries a cMyRoomPanel. If it is absent,
		// GameObject.Find returns null and this line throws.
		cMyRoomPanel tMyRoom = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
		tMyRoom.oPanelPopup1.SetActive(true);
		tMyRoom.ListSetDeactive();

		GameObject popUp = tMyRoom.oPanelPopup1;
		GameObject itemBlock = popUp.transform.FindChild("Myinfo_itemblock_equip").gameObject;

		// Hides every category sprite first so that an icon from a previously shown item cannot
		// stay visible. The category switch near the end re-enables one.
		InitItemPenalIcon(itemBlock);

		// 착용
		if (tMyRoom.bEquipNoEquip)
		{
			// With bEquipNoEquip set, the wear button shows text 35. Otherwise, category "3" alone
			// shows it with text 36. In every other case the button is hidden, but its label is
			// still reset to text 35 so that text 36 never lingers.
			Debug.Log("tMyRoom.mSelectedCategory = " + tMyRoom.mSelectedCategory);
			popUp.transform.FindChild("Button_wear").gameObject.SetActive(true);
			popUp.transform.FindChild("Button_wear").transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = Text["35"].ToString();
		}
		else if (tMyRoom.mSelectedCategory == "3")
		{
			popUp.transform.FindChild("Button_wear").gameObject.SetActive(true);
			popUp.transform.FindChild("Button_wear").transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = Text["36"].ToString();
		}
		else
		{
			popUp.transform.FindChild("Button_wear").gameObject.SetActive(false);
			popUp.transform.FindChild("Button_wear").transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = Text["35"].ToString();
		}
		itemBlock.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = tMyRoom.GradeName(MySupplyItemDetailInfo.m_ItemGrade);
		itemBlock.transform.FindChild("LabelLV").GetComponent<UILabel>().text = MySupplyItemDetailInfo.m_ReqLev;
		itemBlock.transform.FindChild("Enchant").gameObject.SetActive(false);

		// The price is shown and selling is offered only when the cost is above zero and
		// bEquipNoEquip is set. Both other cases empty the price label and hide the sell button.
		// Example: cost 1500 with the flag set shows LetMoneyTYPE's formatting; cost 0 hides it
		// whatever the flag.
		int ItemSellCost = Convert.ToInt32(MySupplyItemDetailInfo.m_SellCost);
		if (ItemSellCost > 0)
		{
			if (tMyRoom.bEquipNoEquip == true)
			{
				popUp.transform.FindChild("Sell_value").FindChild("Label").GetComponent<UILabel>().text = GlobalFunc.LetMoneyTYPE(MySupplyItemDetailInfo.m_SellCost);
				popUp.transform.FindChild("Button_sell").gameObject.SetActive(true);
			}
			else
			{
				popUp.transform.FindChild("Sell_value").FindChild("Label").GetComponent<UILabel>().text = string.Empty;
				popUp.transform.FindChild("Button_sell").gameObject.SetActive(false);
			}
		}
		else
		{
			popUp.transform.FindChild("Sell_value").FindChild("Label").GetComponent<UILabel>().text = string.Empty;
			popUp.transform.FindChild("Button_sell").gameObject.SetActive(false);
		}

        //grade
        switch (MySupplyItemDetailInfo.m_ItemGrade)
        {
        // Rarity label per grade: "0" uses text 45, "1" uses 102, "2" uses 46 and "3" uses 47. Any
        // other grade leaves Label_rare holding whatever text it had before.
        case "0":
            popUp.transform.FindChild("Panelrare").FindChild("Label_rare").gameObject.GetComponent<UILabel>().text = Text["45"].ToString();
            break;
        case "1":
            popUp.transform.FindChild("Panelrare").FindChild("Label_rare").gameObject.GetComponent<UILabel>().text = Text["102"].ToString();
			break;
		case "2":
			popUp.transform.FindChild("Panelrare").FindChild("Label_rare").gameObject.GetComponent<UILabel>().text = Text["46"].ToString();
			break;
		case "3":
			popUp.transform.FindChild("Panelrare").FindChild("Label_rare").gameObject.GetComponent<UILabel>().text = Text["47"].ToString();
			break;
		}
		// The box background and SpriteGrade both come from m_ItemGrade via GlobalFunc. This
		// SpriteGrade assignment runs after the GradeName one above, so its value is the one that
		// stays.
		popUp.transform.FindChild("Myinfo_itemblock_equip").FindChild("SlicedSprite (bg_itemspace)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(MySupplyItemDetailInfo.m_ItemGrade);
		popUp.transform.FindChild("Myinfo_itemblock_equip").FindChild("SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeDetailIconByGrade(MySupplyItemDetailInfo.m_ItemGrade);
		// The name comes from the list entry at idx, so an idx past the end of the list throws
		// ArgumentOutOfRangeException.
		itemBlock.transform.FindChild("LabelDesc").GetComponent<UILabel>().text = supplyListEx[idx].KName;

		// The durability panel is reused for quantity: the current and max values are hidden, the
		// caption becomes text 89, and DurSlash carries the quantity.
		popUp.transform.FindChild("Myinfo_itemblock_equip").FindChild("Icon_repair").gameObject.SetActive(false);
		popUp.transform.FindChild("PanelDur").FindChild("NowDur").gameObject.SetActive(false);
		popUp.transform.FindChild("PanelDur").FindChild("MaxDur").gameObject.SetActive(false);
		popUp.transform.FindChild("PanelDur").FindChild("durname").gameObject.GetComponent<UILabel>().text = Text["89"].ToString();
		// An m_Qty of "-1" is shown as fixed text 14 instead of a number. Any other value,
		// including "0", is shown as given.
		if (MySupplyItemDetailInfo.m_Qty == "-1")
		{
			popUp.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = Text["14"].ToString();
		}
		else
		{
			popUp.transform.FindChild("PanelDur").FindChild("DurSlash").GetComponent<UILabel>().text = MySupplyItemDetailInfo.m_Qty;
		}
		// Button_up, ButtonRepair and Button_upcloth are hidden whatever the category.
		popUp.transform.FindChild("Button_up").gameObject.SetActive(false);
		popUp.transform.FindChild("ButtonRepair").gameObject.SetActive(false);
		popUp.transform.FindChild("Button_upcloth").gameObject.SetActive(false);

        // Only categories "1", "2" and "3" re-enable a sprite and give it the list entry's
        // ItemIcon. Any other category leaves every icon hidden by InitItemPenalIcon.
        switch (tMyRoom.mSelectedCategory)
		{
			case "1":
				itemBlock.transform.FindChild("SpriteFishinggut").gameObject.SetActive(true);
				itemBlock.transform.FindChild("SpriteFishinggut").GetComponent<UISprite>().spriteName = supplyListEx[idx].ItemIcon;
				break;
			case "2":
				itemBlock.transform.FindChild("SpriteBait").gameObject.SetActive(true);
				itemBlock.transform.FindChild("SpriteBait").GetComponent<UISprite>().spriteName = supplyListEx[idx].ItemIcon;
				break;
			case "3":
				itemBlock.transform.FindChild("SpriteGbait").gameObject.SetActive(true);
				itemBlock.transform.FindChild("SpriteGbait").GetComponent<UISprite>().spriteName = supplyListEx[idx].ItemIcon;
				break;
		}
		// Hands the popup root to MySupplyItemDetailInfo.ShowSupplyItemInfo once all the common
		// fields above are set.
		MySupplyItemDetailInfo.ShowSupplyItemInfo(tMyRoom.oPanelPopup1);
	}

	/// <summary>
	/// Hides the ten category sprites under the item block. Each child must exist, because
	/// FindChild returns null for a missing name and the .gameObject access then throws.
	/// </summary>
	void InitItemPenalIcon(GameObject obj)
	{
		obj.transform.FindChild("SpriteAcc").gameObject.SetActive(false);
		obj.transform.FindChild("SpriteBait").gameObject.SetActive(false);
		obj.transform.FindChild("SpriteEtc").gameObject.SetActive(false);
		obj.transform.FindChild("SpriteFishinggut").gameObject.SetActive(false);
		obj.transform.FindChild("SpriteFloat").gameObject.SetActive(false);
		obj.transform.FindChild("SpriteGbait").gameObject.SetActive(false);
		obj.transform.FindChild("SpriteHair").gameObject.SetActive(false);
		obj.transform.FindChild("SpritePants").gameObject.SetActive(false);
		obj.transform.FindChild("SpriteRod").gameObject.SetActive(false);
		obj.transform.FindChild("SpriteUpper").gameObject.SetActive(false);
	}

}
