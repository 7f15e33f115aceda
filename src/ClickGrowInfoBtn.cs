/*
 * Requests growth data for the selected item on click, and renders the growth detail popup when
 * SetGrowInfo receives current, next and max data. SetGrowInfo names the item through
 * SharedObject2's costume list and stores the next and max data in SharedObject2. It sets the
 * grade sprites and icon, then draws an experience bar and the growth numbers. Stats are drawn by
 * loading the shared static CCharacterStatusInfo.Operand and calling ShowDetailInfo: once for the
 * current panel, then through SetGrowItemStateInfo for the next panel. Each load must directly
 * precede its draw, since the second load overwrites the first.
 */
using UnityEngine;
using System.Collections;

public class ClickGrowInfoBtn : MonoBehaviour
{

	#region 아아템명
	static System.Collections.Generic.Dictionary<string, int> km = new System.Collections.Generic.Dictionary<string, int>()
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
		{"121",9100},{"122",9110},{"123",9111},{"124",9112},{"125",9113},{"126",9114},{"127",9115},{"128",9116},
		{"129",9117},{"130",9118},{"131",9119},{"132",9120},{"133",9121},{"134",9122},{"135",9123},{"136",9124},
		{"137",9125},{"138",9126},{"139",9127},{"140",8049},{"141",8050},{"142",8051},{"143",8052},{"144",8053},
		{"145",8054},{"146",8055},{"147",8056},{"148",8057},{"149",8058},{"150",8059},{"151",4069},
		{"152",4070},{"153",4071},{"154",4072},{"155",4073},{"156",4074},{"157",4075},{"158",4076},
		{"159",4077},{"160",4078},{"161",4079},{"162",4080},{"163",4081},{"164",4082},{"165",4083},
		{"166",4084},{"167",4085},{"168",4086},{"169",4087},{"170",4088},{"171",4089},{"172",4090},
		{"173",3125},{"174",3126},{"175",3128},{"176",3129},{"177",3130},{"178",3131},{"179",3132},
		{"180",8050},{"181",8056},{"182",8059},{"183",3133},{"184",3134},{"185",3135},{"186",3139},
		{"187",3140},{"188",3141},{"189",3142},{"190",3146},{"191",3147}
	};
	#endregion

	/// <summary>
	/// The popup root. It must be assigned before SetGrowInfo runs, because every lookup there
	/// starts from it.
	/// </summary>
	public GameObject m_GrowDetailPopup;

	void OnClick()
	{
		// Only sends the request. The popup is filled by SetGrowInfo, not here.
		PacketSender tPacketSend = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		tPacketSend.SendMyItemGrowInfo(SharedObject2.GetInstance().SelectItemSeq);
	}

	public void SetGrowInfo(CurGrowItemData curData, NextMaxGrowItemData nextData, NextMaxGrowItemData maxData)
	{
		m_GrowDetailPopup.SetActive(true);
		System.Collections.Generic.List<TotalInfo> costumeListEx = SharedObject2.GetInstance().costumeListEx;
		System.Collections.Hashtable hashExCostume = SharedObject2.GetInstance().HashCostumeEx;
		System.Collections.Hashtable Text = CConvertKorean.KoreaHashTable;
		// Maps the current item id to a costume list index. A missing id converts from null to 0
		// and names the first costume entry.
		int costumeIdx = System.Convert.ToInt32(hashExCostume[curData.m_ItemId]);
		string itemName = costumeListEx[costumeIdx].KName;

		// Kept in SharedObject2 so they stay available after this call. Here only their growth
		// numbers and the next-level stats are drawn.
		SharedObject2.GetInstance().g_NextGrowItemData = nextData;
		SharedObject2.GetInstance().g_MaxGrowItemData = maxData;

		m_GrowDetailPopup.transform.FindChild("Label_ItemName").gameObject.GetComponent<UILabel>().text = itemName;
		// The box sprite comes from GetGradeSpriteName and the badge from GlobalFunc, both keyed
		// by CMyItemDetailInfo.mGrade. That field must already hold the selected item's grade.
		m_GrowDetailPopup.transform.FindChild("Sprite (itembox_rare)").GetComponent<UISprite>().spriteName = GetGradeSpriteName(CMyItemDetailInfo.mGrade);
		m_GrowDetailPopup.transform.FindChild("SpriteGrade").GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeDetailIconByGrade(CMyItemDetailInfo.mGrade);


		GlobalFunc.SetIcon(m_GrowDetailPopup, curData.m_ItemId, "0");

		// At max growth, the bar is drawn full with "100" and both labels show m_NextExp.
		if (curData.m_Growth == maxData.m_Growth)
		{
			m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNow").FindChild("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue = 1.0f;
			m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNow").FindChild("Progress Bar").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = "100";
			m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNow").FindChild("Label_now").gameObject.GetComponent<UILabel>().text = curData.m_NextExp;
			m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNow").FindChild("Label_max").gameObject.GetComponent<UILabel>().text = curData.m_NextExp;
		}
		else
		{
			// The exp strings are parsed as integers before becoming floats, so decimal text
			// throws FormatException. Example: "30" and "120" give 0.25 and the label "25", since
			// ToInt32 on a float rounds to nearest. A next value of "0" does not throw: float
			// division yields infinity or NaN.
			float curExp = System.Convert.ToSingle(System.Convert.ToInt32(curData.m_Exp));
			float nextExp = System.Convert.ToSingle(System.Convert.ToInt32(curData.m_NextExp));

			m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNow").FindChild("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue = curExp / nextExp;
			// The percentage is read back from the slider after assignment, so the bar and the
			// label come from the same stored value.
			float output = m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNow").FindChild("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue;
			m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNow").FindChild("Progress Bar").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = System.Convert.ToInt32(output * 100).ToString();
			m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNow").FindChild("Label_now").gameObject.GetComponent<UILabel>().text = curData.m_Exp;
			m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNow").FindChild("Label_max").gameObject.GetComponent<UILabel>().text = curData.m_NextExp;
		}

		// This Label_num sits directly under Panel_UpgradeNow, separate from the Progress Bar's
		// Label_num, and shows the current growth number.
		m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNow").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = curData.m_Growth;

		// Panel_Next and Panel_Max get the same pair: next growth, then max growth.
		m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Panel_Next").FindChild("Label_Nextnum").gameObject.GetComponent<UILabel>().text = nextData.m_Growth;
		m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Panel_Next").FindChild("Label_Maxnum").gameObject.GetComponent<UILabel>().text = maxData.m_Growth;

		m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Panel_Max").FindChild("Label_Nextnum").gameObject.GetComponent<UILabel>().text = nextData.m_Growth;
		m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Panel_Max").FindChild("Label_Maxnum").gameObject.GetComponent<UILabel>().text = maxData.m_Growth;

		// Operand is the shared static input to ShowDetailInfo. m_ItemDesc is reset to empty on
		// every call rather than left from an earlier caller.
		CCharacterStatusInfo.Operand.Atk = curData.m_Attack;
		CCharacterStatusInfo.Operand.m_ReelSpeed = curData.m_ReelSpeed;
		CCharacterStatusInfo.Operand.m_TensionRecovery = curData.m_TensionRecovery;
		CCharacterStatusInfo.Operand.m_FishTime = curData.m_TimeEnhance;
		CCharacterStatusInfo.Operand.Cri_Per = curData.m_Critical;
		CCharacterStatusInfo.Operand.Gold_Per = curData.m_GoldInc;
		CCharacterStatusInfo.Operand.Exp_Per = curData.m_ExpInc;
		CCharacterStatusInfo.Operand.m_Ability = curData.m_Ability;
		CCharacterStatusInfo.Operand.m_ItemDesc = string.Empty;

		GameObject StatObj = m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNow").FindChild("Window Root1").
			FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("STAT").gameObject;
		GameObject TextObj = m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNow").FindChild("Window Root1").
			FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("TEXT").gameObject;

		// Draws the current stats now, before Operand is reloaded with the next-level values
		// below.
		CCharacterStatusInfo.ShowDetailInfo(ref StatObj, ref TextObj);

		StatObj = m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Window Root1").
			FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("STAT").gameObject;
		TextObj = m_GrowDetailPopup.transform.FindChild("Panel_UpgradeNext").FindChild("Window Root1").
			FindChild("UIPanel (Clipped View)").FindChild("UIGrid").FindChild("TEXT").gameObject;

		// Only nextData's stats are drawn. maxData appears only through its growth number above.
		SetGrowItemStateInfo(nextData, StatObj, TextObj);
	}

	/// <summary>
	/// Loads Operand with one NextMaxGrowItemData's stats and draws them into the given STAT and
	/// TEXT objects.
	/// </summary>
	public void SetGrowItemStateInfo(NextMaxGrowItemData data, GameObject statObj, GameObject textObj)
	{
		CCharacterStatusInfo.Operand.Atk = data.m_Attack;
		CCharacterStatusInfo.Operand.m_ReelSpeed = data.m_ReelSpeed;
		CCharacterStatusInfo.Operand.m_TensionRecovery = data.m_TensionRecovery;
		CCharacterStatusInfo.Operand.m_FishTime = data.m_TimeEnhance;
		CCharacterStatusInfo.Operand.Cri_Per = data.m_Critical;
		CCharacterStatusInfo.Operand.Gold_Per = data.m_GoldInc;
		CCharacterStatusInfo.Operand.Exp_Per = data.m_ExpInc;
		CCharacterStatusInfo.Operand.m_Ability = data.m_Ability;
		CCharacterStatusInfo.Operand.m_ItemDesc = string.Empty;

		CCharacterStatusInfo.ShowDetailInfo(ref statObj, ref textObj);
	}

	/// <summary>
	/// Maps grades "0" to "3" to item box sprites. Any other grade, including null, falls to
	/// default and returns "noEquip".
	/// </summary>
	private string GetGradeSpriteName(string greade)
	{
		string spriteName = "noEquip";

		switch (greade)
		{
			case "0":
				spriteName = "itembox_normal";
				break;
			case "1":
				spriteName = "itembox_legend";
				break;
			case "2":
				spriteName = "itembox_rare";
				break;
			case "3":
				spriteName = "itembox_unique";
				break;

			default:
				spriteName = "noEquip";
				break;
		}
		return spriteName;
	}

}
