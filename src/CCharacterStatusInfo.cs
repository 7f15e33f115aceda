/*
 * Keeps the character's stat records in static fields that every screen shares, and writes them
 * into NGUI labels. Total holds the running totals, Operand holds one item's change, Save holds a
 * partial snapshot of Total, and GapInfo holds the differences to preview. Every number is kept as
 * text and parsed with Convert.ToSingle each time it is used. A preview follows this order: fill
 * Operand, call SaveStatus, apply StatusPlusMinus, then undo with ReturnStatus. ShowState writes
 * Total to the Panel_info value labels. ShowStateGap writes GapInfo to the revision labels after
 * InitRevisionPenal hides them, and ShowDetailInfo lists Operand's positive stats in a ten-row
 * detail panel.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The class is static, so every caller reads and writes the same four records, and no method here
/// resets them between scenes. Every UI object is looked up by name or hierarchy path. FindChild
/// returns null for a missing child, and the chained .gameObject or GetComponent call then throws a
/// NullReferenceException, so renaming an object breaks the matching line.
/// </summary>
public static class CCharacterStatusInfo {
	/// <summary>
	/// These are the totals that ShowState displays and that StatusPlusMinus adds Operand to or
	/// subtracts it from. Each field is read with Convert.ToSingle, so it must hold text that
	/// parses as a number in the current culture.
	/// </summary>
	public static SStatusInfo Total;
	/// <summary>
	/// This is one item's change to the stats. ShowDetailInfo lists its positive values, and
	/// StatusPlusMinus applies six of its fields to Total. OperandInit resets four of them.
	/// </summary>
	public static SStatusInfo Operand;
	/// <summary>
	/// Snapshot of Total taken by SaveStatus. Only the six fields copied there ever get a value in
	/// this class.
	/// </summary>
	public static SStatusInfo Save;
	/// <summary>
	/// This is the source for ShowStateGap. Each of its 27 fields is parsed, rounded to a whole
	/// number, and shown as a green or red revision next to the matching stat.
	/// </summary>
	public static StatGapInfo GapInfo;

	public static bool bCanShow = false;// 아이템을 착용하는 시간때 스텟창에서 스텟증가분을 보여주기 위해서 추가함.

	/// <summary>
	/// Only Atk, Cri_Per, Exp_Per and Gold_Per are reset. m_ReelSpeed, m_TensionRecovery,
	/// m_FishTime, m_Ability and m_ItemDesc keep whatever the last item left in them, and both
	/// ShowDetailInfo and StatusPlusMinus read those fields too.
	/// </summary>
	public static void OperandInit() {// 결과의 증감 변수 초기화
		CCharacterStatusInfo.Operand.Atk = "0";
		CCharacterStatusInfo.Operand.Cri_Per = "0";
		CCharacterStatusInfo.Operand.Exp_Per = "0";
		CCharacterStatusInfo.Operand.Gold_Per = "0";
	}

	/// <summary>
	/// Call this before StatusPlusMinus so ReturnStatus can undo the change. Only Atk, Cri_Per,
	/// Exp_Per, Gold_Per, reel speed and tension recovery are copied.
	/// </summary>
	public static void SaveStatus() {// 현재 착용중인 장비외에 계산하기 위해 저장
		CCharacterStatusInfo.Save.Atk = CCharacterStatusInfo.Total.Atk;
		CCharacterStatusInfo.Save.Cri_Per = CCharacterStatusInfo.Total.Cri_Per;
		CCharacterStatusInfo.Save.Exp_Per = CCharacterStatusInfo.Total.Exp_Per;
		CCharacterStatusInfo.Save.Gold_Per 	= CCharacterStatusInfo.Total.Gold_Per;
		// The snapshot is a set of field assignments, so a later StatusPlusMinus call writes new
		// text into Total and leaves these copies as they were.
		CCharacterStatusInfo.Save.m_ReelSpeed = CCharacterStatusInfo.Total.m_ReelSpeed;
		CCharacterStatusInfo.Save.m_TensionRecovery = CCharacterStatusInfo.Total.m_TensionRecovery;
	}

	/// <summary>
	/// Restores only the six fields saved by SaveStatus, including m_ReelSpeed and
	/// m_TensionRecovery.
	/// </summary>
	public static void ReturnStatus() {// 저장한 스텟을 다시 불러오기
		// Fields outside the six, such as m_FishTime, are not touched. Calling this twice without
		// a new SaveStatus gives the same result as calling it once, because the snapshot itself
		// is not changed.
		CCharacterStatusInfo.Total.Atk = CCharacterStatusInfo.Save.Atk;
		CCharacterStatusInfo.Total.Cri_Per = CCharacterStatusInfo.Save.Cri_Per;
		CCharacterStatusInfo.Total.Exp_Per = CCharacterStatusInfo.Save.Exp_Per;
		CCharacterStatusInfo.Total.Gold_Per = CCharacterStatusInfo.Save.Gold_Per;
		CCharacterStatusInfo.Total.m_ReelSpeed = CCharacterStatusInfo.Save.m_ReelSpeed;
		CCharacterStatusInfo.Total.m_TensionRecovery = CCharacterStatusInfo.Save.m_TensionRecovery;
	}
	
	/// <summary>
	/// Hides the ten label pairs LabelStat0..9 and LabelStatValue0..9 under statusObj.
	/// ShowDetailInfo hides the same pairs first, so this is the same reset without filling any
	/// rows. Each of those twenty children must exist, or FindChild returns null and the
	/// .gameObject access throws.
	/// </summary>
	public static void InitDetailInfo(ref GameObject statusObj, ref GameObject DecObj) {
		for(int i=0;i<10;i++) {
			statusObj.transform.FindChild("LabelStat" + i).gameObject.SetActive(false);
			statusObj.transform.FindChild("LabelStatValue" + i).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Builds the item detail panel from Operand. Each positive stat takes the next row in a fixed
	/// order. Then the ability text and the item description each get a row of their own on an
	/// even-numbered LabelStat. Finally, some tutorial steps are switched on or off. The sprite and
	/// Label_quest updates on DecObj run only when those children exist.
	/// </summary>
	public static void ShowDetailInfo(ref GameObject statusObj, ref GameObject DecObj) {
		// This is the index of the next free row, and it also tells how many stat rows have been
		// filled so far.
		int StaCtaNum = 0;
		// Row titles are looked up in this shared table by fixed string keys. A key missing from
		// the table returns null, and the ToString call on it throws.
		Hashtable StatusTable = CConvertKorean.KoreaHashTable;
		// Hides every row first, so rows from an item shown earlier don't stay visible when the
		// new item has fewer stats.
		for(int i=0;i<10;i++) {
			statusObj.transform.FindChild("LabelStat" + i).gameObject.SetActive(false);
			statusObj.transform.FindChild("LabelStatValue" + i).gameObject.SetActive(false);
		}

		// Fields that are null parse as 0 and their rows stay hidden. Text that isn't a number
		// throws a FormatException and stops the whole panel update.
		float Atk 		= System.Convert.ToSingle(Operand.Atk);
		float m_ReelSpeed = System.Convert.ToSingle(Operand.m_ReelSpeed);
		float m_TensionRecovery = System.Convert.ToSingle(Operand.m_TensionRecovery);
		float m_FishTime = System.Convert.ToSingle(Operand.m_FishTime);
		float Cri_Per 	= System.Convert.ToSingle(Operand.Cri_Per);
		float Gold_Per 	= System.Convert.ToSingle(Operand.Gold_Per);
		float Exp_Per 	= System.Convert.ToSingle(Operand.Exp_Per);

		// The "{0:0}" format rounds to a whole number, so 2.6 shows as "3" and 0.4 shows as "0".
		// The row tests below run on these rounded strings, so a value under 0.5 gets no row.
		string AtkS 	= string.Format("{0:0}", Atk);
		string m_ReelSpeedS= string.Format("{0:0}", m_ReelSpeed);
		string m_TensionRecoveryS= string.Format("{0:0}", m_TensionRecovery);
		string m_FishTimeS= string.Format("{0:0}", m_FishTime);
		string Cri_PerS = string.Format("{0:0}", Cri_Per);
		string Gold_PerS = string.Format("{0:0}", Gold_Per);
		string Exp_PerS = string.Format("{0:0}", Exp_Per);

		// Read once here and placed after the stat rows. A non-empty value takes a LabelStat row
		// with its LabelStatValue partner left hidden.
		string tempAbiltyString = Operand.m_Ability;
		Debug.Log ("tempAbiltyString = " + tempAbiltyString);
		StaCtaNum = 0;
		// Each stat block below tests its rounded value, fills row StaCtaNum and moves the index
		// on. For example, Atk 0, reel speed 5 and critical 3 put reel speed on row 0 and critical
		// on row 1, leaving StaCtaNum at 2. Zero and negative values are skipped and leave no gap.
		if(System.Convert.ToInt32(AtkS) > 0 ) {
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).gameObject.SetActive(true);
			// The title comes from StatusTable under that stat's key, and the value label gets the
			// rounded number with no sign or unit.
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).GetComponent<UILabel>().text = StatusTable[ "0" ].ToString();
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).GetComponent<UILabel>().text = AtkS;
			StaCtaNum++;
		}
		if(System.Convert.ToInt32(m_ReelSpeedS) > 0 ) {
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).GetComponent<UILabel>().text = StatusTable[ "1" ].ToString();
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).GetComponent<UILabel>().text = m_ReelSpeedS;
			StaCtaNum++;
		}
		if(System.Convert.ToInt32(m_TensionRecoveryS) > 0 ) {
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).GetComponent<UILabel>().text = StatusTable[ "2" ].ToString();
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).GetComponent<UILabel>().text = m_TensionRecoveryS;
			StaCtaNum++;
		}
		// Fish time takes its place between tension recovery and critical. A change to this order
		// shifts every row after it.
		if(System.Convert.ToInt32(m_FishTimeS) > 0 ) {
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).GetComponent<UILabel>().text = StatusTable[ "13" ].ToString();
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).GetComponent<UILabel>().text = m_FishTimeS;
			StaCtaNum++;
		}
		// Critical, gold and exp show bare numbers here with no percent sign, unlike the "+N%"
		// text that ShowState writes for the same stats.
		if(System.Convert.ToInt32(Cri_PerS) > 0 ) {
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).GetComponent<UILabel>().text = StatusTable[ "3" ].ToString();
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).GetComponent<UILabel>().text = Cri_PerS;
			StaCtaNum++;
		}
		if(System.Convert.ToInt32(Gold_PerS) > 0 ) {
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).GetComponent<UILabel>().text = StatusTable[ "5" ].ToString();
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).GetComponent<UILabel>().text = Gold_PerS;
			StaCtaNum++;
		}
		if(System.Convert.ToInt32(Exp_PerS) > 0 ) {
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStat" + StaCtaNum.ToString()).GetComponent<UILabel>().text = StatusTable[ "7" ].ToString();
			statusObj.transform.FindChild("LabelStatValue" + StaCtaNum.ToString()).GetComponent<UILabel>().text = Exp_PerS;
			StaCtaNum++;
		}

		// Runs only when DecObj has this child, so a DecObj without the gold bar sprite still gets
		// the rest of the update.
		if(DecObj.transform.FindChild("SlicedSprite (bg_goldbar)") != null) {
			DecObj.transform.FindChild("SlicedSprite (bg_goldbar)").GetComponent<UISlicedSprite>().spriteName 	= CMyItemDetailInfo.mDesc;//버프할시에 불고 , 디버프할시에 회색이 됨.
		}

		// The same m_ItemDesc text is also written to a LabelStat row further down, so with this
		// child present the description appears in two places.
		if(DecObj.transform.FindChild("Label_quest") != null) {
			DecObj.transform.FindChild("Label_quest").GetComponent<UILabel>().text 	= Operand.m_ItemDesc;
		}
		// The parity of the filled row count decides where text rows start. Ability and
		// description text land on an even-numbered LabelStat, and an odd count skips one row to
		// get there.
		int optLine = StaCtaNum % 2;
		Debug.Log ("tempAbiltyString = " + tempAbiltyString);
		// The ability row is written only when m_Ability is not the empty string. The Debug.Log
		// calls around it only trace the placement.
		if(tempAbiltyString != string.Empty) {
			Debug.Log ("optLine = " + optLine);
			Debug.Log ("tempAbiltyString = " + tempAbiltyString);
			Debug.Log ("StaCtaNum = " + StaCtaNum);
			// With an even count the ability goes straight onto LabelStat{StaCtaNum}. For example,
			// 2 stats put it on LabelStat2 and move StaCtaNum to 4.
			if(optLine == 0) { //짝수번째 있을 경우
				statusObj.transform.FindChild("LabelStat" + (StaCtaNum - 1 + 1).ToString()).gameObject.SetActive(true);
				statusObj.transform.FindChild("LabelStat" + (StaCtaNum - 1 + 1).ToString()).GetComponent<UILabel>().text = tempAbiltyString;
				// Adding 2 reserves the ability row and its partner, so the description that
				// follows also starts on an even index.
				StaCtaNum+=2;
			} else if(optLine == 1) {
				statusObj.transform.FindChild("LabelStat" + (StaCtaNum - 1 + 2).ToString()).gameObject.SetActive(true);
				statusObj.transform.FindChild("LabelStat" + (StaCtaNum - 1 + 2).ToString()).GetComponent<UILabel>().text = tempAbiltyString;
				StaCtaNum+=2;
			}
			Debug.Log ("StaCtaNum = " + StaCtaNum);
		}

		// Parity is taken again because the ability step may have moved StaCtaNum. The description
		// then follows the same even-row rule.
		optLine = StaCtaNum % 2;
		Debug.Log ("StaCtaNum = " + StaCtaNum);
		Debug.Log ("optLine = " + optLine);
		// The description gets a row of its own, even when m_ItemDesc is empty. With no stats and
		// no ability, it goes on LabelStat0. Seven stats and an ability fill the rows to
		// LabelStat9, so the description, which would go on LabelStat10, is left out.
		if(optLine == 0) { //짝수번째 있을 경우
			// The highest index this even branch can reach is LabelStat8: six stats plus an
			// ability give StaCtaNum 8. So this branch has no existence check, while the odd
			// branch below has one.
			statusObj.transform.FindChild("LabelStat" + (StaCtaNum - 1 + 1).ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStat" + (StaCtaNum - 1 + 1).ToString()).GetComponent<UILabel>().text = Operand.m_ItemDesc;
		} else if(optLine == 1 && statusObj.transform.FindChild("LabelStat" + (StaCtaNum - 1 + 2).ToString()) != null) {
			statusObj.transform.FindChild("LabelStat" + (StaCtaNum - 1 + 2).ToString()).gameObject.SetActive(true);
			statusObj.transform.FindChild("LabelStat" + (StaCtaNum - 1 + 2).ToString()).GetComponent<UILabel>().text = Operand.m_ItemDesc;
		}
		
		// The tutorial state comes from SharedObject2's instance, and the tutorial objects are
		// found under the active "Tutorial" object by path. A missing "Tutorial" object throws as
		// soon as either branch below runs.
		Debug.Log("SharedObject2.GetInstance().g_MyRoomTutorial = " + SharedObject2.GetInstance().g_MyRoomTutorial);
		// While g_MyRoomTutorial is set, opening item details moves the enchant tutorial from step
		// Enchant2 to Enchant3.
		if(SharedObject2.GetInstance().g_MyRoomTutorial == true) {
			GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/Item_Enchant/Enchant2").gameObject.SetActive(false);
			GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/Item_Enchant/Enchant3").gameObject.SetActive(true);
		}

		Debug.Log("SharedObject2.GetInstance().g_MyRoomEnchantTutorial = " + SharedObject2.GetInstance().g_MyRoomEnchantTutorial);
		Debug.Log("!SharedObject2.GetInstance().g_MyRoomTutorialEnchant5 = " + !SharedObject2.GetInstance().g_MyRoomTutorialEnchant5);
		Debug.Log("!SharedObject2.GetInstance().g_MyRoomTutorial = " + !SharedObject2.GetInstance().g_MyRoomTutorial);
		// This branch needs g_MyRoomTutorial to be false, so it never runs in the same call as the
		// branch above. It moves the tutorial from Enchant4 to Enchant5 when both
		// g_MyRoomEnchantYN and g_MyRoomTutorialEnchant5 are set.
		if(SharedObject2.GetInstance().g_MyRoomEnchantYN == true && 
			 !SharedObject2.GetInstance().g_MyRoomTutorial && SharedObject2.GetInstance().g_MyRoomTutorialEnchant5 == true ) {
			GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/Item_Enchant/Enchant4").gameObject.SetActive(false);
			GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/Item_Enchant/Enchant5").gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Applies Operand to Total for six fields: Atk, Cri_Per, Exp_Per, Gold_Per, tension recovery
	/// and reel speed. Plus adds and false subtracts, so calling true and then false with the same
	/// Operand returns Total to its numbers, up to float rounding. Other Total fields, such as
	/// m_FishTime, are not touched.
	/// </summary>
	public static void StatusPlusMinus(bool Plus) {
		// Both sides are parsed fresh on each call, and the result is stored back as float text.
		// So a Total field can come to hold fractions such as "12.5", and later readers must
		// accept them.
		float val 	= System.Convert.ToSingle(CCharacterStatusInfo.Total.Atk);
		float val2 	= System.Convert.ToSingle(CCharacterStatusInfo.Operand.Atk);
		// For example, Total.Atk "120" with Operand.Atk "15" becomes "135" with Plus, and "105"
		// without it.
		if(Plus) {
			CCharacterStatusInfo.Total.Atk = (val + val2).ToString();
		} else {
			CCharacterStatusInfo.Total.Atk = (val - val2).ToString();
		}

		val 	= System.Convert.ToSingle(CCharacterStatusInfo.Total.Cri_Per);
		val2 	= System.Convert.ToSingle(CCharacterStatusInfo.Operand.Cri_Per);
		if(Plus) {
			CCharacterStatusInfo.Total.Cri_Per = (val + val2).ToString();
		} else {
			CCharacterStatusInfo.Total.Cri_Per = (val - val2).ToString();
		}

		val 	= System.Convert.ToSingle(CCharacterStatusInfo.Total.Exp_Per);
		val2 	= System.Convert.ToSingle(CCharacterStatusInfo.Operand.Exp_Per);
		if(Plus) {
			CCharacterStatusInfo.Total.Exp_Per = (val + val2).ToString();
		} else {
			CCharacterStatusInfo.Total.Exp_Per = (val - val2).ToString();
		}

		val 	= System.Convert.ToSingle(CCharacterStatusInfo.Total.Gold_Per);
		val2 	= System.Convert.ToSingle(CCharacterStatusInfo.Operand.Gold_Per);
		if(Plus) {
			CCharacterStatusInfo.Total.Gold_Per = (val + val2).ToString();
		} else {
			CCharacterStatusInfo.Total.Gold_Per = (val - val2).ToString();
		}

		// Reel speed and tension recovery are changed here and are covered by SaveStatus and
		// ReturnStatus, like the four stats above.
		val 	= System.Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionRecovery);
		val2 	= System.Convert.ToSingle(CCharacterStatusInfo.Operand.m_TensionRecovery);
		if(Plus) {
			CCharacterStatusInfo.Total.m_TensionRecovery = (val + val2).ToString();
		} else {
			CCharacterStatusInfo.Total.m_TensionRecovery = (val - val2).ToString();
		}

		val 	= System.Convert.ToSingle(CCharacterStatusInfo.Total.m_ReelSpeed);
		val2 	= System.Convert.ToSingle(CCharacterStatusInfo.Operand.m_ReelSpeed);
		if(Plus) {
			CCharacterStatusInfo.Total.m_ReelSpeed = (val + val2).ToString();
		} else {
			CCharacterStatusInfo.Total.m_ReelSpeed = (val - val2).ToString();
		}
	}

	/// <summary>
	/// Writes Total into the Panel_info value labels. It hides the revision labels first, so a gap
	/// shown earlier by ShowStateGap disappears when the plain totals are refreshed.
	/// </summary>
	public static void ShowState() {
		// GameObject.Find only returns active objects. With Panel_info inactive or absent nothing
		// is written, and the Total values stay as they are.
		if(GameObject.Find("Panel_info") == null) {
			return;
		}
		// When a MainScene object is active, nothing is updated at all, and this check comes
		// before InitRevisionPenal.
		if(GameObject.Find("MainScene")) {
			return;
		}
		// This must run before the value labels are filled. It returns without hiding anything in
		// the scenes it checks for, but the MainScene case has already left above.
		InitRevisionPenal();

		// 27 Total fields are parsed here. Any one that holds non-numeric text throws before any
		// label is written.
		float Atk = System.Convert.ToSingle(CCharacterStatusInfo.Total.Atk);
		float Cri_Per = System.Convert.ToSingle(CCharacterStatusInfo.Total.Cri_Per);
		float ReelSpeed = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_ReelSpeed);
		float TensionRecovery = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionRecovery);
		float Exp_Per = System.Convert.ToSingle(CCharacterStatusInfo.Total.Exp_Per);
		float Gold_Per = System.Convert.ToSingle(CCharacterStatusInfo.Total.Gold_Per);
		float m_FishTime = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_FishTime);
		float m_HigtTensionAttackInc = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_HigtTensionAttackInc);
		float m_HighTensionResist = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_HighTensionResist);
		float m_PHImpact = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_PHImpact);
		float m_PHTensionRecovery = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_PHTensionRecovery);
		float m_PHTensionPenalty = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_PHTensionPenalty);
		float m_HoldMoveResist = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_HoldMoveResist);
		float m_FishRecoveryResist = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_FishRecoveryResist);
		float m_TensionResist = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionResist);
		float m_FishMoveJam = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_FishMoveJam);
		float m_TensionEnhance = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionEnhance);
		float m_HoldTimeEnhance = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_HoldTimeEnhance);
		float m_DistanceRageRaise = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_DistanceRageRaise);
		float m_AttackRageRaise = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_AttackRageRaise);
		float m_SkillRageRaise = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_SkillRageRaise);
		float m_HoldRageRaise = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_HoldRageRaise);
		float m_ReelRageRaise = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_ReelRageRaise);
		float m_AngerRageDescend = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_AngerRageDescend);
		float m_CrazyRageDescend = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_CrazyRageDescend);
		float m_DiveRageDescend = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_DiveRageDescend);
		float m_ReleaseRageDescend = System.Convert.ToSingle(CCharacterStatusInfo.Total.m_ReleaseRageDescend);

		// Attack shows as a plain rounded number. The five lines after it add a leading "+" and a
		// trailing "%".
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_atk_value").GetComponent<UILabel>().text = string.Format("{0:0}", Atk);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_critical_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", Cri_Per) + "%";
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reelspeed_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", ReelSpeed) + "%";
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tensionrecovery_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", TensionRecovery) + "%";
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_exp_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", Exp_Per) + "%";
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_gold_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", Gold_Per) + "%";

		// Fish time gets a "+" but no percent sign. The nine lines after it carry "%", and the
		// rage and enhance lines from tension enhance down have no "%".
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_time_enhance_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_FishTime);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_high_tension_attack_inc_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_HigtTensionAttackInc) + "%";
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_high_tension_resist_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_HighTensionResist) + "%";
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_impact_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_PHImpact) + "%";
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_tension_recovery_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_PHTensionRecovery) + "%";
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_tension_penalty_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_PHTensionPenalty) + "%";
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_move_resist_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_HoldMoveResist) + "%";
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_fish_recovery_resist_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_FishRecoveryResist) + "%";
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tension_resist_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_TensionResist) + "%";
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_fish_move_jam_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_FishMoveJam) + "%";
		// From here to the end of the method each value is shown as "+" followed by the rounded
		// number, with no unit.
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tension_enhance_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_TensionEnhance);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_time_enhance_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_HoldTimeEnhance);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_distance_rage_raise_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_DistanceRageRaise);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_attack_rage_raise_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_AttackRageRaise);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_skill_rage_raise_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_SkillRageRaise);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_rage_raise_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_HoldRageRaise);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reel_rage_raise_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_ReelRageRaise);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_anger_rage_descend_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_AngerRageDescend);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_crazy_rage_descend_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_CrazyRageDescend);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_dive_rage_descend_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_DiveRageDescend);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_release_rage_descend_value").GetComponent<UILabel>().text = "+" + string.Format("{0:0}", m_ReleaseRageDescend);
	}

	/// <summary>
	/// Shows GapInfo as coloured revision labels beside the stat values. A positive rounded gap
	/// shows as green "+N" and a negative one as red "-N". A gap that rounds to zero leaves its
	/// label as InitRevisionPenal set it.
	/// </summary>
	public static void ShowStateGap() {
		// Hiding every revision label first means only stats whose gap is non-zero are visible
		// afterwards. In scenes where InitRevisionPenal returns early, labels from an earlier call
		// keep their text and visibility.
		InitRevisionPenal();
		
		// The 27 gap fields are parsed the same way as the totals in ShowState. Any field holding
		// non-numeric text throws a FormatException before any label is changed.
		float fAtk = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_Atk);
		float fCriPer = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_CriPer);
		float fReelingSpeed = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_ReelingSpeed);
		float fGoldPer = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_GoldPer);
		float fTensionRecovery = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_TensionRecovery);
		float fExpPer = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_ExpPer);
		float fFishTime = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_FishTime);
		float fHighTensionAttackInc = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_HighTensionAttackInc);
		float fHighTensionResist = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_HighTensionResist);
		float fPhImpact = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_PhImpact);
		float fPhTensionRecovery = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_PhTensionRecovery);
		float fPhTensionPenalty = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_PhTensionPenalty);
		float fHoldMoveResist = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_HoldMoveResist);
		float fFishRecoveryResist = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_FishRecoveryResist);
		float fTensionResist = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_TensionResist);
		float fFishMoveJam = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_FishMoveJam);
		float fTensionEnhance = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_TensionEnhance);
		float fHoldTimeEnhance = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_HoldTimeEnhance);
		float fDistanceRageRaise = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_DistanceRageRaise);
		float fAttackRageRaise = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_AttackRageRaise);
		float fSkillRageRaise = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_SkillRageRaise);
		float fHoldRageRaise = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_HoldRageRaise);
		float fReelRageRaise = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_ReelRageRaise);
		float fAngerRageDescend = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_AngerRageDescend);
		float fCrazyRageDescend = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_CrazyRageDescend);
		float fDiveRageDescend = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_DiveRageDescend);
		float fReleaseRageDescend = System.Convert.ToSingle(CCharacterStatusInfo.GapInfo.m_ReleaseRageDescend);
		
		// Rounding happens before the sign test, so a gap of 0.3 becomes "0" and shows nothing. A
		// gap of -1.7 becomes "-2" and shows in red.
		string strAtk = string.Format("{0:0}", fAtk);
		string strCriPer = string.Format("{0:0}", fCriPer);
		string strReelingSpeed = string.Format("{0:0}", fReelingSpeed);
		string strGoldPer = string.Format("{0:0}", fGoldPer);
		string strTensionRecovery = string.Format("{0:0}", fTensionRecovery);
		string strExpPer = string.Format("{0:0}", fExpPer);
		string strFishTime = string.Format("{0:0}", fFishTime);
		string strHighTensionAttackInc = string.Format("{0:0}", fHighTensionAttackInc);
		string strHighTensionResist = string.Format("{0:0}", fHighTensionResist);
		string strPhImpact = string.Format("{0:0}", fPhImpact);
		string strPhTensionRecovery = string.Format("{0:0}", fPhTensionRecovery);
		string strPhTensionPenalty = string.Format("{0:0}", fPhTensionPenalty);
		string strHoldMoveResist = string.Format("{0:0}", fHoldMoveResist);
		string strFishRecoveryResist = string.Format("{0:0}", fFishRecoveryResist);
		string strTensionResist = string.Format("{0:0}", fTensionResist);
		string strFishMoveJam = string.Format("{0:0}", fFishMoveJam);
		string strTensionEnhance = string.Format("{0:0}", fTensionEnhance);
		string strHoldTimeEnhance = string.Format("{0:0}", fHoldTimeEnhance);
		string strDistanceRageRaise = string.Format("{0:0}", fDistanceRageRaise);
		string strAttackRageRaise = string.Format("{0:0}", fAttackRageRaise);
		string strSkillRageRaise = string.Format("{0:0}", fSkillRageRaise);
		string strHoldRageRaise = string.Format("{0:0}", fHoldRageRaise);
		string strReelRageRaise = string.Format("{0:0}", fReelRageRaise);
		string strAngerRageDescend = string.Format("{0:0}", fAngerRageDescend);
		string strCrazyRageDescend = string.Format("{0:0}", fCrazyRageDescend);
		string strDiveRageDescend = string.Format("{0:0}", fDiveRageDescend);
		string strReleaseRageDescend = string.Format("{0:0}", fReleaseRageDescend);

		// The label text uses NGUI colour markup: [00FF00] for green, [FF0000] for red, and [-] to
		// end the colour. Only the positive branch adds "+", because a negative number already
		// brings its own "-".
		if(System.Convert.ToInt32(strReleaseRageDescend) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_release_rage_descend_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_release_rage_descend_revision").GetComponent<UILabel>().text = "[00FF00]+" + strReleaseRageDescend + "[-]";
		}else if(System.Convert.ToInt32(strReleaseRageDescend) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_release_rage_descend_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_release_rage_descend_revision").GetComponent<UILabel>().text = "[FF0000]" + strReleaseRageDescend + "[-]";
		}

		if(System.Convert.ToInt32(strDiveRageDescend) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_dive_rage_descend_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_dive_rage_descend_revision").GetComponent<UILabel>().text = "[00FF00]+" + strDiveRageDescend + "[-]";
		}else if(System.Convert.ToInt32(strDiveRageDescend) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_dive_rage_descend_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_dive_rage_descend_revision").GetComponent<UILabel>().text = "[FF0000]" + strDiveRageDescend + "[-]";
		}

		if(System.Convert.ToInt32(strCrazyRageDescend) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_crazy_rage_descend_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_crazy_rage_descend_revision").GetComponent<UILabel>().text = "[00FF00]+" + strCrazyRageDescend + "[-]";
		}else if(System.Convert.ToInt32(strCrazyRageDescend) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_crazy_rage_descend_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_crazy_rage_descend_revision").GetComponent<UILabel>().text = "[FF0000]" + strCrazyRageDescend + "[-]";
		}

		if(System.Convert.ToInt32(strAngerRageDescend) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_anger_rage_descend_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_anger_rage_descend_revision").GetComponent<UILabel>().text = "[00FF00]+" + strAngerRageDescend + "[-]";
		}else if(System.Convert.ToInt32(strAngerRageDescend) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_anger_rage_descend_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_anger_rage_descend_revision").GetComponent<UILabel>().text = "[FF0000]" + strAngerRageDescend + "[-]";
		}

		// The labels are independent of each other, so the order of these blocks does not change
		// what ends up shown. Running a block again rewrites the same label with the same text.
		if(System.Convert.ToInt32(strReelRageRaise) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reel_rage_raise_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reel_rage_raise_revision").GetComponent<UILabel>().text = "[00FF00]+" + strReelRageRaise + "[-]";
		}else if(System.Convert.ToInt32(strReelRageRaise) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reel_rage_raise_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reel_rage_raise_revision").GetComponent<UILabel>().text = "[FF0000]" + strReelRageRaise + "[-]";
		}

		if(System.Convert.ToInt32(strReelRageRaise) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reel_rage_raise_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reel_rage_raise_revision").GetComponent<UILabel>().text = "[00FF00]+" + strReelRageRaise + "[-]";
		}else if(System.Convert.ToInt32(strReelRageRaise) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reel_rage_raise_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reel_rage_raise_revision").GetComponent<UILabel>().text = "[FF0000]" + strReelRageRaise + "[-]";
		}

		if(System.Convert.ToInt32(strHoldRageRaise) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_rage_raise_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_rage_raise_revision").GetComponent<UILabel>().text = "[00FF00]+" + strHoldRageRaise + "[-]";
		}else if(System.Convert.ToInt32(strHoldRageRaise) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_rage_raise_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_rage_raise_revision").GetComponent<UILabel>().text = "[FF0000]" + strHoldRageRaise + "[-]";
		}

		if(System.Convert.ToInt32(strSkillRageRaise) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_skill_rage_raise_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_skill_rage_raise_revision").GetComponent<UILabel>().text = "[00FF00]+" + strSkillRageRaise + "[-]";
		}else if(System.Convert.ToInt32(strSkillRageRaise) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_skill_rage_raise_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_skill_rage_raise_revision").GetComponent<UILabel>().text = "[FF0000]" + strSkillRageRaise + "[-]";
		}

		if(System.Convert.ToInt32(strAttackRageRaise) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_attack_rage_raise_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_attack_rage_raise_revision").GetComponent<UILabel>().text = "[00FF00]+" + strAttackRageRaise + "[-]";
		}else if(System.Convert.ToInt32(strAttackRageRaise) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_attack_rage_raise_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_attack_rage_raise_revision").GetComponent<UILabel>().text = "[FF0000]" + strAttackRageRaise + "[-]";
		}

		if(System.Convert.ToInt32(strDistanceRageRaise) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_distance_rage_raise_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_distance_rage_raise_revision").GetComponent<UILabel>().text = "[00FF00]+" + strDistanceRageRaise + "[-]";
		}else if(System.Convert.ToInt32(strDistanceRageRaise) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_distance_rage_raise_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_distance_rage_raise_revision").GetComponent<UILabel>().text = "[FF0000]" + strDistanceRageRaise + "[-]";
		}

		if(System.Convert.ToInt32(strHoldTimeEnhance) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_time_enhance_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_time_enhance_revision").GetComponent<UILabel>().text = "[00FF00]+" + strHoldTimeEnhance + "[-]";
		}else if(System.Convert.ToInt32(strHoldTimeEnhance) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_time_enhance_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_time_enhance_revision").GetComponent<UILabel>().text = "[FF0000]" + strHoldTimeEnhance + "[-]";
		}

		if(System.Convert.ToInt32(strTensionEnhance) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tension_enhance_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tension_enhance_revision").GetComponent<UILabel>().text = "[00FF00]+" + strTensionEnhance + "[-]";
		}else if(System.Convert.ToInt32(strTensionEnhance) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tension_enhance_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tension_enhance_revision").GetComponent<UILabel>().text = "[FF0000]" + strTensionEnhance + "[-]";
		}

		if(System.Convert.ToInt32(strFishMoveJam) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_fish_move_jam_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_fish_move_jam_revision").GetComponent<UILabel>().text = "[00FF00]+" + strFishMoveJam + "[-]";
		}else if(System.Convert.ToInt32(strFishMoveJam) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_fish_move_jam_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_fish_move_jam_revision").GetComponent<UILabel>().text = "[FF0000]" + strFishMoveJam + "[-]";
		}

		if(System.Convert.ToInt32(strTensionResist) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tension_resist_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tension_resist_revision").GetComponent<UILabel>().text = "[00FF00]+" + strTensionResist + "[-]";
		}else if(System.Convert.ToInt32(strTensionResist) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tension_resist_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tension_resist_revision").GetComponent<UILabel>().text = "[FF0000]" + strTensionResist + "[-]";
		}

		if(System.Convert.ToInt32(strFishRecoveryResist) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_fish_recovery_resist_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_fish_recovery_resist_revision").GetComponent<UILabel>().text = "[00FF00]+" + strFishRecoveryResist + "[-]";
		}else if(System.Convert.ToInt32(strFishRecoveryResist) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_fish_recovery_resist_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_fish_recovery_resist_revision").GetComponent<UILabel>().text = "[FF0000]" + strFishRecoveryResist + "[-]";
		}

		if(System.Convert.ToInt32(strHoldMoveResist) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_move_resist_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_move_resist_revision").GetComponent<UILabel>().text = "[00FF00]+" + strHoldMoveResist + "[-]";
		}else if(System.Convert.ToInt32(strHoldMoveResist) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_move_resist_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_move_resist_revision").GetComponent<UILabel>().text = "[FF0000]" + strHoldMoveResist + "[-]";
		}

		if(System.Convert.ToInt32(strHoldMoveResist) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_move_resist_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_move_resist_revision").GetComponent<UILabel>().text = "[00FF00]+" + strHoldMoveResist + "[-]";
		}else if(System.Convert.ToInt32(strHoldMoveResist) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_move_resist_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_move_resist_revision").GetComponent<UILabel>().text = "[FF0000]" + strHoldMoveResist + "[-]";
		}

		if(System.Convert.ToInt32(strPhTensionPenalty) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_tension_penalty_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_tension_penalty_revision").GetComponent<UILabel>().text = "[00FF00]+" + strPhTensionPenalty + "[-]";
		}else if(System.Convert.ToInt32(strPhTensionPenalty) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_tension_penalty_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_tension_penalty_revision").GetComponent<UILabel>().text = "[FF0000]" + strPhTensionPenalty + "[-]";
		}


		if(System.Convert.ToInt32(strPhTensionRecovery) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_tension_recovery_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_tension_recovery_revision").GetComponent<UILabel>().text = "[00FF00]+" + strPhTensionRecovery + "[-]";
		}else if(System.Convert.ToInt32(strPhTensionRecovery) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_tension_recovery_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_tension_recovery_revision").GetComponent<UILabel>().text = "[FF0000]" + strPhTensionRecovery + "[-]";
		}

		if(System.Convert.ToInt32(strPhImpact) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_impact_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_impact_revision").GetComponent<UILabel>().text = "[00FF00]+" + strPhImpact + "[-]";
		}else if(System.Convert.ToInt32(strPhImpact) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_impact_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_impact_revision").GetComponent<UILabel>().text = "[FF0000]" + strPhImpact + "[-]";
		}

		if(System.Convert.ToInt32(strHighTensionResist) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_high_tension_resist_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_high_tension_resist_revision").GetComponent<UILabel>().text = "[00FF00]+" + strHighTensionResist + "[-]";
		}else if(System.Convert.ToInt32(strHighTensionResist) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_high_tension_resist_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_high_tension_resist_revision").GetComponent<UILabel>().text = "[FF0000]" + strHighTensionResist + "[-]";
		}

		if(System.Convert.ToInt32(strHighTensionAttackInc) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_high_tension_attack_inc_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_high_tension_attack_inc_revision").GetComponent<UILabel>().text = "[00FF00]+" + strHighTensionAttackInc + "[-]";
		}else if(System.Convert.ToInt32(strHighTensionAttackInc) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_high_tension_attack_inc_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_high_tension_attack_inc_revision").GetComponent<UILabel>().text = "[FF0000]" + strHighTensionAttackInc + "[-]";
		}

		// For example, GapInfo.m_Atk "12.6" rounds to "13" and shows as "[00FF00]+13[-]".
		if(System.Convert.ToInt32(strAtk) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_atk_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_atk_revision").GetComponent<UILabel>().text = "[00FF00]+" + strAtk + "[-]";
		}else if(System.Convert.ToInt32(strAtk) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_atk_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_atk_revision").GetComponent<UILabel>().text = "[FF0000]" + strAtk + "[-]";
		}

		// Critical, gold and exp revisions add a "%" inside the colour markup, so a gap of -2
		// critical shows as "[FF0000]-2%[-]".
		if(System.Convert.ToInt32(strCriPer) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_critical_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_critical_revision").GetComponent<UILabel>().text = "[00FF00]+" + strCriPer + "%[-]";
		}else if(System.Convert.ToInt32(strCriPer) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_critical_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_critical_revision").GetComponent<UILabel>().text = "[FF0000]" + strCriPer + "%[-]";
		}

		// Reel speed and tension recovery revisions carry no "%" here, although ShowState adds "%"
		// to their totals.
		if(System.Convert.ToInt32(strReelingSpeed) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reelspeed_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reelspeed_revision").GetComponent<UILabel>().text = "[00FF00]+" + strReelingSpeed + "[-]";
		}else if(System.Convert.ToInt32(strReelingSpeed) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reelspeed_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reelspeed_revision").GetComponent<UILabel>().text = "[FF0000]"  + strReelingSpeed + "[-]";
		}

		if(System.Convert.ToInt32(strGoldPer) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_gold_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_gold_revision").GetComponent<UILabel>().text = "[00FF00]+" + strGoldPer + "%[-]";
		}else if(System.Convert.ToInt32(strGoldPer) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_gold_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_gold_revision").GetComponent<UILabel>().text = "[FF0000]" + strGoldPer + "%[-]";
		}

		if(System.Convert.ToInt32(strTensionRecovery) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tensionrecovery_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tensionrecovery_revision").GetComponent<UILabel>().text = "[00FF00]+" + strTensionRecovery + "[-]";
		}else if(System.Convert.ToInt32(strTensionRecovery) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tensionrecovery_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tensionrecovery_revision").GetComponent<UILabel>().text = "[FF0000]" + strTensionRecovery + "[-]";
		}

		if(System.Convert.ToInt32(strExpPer) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_exp_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_exp_revision").GetComponent<UILabel>().text = "[00FF00]+" + strExpPer + "%[-]";
		}else if(System.Convert.ToInt32(strExpPer) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_exp_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_exp_revision").GetComponent<UILabel>().text = "[FF0000]" + strExpPer + "%[-]";
		}

		// Fish time is the last revision written. Like attack, it shows with no unit.
		if(System.Convert.ToInt32(strFishTime) > 0) {
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_time_enhance_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_time_enhance_revision").GetComponent<UILabel>().text = "[00FF00]+" + strFishTime + "[-]";
		}else if(System.Convert.ToInt32(strFishTime) != 0){
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_time_enhance_revision").gameObject.SetActive(true);
			GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_time_enhance_revision").GetComponent<UILabel>().text = "[FF0000]" + strFishTime + "[-]";
		}
	}


	/// <summary>
	/// Hides all 27 revision labels under Panel_info/Info_Scroll, so ShowStateGap can switch on
	/// only the ones with a non-zero gap.
	/// </summary>
	public static void InitRevisionPenal() {
		// Each of these four checks ends the method with no label hidden when an active object of
		// that name exists. Outside those scenes, Panel_info must be active, or the first Find
		// below returns null and throws.
		if(GameObject.Find("Ingame")) {
			return;
		}
		if(GameObject.Find("LuckData")) {
			return;
		}
		if(GameObject.Find("MailBoxObj")) {
			return;
		}
		if(GameObject.Find("MainScene")) {
			return;
		}
		// The first group covers the seven main stats. It is the same set whose revision text gets
		// "%" for critical, gold and exp.
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_atk_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_critical_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reelspeed_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_gold_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tensionrecovery_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_exp_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_time_enhance_revision").gameObject.SetActive(false);
		
		// The groups below cover the 20 rage, resist and enhance revisions. Each label name here
		// must match the one that ShowStateGap switches on.
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_attack_rage_raise_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_crazy_rage_descend_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_distance_rage_raise_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_dive_rage_descend_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_fish_recovery_resist_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_high_tension_attack_inc_revision").gameObject.SetActive(false);
		
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_high_tension_resist_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_move_resist_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_rage_raise_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_hold_time_enhance_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_impact_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_tension_penalty_revision").gameObject.SetActive(false);
		
		// A label left out of this list would keep its last revision text visible after a later
		// refresh that has no gap for it.
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_ph_tension_recovery_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_reel_rage_raise_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_release_rage_descend_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_skill_rage_raise_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tension_enhance_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_tension_resist_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_fish_move_jam_revision").gameObject.SetActive(false);
		GameObject.Find("Panel_info").transform.FindChild ("Info_Scroll/Label_anger_rage_descend_revision").gameObject.SetActive(false);
	}
}
