/*
 * Static helpers that drive a fishing game's UI and shared game state: they find scene objects by
 * name with GameObject.Find and by child path with Transform.Find, show or hide children, set
 * sprite names and label text, and hand work to other components such as PacketSender,
 * AssetBundleLoad and AndroidComBase. Most of them read and write the SharedObject2.GetInstance()
 * singleton, and they take display text from CConvertKorean.KoreaHashTable, which is keyed by
 * numeric strings. Item lookups go from an item id through one of four id-to-index hashtables into
 * the matching item list. Many calls expect an active object named "SceneManager" that carries the
 * needed components. GameObject.Find only returns active objects, while Transform.Find also
 * reaches inactive children, so each popup root must be active even when its Camera child is off.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

/// <summary>
/// Has no instance state: every method is static and works only on scene objects, the shared
/// singleton and static data held by other classes.
/// </summary>
public static class GlobalFunc
{
	/// <summary>
	/// Sets a fixed local rotation for three bundle file names and logs each match. Any other name
	/// leaves the rotation unchanged. For "f226_11_05" the object gets Euler angles (0, 90, 270);
	/// the other two names get (0, 0, 90).
	/// </summary>
	public static void BundleFishRotate(string filename, GameObject o)
	{
		switch(filename)
		{
		case "f226_11_05":
			Debug.Log(" BundleFishRotate : " + filename);
			o.transform.localRotation = Quaternion.Euler(0f,90f,270f);
			break;
		case "f225_11_04":
			Debug.Log(" BundleFishRotate : " + filename);
			o.transform.localRotation = Quaternion.Euler(0f,0f,90f);
			break;
		case "f167_11_04":
			Debug.Log(" BundleFishRotate : " + filename);
			o.transform.localRotation = Quaternion.Euler(0f,0f,90f);
			break;
		}
	}


	public static void NextFenvirioModule(string o)
	{
		switch(o)
		{
		case ("3"):
			break;
		}
	}

	
	/// <summary>
	/// Shows one icon slot under o for an item id. Every slot child is hidden first. The id is then
	/// looked up in the equip, use, bait and costume hashtables, in that order. The first table
	/// that holds it gives an index into its list, the item's category picks the child to show, and
	/// the item's icon becomes that child's sprite. The item's name goes to the label on
	/// SceneManager's NewItemPenalData. An id found in no table is shown as a sprite name on the
	/// optional ItemCoupon child.
	/// </summary>
	public static void SetIcon(GameObject o,string item_id,string useQty)
	{
		// An empty id hides the nine slots and the optional coupon child, then stops. ItemPackage
		// and ItemEtc are left as they were on this path.
		if(item_id == string.Empty)
		{
			o.transform.Find("ItemRod").gameObject.SetActive(false);
			o.transform.Find("ItemFloat").gameObject.SetActive(false);
			o.transform.Find("ItemFishinggut").gameObject.SetActive(false);
			o.transform.Find("ItemGbait").gameObject.SetActive(false);
			o.transform.Find("ItemBait").gameObject.SetActive(false);
			o.transform.Find("ItemHair").gameObject.SetActive(false);
			o.transform.Find("ItemUpper").gameObject.SetActive(false);
			o.transform.Find("ItemPants").gameObject.SetActive(false);
			o.transform.Find("ItemAccessory").gameObject.SetActive(false);
			
			if(o.transform.Find("ItemCoupon"))
			{
				o.transform.Find("ItemCoupon").gameObject.SetActive(false);
			}
			
			return;
		}

		// A null id takes the same early exit, so neither case reaches the hashtable lookups or
		// the SceneManager label.
		if(item_id == null)
		{
			o.transform.Find("ItemRod").gameObject.SetActive(false);
			o.transform.Find("ItemFloat").gameObject.SetActive(false);
			o.transform.Find("ItemFishinggut").gameObject.SetActive(false);
			o.transform.Find("ItemGbait").gameObject.SetActive(false);
			o.transform.Find("ItemBait").gameObject.SetActive(false);
			o.transform.Find("ItemHair").gameObject.SetActive(false);
			o.transform.Find("ItemUpper").gameObject.SetActive(false);
			o.transform.Find("ItemPants").gameObject.SetActive(false);
			o.transform.Find("ItemAccessory").gameObject.SetActive(false);
			
			if(o.transform.Find("ItemCoupon"))
			{
				o.transform.Find("ItemCoupon").gameObject.SetActive(false);
			}
			
			return;
		}
		
		// Each hashtable maps an item id to a position in the list of the same kind. The stored
		// value goes through Convert.ToInt32 before it is used as a list index.
		List<EquipInfo> eqList = SharedObject2.GetInstance().equipList;
		List<UseInfo> useList = SharedObject2.GetInstance().useList;
		List<BaitInfo> baitList = SharedObject2.GetInstance().baitList;
		List<CostumeInfo> cosList = SharedObject2.GetInstance().costumeList;
		
		Hashtable ht_eq = SharedObject2.GetInstance().HashTableEquip;
		Hashtable ht_use = SharedObject2.GetInstance().HashTableUse;
		Hashtable ht_bait = SharedObject2.GetInstance().HashTableBait;
		Hashtable ht_cos = SharedObject2.GetInstance().HashTableCos;
		
		// Every slot is reset before one is shown, so an icon object reused for a different item
		// ends up with only the new slot visible.
		o.transform.Find("ItemRod").gameObject.SetActive(false);
		o.transform.Find("ItemFloat").gameObject.SetActive(false);
		o.transform.Find("ItemFishinggut").gameObject.SetActive(false);
		o.transform.Find("ItemGbait").gameObject.SetActive(false);
		o.transform.Find("ItemBait").gameObject.SetActive(false);
		o.transform.Find("ItemHair").gameObject.SetActive(false);
		o.transform.Find("ItemUpper").gameObject.SetActive(false);
		o.transform.Find("ItemPants").gameObject.SetActive(false);
		o.transform.Find("ItemAccessory").gameObject.SetActive(false);
		
		// ItemPackage, ItemCoupon and ItemEtc are optional. The Transform is tested through
		// Unity's implicit bool conversion, so prefabs without these children skip the step
		// instead of failing.
		if(o.transform.Find("ItemPackage"))
		{
			o.transform.Find("ItemPackage").gameObject.SetActive(false);
		}
		
		if(o.transform.Find("ItemCoupon"))
		{
			o.transform.Find("ItemCoupon").gameObject.SetActive(false);
		}

		if(o.transform.Find("ItemEtc"))
		{
			o.transform.Find("ItemEtc").gameObject.SetActive(false);
		}
		
		// Equip is checked first. An id listed in more than one table is always shown as the first
		// kind that holds it.
		if(ht_eq.Contains(item_id))
		{
			int i = System.Convert.ToInt32(ht_eq[item_id]);		
			string category = eqList[i].Item_Category;
			string item_name = string.Empty;
			
			// Equip category "0" selects the ItemRod child and "4" selects ItemFloat.
			if(category == "0")
			{
				item_name = "ItemRod";
			}
			else if(category == "4")
			{
				item_name = "ItemFloat";
			}
			
			o.transform.Find(item_name).gameObject.SetActive(true);
			
			string icon = eqList[i].Item_Icon;
			o.transform.Find(item_name).gameObject.GetComponent<UISprite>().spriteName = icon;

			// Each branch that matches a table overwrites this shared name label, so calling
			// SetIcon also changes the new-item panel's text.
			NewItemPenalData newItemData = GameObject.Find("SceneManager").GetComponent<NewItemPenalData>();
			newItemData.m_NewItemNamePenal.GetComponent<UILabel>().text = eqList[i].K_Name;
		}
		else if(ht_use.Contains(item_id))
		{
			int i = System.Convert.ToInt32(ht_use[item_id]);		

			string category = useList[i].Item_Category;
			string item_name = string.Empty;
			
			// Use-item category "1" selects ItemFishinggut and "3" selects ItemGbait.
			if(category == "1")
			{
				item_name = "ItemFishinggut";
			}
			else if(category == "3")
			{
				item_name = "ItemGbait";
			}
			
			o.transform.Find(item_name).gameObject.SetActive(true);
			
			string icon = useList[i].Item_Icon;
			o.transform.Find(item_name).gameObject.GetComponent<UISprite>().spriteName = icon;

			NewItemPenalData newItemData = GameObject.Find("SceneManager").GetComponent<NewItemPenalData>();

			// With item name "A" and useQty "5", the label reads "A X 5". A quantity of "0" shows
			// the name alone.
			if(useQty != "0")
			{
				newItemData.m_NewItemNamePenal.GetComponent<UILabel>().text = useList[i].K_Name + " X " + useQty;
			}
			else
			{
				newItemData.m_NewItemNamePenal.GetComponent<UILabel>().text = useList[i].K_Name;
			}
		}
		else if(ht_bait.Contains(item_id))
		{
			int i = System.Convert.ToInt32(ht_bait[item_id]);	
			string category = baitList[i].Item_Category;
			string item_name = string.Empty;
			
			// Bait items have one category, "2", which selects ItemBait.
			if(category == "2")
			{
				item_name = "ItemBait";
			}
			
			o.transform.Find(item_name).gameObject.SetActive(true);
			
			string icon = baitList[i].Item_Icon;
			o.transform.Find(item_name).gameObject.GetComponent<UISprite>().spriteName = icon;
 
			NewItemPenalData newItemData = GameObject.Find("SceneManager").GetComponent<NewItemPenalData>();

			if(useQty != "0")
			{
				// Bait uses the same quantity rule as use items: any useQty other than "0" is
				// appended after " X ".
				newItemData.m_NewItemNamePenal.GetComponent<UILabel>().text = baitList[i].K_Name+ " X " + useQty;
			}
			else
			{
				newItemData.m_NewItemNamePenal.GetComponent<UILabel>().text = baitList[i].K_Name;
			}
		}
		else if(ht_cos.Contains(item_id))
		{
			int i = System.Convert.ToInt32(ht_cos[item_id]);	
			string category = cosList[i].ItemCategory;
			string item_name = string.Empty;
			
			// Costume categories "5", "6", "7" and "8" select ItemHair, ItemUpper, ItemPants and
			// ItemAccessory.
			if(category == "5")
			{
				item_name = "ItemHair";
			}
			else if(category == "6")
			{
				item_name = "ItemUpper";
			}
			else if(category == "7")
			{
				item_name = "ItemPants";
			}
			else if(category == "8")
			{
				item_name = "ItemAccessory";
			}
			
			o.transform.Find(item_name).gameObject.SetActive(true);
			
			string icon = cosList[i].ItemIcon;
			o.transform.Find(item_name).gameObject.GetComponent<UISprite>().spriteName = icon;
			
			NewItemPenalData newItemData = GameObject.Find("SceneManager").GetComponent<NewItemPenalData>();
			newItemData.m_NewItemNamePenal.GetComponent<UILabel>().text = cosList[i].K_Name;
		}
		else
		{
			// An id found in no table is written as the coupon sprite name straight away. "Gold"
			// and "Cash" then replace it with fixed icon names, and any other id is written again
			// unchanged. No name label is touched on this path.
			if(o != null && o.transform.Find("ItemCoupon") != null)
			{
				o.transform.Find("ItemCoupon").gameObject.SetActive(true);
				o.transform.Find("ItemCoupon").gameObject.GetComponent<UISprite>().spriteName = item_id;
			}

			if(item_id == "Gold")
			{
				if(o.transform.Find("ItemCoupon"))
				{
					o.transform.Find("ItemCoupon").gameObject.SetActive(true);
					o.transform.Find("ItemCoupon").gameObject.GetComponent<UISprite>().spriteName = "itemicon_gold";
				}
			}
			else if(item_id == "Cash")
			{
				if(o.transform.Find("ItemCoupon"))
				{
					o.transform.Find("ItemCoupon").gameObject.SetActive(true);
					o.transform.Find("ItemCoupon").gameObject.GetComponent<UISprite>().spriteName = "itemicon_cash";
				}
			}
			else
			{
				if(o.transform.Find("ItemCoupon"))
				{
					o.transform.Find("ItemCoupon").gameObject.SetActive(true);
					o.transform.Find("ItemCoupon").gameObject.GetComponent<UISprite>().spriteName = item_id;
				}
			}
		}
	}




	/// <summary>
	/// Clears all twelve item slots on packageObj, then shows ItemPackage only when
	/// ReadPackageItemIcon, found on SceneManager, returns an icon name for the package product id.
	/// </summary>
	public static void SetPackageIconByPackageProdID(GameObject packageObj, string packageProdID)
	{
		ReadPackageItemIcon readPackageItemIcon = GameObject.Find("SceneManager").GetComponent<ReadPackageItemIcon>();

		packageObj.transform.Find("ItemRod").gameObject.SetActive(false);
		packageObj.transform.Find("ItemFloat").gameObject.SetActive(false);
		packageObj.transform.Find("ItemFishinggut").gameObject.SetActive(false);
		packageObj.transform.Find("ItemGbait").gameObject.SetActive(false);
		packageObj.transform.Find("ItemBait").gameObject.SetActive(false);
		packageObj.transform.Find("ItemHair").gameObject.SetActive(false);
		packageObj.transform.Find("ItemUpper").gameObject.SetActive(false);
		packageObj.transform.Find("ItemPants").gameObject.SetActive(false);
		packageObj.transform.Find("ItemAccessory").gameObject.SetActive(false);
		packageObj.transform.FindChild("ItemPackage").gameObject.SetActive(false);
		packageObj.transform.FindChild("ItemSkill").gameObject.SetActive(false);
		packageObj.transform.FindChild("ItemCoupon").gameObject.SetActive(false);

		// An empty result keeps ItemPackage hidden. Any other string becomes its sprite name.
		string package_icon = readPackageItemIcon.GetPackageIconByPackageProdID(packageProdID);

		if(package_icon == string.Empty)
		{
			packageObj.transform.FindChild("ItemPackage").gameObject.SetActive(false);
		}
		else
		{
			packageObj.transform.FindChild("ItemPackage").gameObject.SetActive(true);
			packageObj.transform.FindChild("ItemPackage").gameObject.GetComponent<UISprite>().spriteName = package_icon;
		}
	}


	/// <summary>
	/// Plays a sound through the managed sound player, resets the level digit sprites, and sends a
	/// tracking event for some levels. It then shows the level-up popup with the value from
	/// GLOBAL.iLevelUpValue and clears the shared levelUp flag. The character's lvl string is
	/// normalised along the way.
	/// </summary>
	public static void ShowLevelPopUp(bool landing)
	{
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(27u,false);

		// Popup_LevUp must be active for GameObject.Find to return it. Its Camera child is reached
		// by name even while inactive and is switched on further down.
		GameObject LvPopUp_Camera = GameObject.Find("Popup_LevUp").transform.FindChild("Camera").gameObject;

		GameObject lv_num1 =  LvPopUp_Camera.transform.FindChild("Anchor").transform.FindChild("popup_LvUp")
			.transform.FindChild("Panel_Icon").transform.FindChild("Sprite (Event_level_font_1Mat)").gameObject;

		GameObject lv_num2 =  LvPopUp_Camera.transform.FindChild("Anchor").transform.FindChild("popup_LvUp")
			.transform.FindChild("Panel_Icon").transform.FindChild("Sprite (Event_level_font_2Mat)").gameObject;
		
		GameObject lv_num3 =  LvPopUp_Camera.transform.FindChild("Anchor").transform.FindChild("popup_LvUp")
			.transform.FindChild("Panel_Icon").transform.FindChild("Sprite (Event_level_font_3Mat)").gameObject;
		
		// All three digit sprites start hidden, so a one-digit level never leaves a stale
		// two-digit display behind.
		lv_num1.SetActive(false);
		lv_num2.SetActive(false);
		lv_num3.SetActive(false);
		
		CharacterInfoEx charInfo = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
		// The text goes through int and back, so "07" becomes "7". Text that is not a number
		// throws a FormatException here, before the popup is shown.
		charInfo.lvl = Convert.ToInt32(charInfo.lvl).ToString();

		int LevelUpValue = GLOBAL.iLevelUpValue;

		// Only levels 5, 10 and 20 send a Partytrack event. Any other level sends nothing.
		switch(LevelUpValue)
		{
			case 5:
				Partytrack.sendEvent("lv_5");
				break;
			case 10:
				Partytrack.sendEvent("lv_10");
				break;
			case 20:
				Partytrack.sendEvent("lv_20");
				break;
		}	
		
		LvPopUp_Camera.SetActive(true);
		LvPopUp_Camera.transform.FindChild("Anchor").transform.FindChild("popup_LvUp").gameObject.SetActive(true);
		
		// For level 7: tens is 0, so only lv_num1 is shown with "Event_level_font_7". For level
		// 23: tens is 2 and ones is 3, so lv_num2 gets "Event_level_font_2" and lv_num3 gets
		// "Event_level_font_3".
		int tens = LevelUpValue / 10;
		int ones = LevelUpValue % 10;
		
		if(tens <= 0)
		{
			lv_num1.SetActive(true);
			lv_num1.GetComponent<UISprite>().spriteName = "Event_level_font_" +  ones;
		}
		else
		{
			lv_num2.SetActive(true);
			lv_num3.SetActive(true);
			
			lv_num2.GetComponent<UISprite>().spriteName = "Event_level_font_" +  tens;
			lv_num3.GetComponent<UISprite>().spriteName = "Event_level_font_" +  ones;
		}

		// The level-up flag is cleared here, after the popup is filled, not by the caller.
		SharedObject2.GetInstance().levelUp = false;
	}
	
	/// <summary>
	/// For odd levels 3 through 31, writes a localized stage name into the NewStage popup label and
	/// queues a "StageOpen" entry in the shared popup list. Other levels do nothing. The text key
	/// grows by one every two levels: key = 68 + (lv - 3) / 2, so level 9 uses "71" and level 31
	/// uses "82". The popup is not activated here.
	/// </summary>
	public static void NewStagePopup(int lv)
	{
		Hashtable ht_notice = CConvertKorean.KoreaHashTable;
		
		if(lv == 3) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["68"].ToString();
			// Each call for a matching level adds another entry, so calling twice for the same
			// level queues "StageOpen" twice.
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 5) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["69"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 7) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["70"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 9) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["71"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 11) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["72"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 13) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["73"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 15) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["74"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 17) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["75"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 19) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["76"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 21) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["77"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 23) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["78"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 25) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["79"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 27) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["80"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 29) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["81"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
		else if(lv == 31) {
			GameObject.Find("Popup_NewStage").transform.FindChild("Camera").
				FindChild("Anchor").
					FindChild("popup_NewStage").
						FindChild("text_StageName").gameObject.GetComponent<UILabel>().text = ht_notice["82"].ToString();
			SharedObject2.GetInstance().m_PopupList.Add("StageOpen");
		}
	}
	
	/// <summary>
	/// Sends a progress packet for every enabled main quest and sub quest whose comp_type equals
	/// quest_comptype and that is not yet marked successful with "Y". When IsCondition is true, the
	/// quest's completion condition must also equal quest_cond. Main quests get that condition from
	/// QuestInfos.GetMainQuestInfo, and sub quests carry it themselves. Both lists are static
	/// fields on QuestInfos.
	/// </summary>
	public static void QuestExec(string quest_comptype,  bool IsCondition,string quest_cond)
	{
		// PacketSender is a child of SceneManager and is looked up once per call, even if no quest
		// matches.
		PacketSender ps =  GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		// 파라미터 조건설정이 없고 quest_comptype 에 해당하는 처리
		if(!IsCondition)
		{
			for(int j=0;j<QuestInfos.EnableQuestlist.Count;j++)
			{
				EnableQuestInfo data = QuestInfos.EnableQuestlist[j];
				
				// 성공했다면 계산하지 않는다.
				if(data.success == "Y")
				{
					continue;
				}
				if(data.comp_type == quest_comptype)
				{
					// The main-quest packet takes a combined id: region "2" and stage "5" give
					// "2_5".
					string region_stage_id = data.region_id + "_" + data.stage_id;
					ps.SendQuestExec(eScene.SCENE_QUEST_INFO,System.Convert.ToInt32(data.quest_id),region_stage_id);
				}		 
			}
			

			for(int i=0;i<QuestInfos.EnableSubQuestlist.Count;i++)
			{
				SubQuestInfo data = QuestInfos.EnableSubQuestlist[i];
				
				// 성공했다면 계산하지 않는다. 
				if(data.success == "Y")
				{
					continue;
				}
				if(data.comp_type == quest_comptype)
				{
					// Sub quests send their own stored region_stage string and their sequence
					// number, converted to int.
					ps.SendSubQuestExec(System.Convert.ToInt32(data.quest_seq),data.region_stage);
				}		 
			}
		}
		// 파라미터 조건설정이 있고 조건과 그리고 quest_comptype 모두 만족하는 퀘스트 
		else
		{				
			for(int j=0;j<QuestInfos.EnableQuestlist.Count;j++)
			{
				EnableQuestInfo data = QuestInfos.EnableQuestlist[j];
				
				// 성공했다면 굳이 연산하지 않는다.
				if(data.success == "Y")
				{
					continue;
				}
				if(data.comp_type == quest_comptype)
				{
					// The QuestInfos component is looked up again for each matching main quest,
					// inside the loop.
					QuestInfos qInfo = GameObject.Find("SceneManager").GetComponent<QuestInfos>();
					
					QuestInfo main_quest_info = qInfo.GetMainQuestInfo(data.region_id, data.stage_id, data.quest_num);					
					
					// This is an exact string comparison, so a condition that differs only in
					// spacing or case does not match.
					if(main_quest_info.comp_cond == quest_cond)
					{
						string region_stage_id = data.region_id + "_" + data.stage_id;
						ps.SendQuestExec(eScene.SCENE_QUEST_INFO,System.Convert.ToInt32(data.quest_id),region_stage_id);
					}
				}		 
			}
			
			for(int i=0;i<QuestInfos.EnableSubQuestlist.Count;i++)
			{
				SubQuestInfo data = QuestInfos.EnableSubQuestlist[i];
				
				// 성공했다면 계산하지 않는다. 
				if(data.success == "Y")
				{
					continue;
				}
				// Sub quests must match on both type and condition in a single test.
				if(data.comp_type == quest_comptype && data.comp_cond == quest_cond)
				{
					ps.SendSubQuestExec(System.Convert.ToInt32(data.quest_seq),data.region_stage);
				}		 
			}
		}
	}
	
	/// <summary>
	/// Fills and shows the main-quest accept popup for the given world, stage and quest number. The
	/// quest's idx is stored as the selected quest id in shared state. Progress always starts at
	/// "0", and the maximum comes from the quest's comp_num.
	/// </summary>
	public static void ShowQuestAcceptPopup(string worldNum, string stageNum, string questNum)
	{
		QuestInfo questInfo = GameObject.Find("SceneManager").GetComponent<QuestInfos>().GetMainQuestInfo(worldNum, stageNum, questNum);
		
		SharedObject2.GetInstance().SelectedQuestID = questInfo.idx;
		
		GameObject Popup_Camera = GameObject.Find("Popup_Quest").transform.FindChild("Camera").gameObject;
		
		// The popup camera is switched on only when the tutorial number is "0". Otherwise the
		// inner panel is still activated, but the camera keeps whatever state it already had.
		if(SharedObject2.GetInstance().g_TutorialNum == "0")
		{
			Popup_Camera.SetActive(true);
		}
		
		Popup_Camera.transform.FindChild("Anchor").transform.FindChild("popup_mainbasic").gameObject.SetActive(true);
		
		GlobalQuestPopup questClass = GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>();
		questClass.Title.GetComponent<UILabel>().text = questInfo.name;
		questClass.Condition.GetComponent<UILabel>().text = questInfo.condition;
		questClass.Icon.GetComponent<UISprite>().spriteName = questInfo.condition_icon;
		questClass.Now.GetComponent<UILabel>().text = "0";		
		questClass.Max.GetComponent<UILabel>().text = questInfo.comp_num;
		questClass.Desc.GetComponent<UILabel>().text = questInfo.BC;
		
		// Gold wins when both rewards are non-zero. When both are "0", the money label and icons
		// keep their previous contents.
		if(questInfo.gold != "0")
		{
			questClass.Gold.GetComponent<UILabel>().text = questInfo.gold;		
			questClass.Panel_money.transform.Find("Sprite (icon_gold)").gameObject.SetActive(true);
			questClass.Panel_money.transform.Find("Sprite (icon_cash)").gameObject.SetActive(false);
		}
		else if(questInfo.cash != "0")
		{
			questClass.Gold.GetComponent<UILabel>().text = questInfo.cash;		
			questClass.Panel_money.transform.Find("Sprite (icon_cash)").gameObject.SetActive(true);
			questClass.Panel_money.transform.Find("Sprite (icon_gold)").gameObject.SetActive(false);
		}
		
		questClass.Exp.GetComponent<UILabel>().text = questInfo.exp;

		questClass.m_SkipCash.GetComponent<UILabel>().text = questInfo.skip_price;
		
		GameObject n = questClass.Npc;		
		
		GameObject o = null;

		// NPC names map to six sprite slots: lorina and clala use slot 1; captain, elin and laban
		// use 2; alice, jeff and luis use 3; carrol uses 4; Anna and Amy use 5; Bell and Sieg use
		// 6. The match is case-sensitive. An unknown name leaves o null and every slot in its
		// previous state.
		switch(questInfo.npcname)
		{
		case "npc_lorina":
		case "npc_clala":
			o = n.transform.Find("Sprite (npc)").gameObject;
			n.transform.Find("Sprite (npc)").gameObject.SetActive(true);		
			n.transform.Find("Sprite (npc)2").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)3").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)4").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)5").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)6").gameObject.SetActive(false);		
			break;
		case "npc_captain":
		case "npc_elin":
		case "npc_laban":
			o = n.transform.Find("Sprite (npc)2").gameObject;
			n.transform.Find("Sprite (npc)").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)2").gameObject.SetActive(true);		
			n.transform.Find("Sprite (npc)3").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)4").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)5").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)6").gameObject.SetActive(false);		
			break;
		case "npc_alice":
		case "npc_jeff":
		case "npc_luis":
			o = n.transform.Find("Sprite (npc)3").gameObject;
			n.transform.Find("Sprite (npc)").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)2").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)3").gameObject.SetActive(true);		
			n.transform.Find("Sprite (npc)4").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)5").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)6").gameObject.SetActive(false);		
			break;
		case "npc_carrol":
			o = n.transform.Find("Sprite (npc)4").gameObject;
			n.transform.Find("Sprite (npc)").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)2").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)3").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)4").gameObject.SetActive(true);		
			n.transform.Find("Sprite (npc)5").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)6").gameObject.SetActive(false);		
			break;
		case "npc_Anna":
		case "npc_Amy":
			o = n.transform.Find("Sprite (npc)5").gameObject;
			n.transform.Find("Sprite (npc)").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)2").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)3").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)4").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)5").gameObject.SetActive(true);		
			n.transform.Find("Sprite (npc)6").gameObject.SetActive(false);		
			break;
		case "npc_Bell":
		case "npc_Sieg":
			o = n.transform.Find("Sprite (npc)6").gameObject;
			n.transform.Find("Sprite (npc)").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)2").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)3").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)4").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)5").gameObject.SetActive(false);		
			n.transform.Find("Sprite (npc)6").gameObject.SetActive(true);		
			break;
		}

		if(o != null)
		{
			// SetActiveRecursively(false) turns off the slot and all of its descendants.
			// SetActive(true) then turns on only the slot itself, so its children stay hidden. The
			// NPC name is used directly as the sprite name.
			o.SetActiveRecursively(false);
			o.SetActive(true);
			o.GetComponent<UISprite>().spriteName = questInfo.npcname;
		}

		// These nine named children under the NPC object are hidden whichever slot was chosen.
		n.transform.Find("npc_alice").gameObject.SetActive(false);
		n.transform.Find("npc_captain").gameObject.SetActive(false);
		n.transform.Find("npc_carrol").gameObject.SetActive(false);
		n.transform.Find("npc_clala").gameObject.SetActive(false);
		n.transform.Find("npc_elin").gameObject.SetActive(false);
		n.transform.Find("npc_jeff").gameObject.SetActive(false);
		n.transform.Find("npc_laban").gameObject.SetActive(false);
		n.transform.Find("npc_lorina").gameObject.SetActive(false);
		n.transform.Find("npc_luis").gameObject.SetActive(false);
		
		// This is the accept state: the reward button is hidden, and the skip button and its value
		// are shown.
		GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Btn_reward.SetActive(false);
		GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().Btn_skip.SetActive(true);
		GameObject.Find("Popup_Quest").GetComponent<GlobalQuestPopup>().m_SkilValue.SetActive(true);
	}
	
	/// <summary>
	/// Opens the quest panel for the next quest, but only when no raid-go flag is set and the
	/// region and stage match the current ones in shared state. It finds the matching entry in the
	/// full quest list, marks it enabled, copies progress and reward data from the matching
	/// enabled-quest record, hands it to the Quest component and hides the panel's other sections.
	/// </summary>
	public static void ShowNextQuestPopUp(string regionID, string stageID, string questNum)
	{
		if(SharedObject2.GetInstance().g_RaidGoBtn)
		{
			return;
		}

		// The early exit needs all three values to be empty. A partly empty set goes on to the
		// region and stage checks.
		if(regionID == string.Empty && stageID == string.Empty && questNum == string.Empty)
		{
			return;
		}

		if(SharedObject2.GetInstance().g_CurRegionIndex != regionID)
		{
			return;
		}
		
		if(SharedObject2.GetInstance().g_CurStageIndex != stageID)
		{
			return;
		}
		
		QuestInfo questInfo = null;
		
		List<QuestInfo> m_QuestList;
		m_QuestList = GameObject.Find("SceneManager").GetComponent<QuestInfos>().GetQuestList();
		QuestInfo main_questInfo = GameObject.Find("SceneManager").GetComponent<QuestInfos>().GetMainQuestInfo(regionID, stageID, questNum);
		
		// The loop has no break, so if several entries share world, stage and number, the last one
		// in the list is used.
		for(int i = 0; i < m_QuestList.Count; i++)
		{
			if(m_QuestList[i].world.CompareTo(regionID) != 0)
			{
				continue;
			}
			if(m_QuestList[i].stage.CompareTo(stageID) != 0)
			{
				continue;
			}
			if(m_QuestList[i].num.CompareTo(questNum) != 0)
			{
				continue;
			}
			
			
			questInfo = m_QuestList[i];
		}
		
		// These values are written onto the object held in the list that GetQuestList returned.
		// Success starts as "N" and is replaced only if an enabled record matches below.
		questInfo.enable = "Y";
		questInfo.success = "N";
		
		// If more than one enabled record matches, the last one's progress, success and reward
		// values are the ones kept.
		for(int i=0;i<QuestInfos.EnableQuestlist.Count;i++)
		{			
			EnableQuestInfo enableData = QuestInfos.EnableQuestlist[i];	

			if(enableData.region_id == regionID && enableData.stage_id == stageID && enableData.quest_num == questNum)
			{
				questInfo.curr_num = enableData.curr_num;
				questInfo.success = enableData.success;
				questInfo.m_RewardItemCnt = enableData.m_RewardItemCnt;
				questInfo.m_RewardItemGrade = enableData.m_RewardGrade;
			}
		}		
		
		// SelectQuestPopup runs before SetQuestInfo, and the popup, background, main and daily
		// sections are hidden only after both calls.
		GameObject globalQuest = GameObject.Find("GlobalQuest").GetComponent<GlobalQuest>().globalquest;
		globalQuest.SetActive(true);
		globalQuest.transform.Find("PanelSideBlack").gameObject.SetActive(true);
		globalQuest.GetComponent<Quest>().SelectQuestPopup();
		globalQuest.GetComponent<Quest>().SetQuestInfo(true, questInfo);
		globalQuest.transform.Find("Popup").gameObject.SetActive(false);
		globalQuest.transform.Find("Panel_background").gameObject.SetActive(false);
		globalQuest.transform.Find("Panel_Main1").gameObject.SetActive(false);
		globalQuest.transform.Find("Panel_Main2").gameObject.SetActive(false);
		globalQuest.transform.Find("Panel_daily").gameObject.SetActive(false);
		
		GameObject Grid =  GameObject.Find("Popup_Quest").transform.Find("Camera").FindChild("Anchor").FindChild("popup_mainbasic")
			.FindChild("Window Root").FindChild("UIPanel (Clipped View)").FindChild("UIGrid_Quest").gameObject;
	}
	
	/// <summary>
	/// Rebuilds the in-game stat list for a supply item from MySupplyItemDetailInfo. It hides ten
	/// label pairs, then fills one pair for each stat whose rounded value is positive, in the order
	/// attack, reel speed, tension recovery, critical, gold, experience, time. After that it places
	/// the ability text and the description. The ability text is read from
	/// CMyItemDetailInfo.m_Ability.
	/// </summary>
	public static void ShowIngameSupplyDetailInfo()
	{
		int count = 0;

		Hashtable ht_notice = CConvertKorean.KoreaHashTable;

		// LabelStat0..9 and LabelStatValue0..9 are all hidden first. Later rows are written only
		// where a stat qualifies, so no stale rows remain.
		for(int i=0;i<10;i++)
		{
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+i.ToString()).gameObject.SetActive(false);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+i.ToString()).gameObject.SetActive(false);
		}
		
		// Convert.ToSingle parses each stored value as a float. Text that is not a number throws
		// before any row is shown.
		float Atk = System.Convert.ToSingle(MySupplyItemDetailInfo.m_Atk);
		float ReelSpeed = System.Convert.ToSingle(MySupplyItemDetailInfo.m_ReelSpeed);
		
		float TenR = System.Convert.ToSingle(MySupplyItemDetailInfo.m_TensionRecovery);
		
		float Cri = System.Convert.ToSingle(MySupplyItemDetailInfo.m_CriPer);
		float Gold = System.Convert.ToSingle(MySupplyItemDetailInfo.m_GoldPer);		
		
		float Time = System.Convert.ToSingle(MySupplyItemDetailInfo.m_FishTime);
		float Exp = System.Convert.ToSingle(MySupplyItemDetailInfo.m_ExpPer);
		
		// The "{0:0}" format rounds to a whole number: 12.6 gives "13", and 0.4 gives "0", so that
		// stat's row is skipped.
		string Atk_s = string.Format("{0:0}",Atk);
		string ReelSpeed_s = string.Format("{0:0}",ReelSpeed);
		string TenR_s = string.Format("{0:0}",TenR);
		string Cri_s = string.Format("{0:0}",Cri);
		string Gold_s = string.Format("{0:0}",Gold);
		string Time_s = string.Format("{0:0}",Time);
		string Exp_s = string.Format("{0:0}",Exp);
		string Ability = CMyItemDetailInfo.m_Ability;	
		
		
		count = 0;
		
		// Each qualifying stat takes the next free index, so rows stay packed. If attack and gold
		// qualify, they fill rows 0 and 1.
		if(System.Convert.ToInt32(Atk_s) > 0)
		{
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).GetComponent<UILabel>().text = ht_notice["0"].ToString();
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).GetComponent<UILabel>().text = Atk_s;
			count++;
		}
		
		if(System.Convert.ToInt32(ReelSpeed_s) > 0)
		{
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).GetComponent<UILabel>().text = ht_notice["1"].ToString();
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).GetComponent<UILabel>().text = ReelSpeed_s;
			count++;
		}
		
		if(System.Convert.ToInt32(TenR_s) > 0)
		{
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).GetComponent<UILabel>().text = ht_notice["2"].ToString();
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).GetComponent<UILabel>().text = TenR_s;
			count++;
		}
		
		if(System.Convert.ToInt32(Cri_s) > 0)
		{
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).GetComponent<UILabel>().text = ht_notice["3"].ToString();
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).GetComponent<UILabel>().text = Cri_s;
			count++;
		}
		
		if(System.Convert.ToInt32(Gold_s) > 0)
		{
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).GetComponent<UILabel>().text = ht_notice["5"].ToString();
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).GetComponent<UILabel>().text = Gold_s;
			count++;
		}
		
		if(System.Convert.ToInt32(Exp_s) > 0)
		{
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).GetComponent<UILabel>().text = ht_notice["7"].ToString();
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).GetComponent<UILabel>().text = Exp_s;
			count++;
		}
		
		if(System.Convert.ToInt32(Time_s) > 0)
		{
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).gameObject.SetActive(true);
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+count.ToString()).GetComponent<UILabel>().text = ht_notice["13"].ToString();
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStatValue"+count.ToString()).GetComponent<UILabel>().text = Time_s;
			count++;
		}
		
		// The ability and description start on an even row. With stats in rows 0 to 3 (count 4),
		// the ability goes to LabelStat4 and count becomes 6. With count 3, row 3 is skipped, the
		// ability goes to LabelStat4, and count becomes 5.
		int shortcount = count % 2;
		
		// Only the LabelStat label is used for ability and description. The paired value label
		// stays hidden.
		if(Ability != string.Empty)
		{
			if(shortcount == 0)
			{
				SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+((count-1)+1).ToString()).gameObject.SetActive(true);			
				SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+((count-1)+1).ToString()).GetComponent<UILabel>().text = Ability;
				count = count + 2;
			}
			else if(shortcount == 1)
			{
				SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+((count-1)+2).ToString()).gameObject.SetActive(true);			
				SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+((count-1)+2).ToString()).GetComponent<UILabel>().text = Ability;
				count = count + 2;
			}
		}
		
		// The description uses the same parity rule. After count 6 or 5 it lands on LabelStat6.
		// With no ability and count 3, it lands on LabelStat4.
		shortcount = count % 2;
		
		if(shortcount == 0)
		{
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+((count-1)+1).ToString()).gameObject.SetActive(true);			
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+((count-1)+1).ToString()).GetComponent<UILabel>().text = MySupplyItemDetailInfo.m_Desc;
		}
		else if(shortcount == 1)
		{
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+((count-1)+2).ToString()).gameObject.SetActive(true);			
			SharedObject2.GetInstance().m_StatePenal.transform.FindChild("LabelStat"+((count-1)+2).ToString()).GetComponent<UILabel>().text = MySupplyItemDetailInfo.m_Desc;
		}
		
		// The repair button is hidden unless the scene that opened this view is the in-game repair
		// scene. It is never turned back on here.
		if(SharedObject2.GetInstance().SendScene != eScene.SCENE_INGAME_REPAIR)
		{
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").
				FindChild("Anchor").FindChild("PanelpopupEq").
					FindChild("ButtonRepair").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Looks up a vibration pattern by index on SceneManager's VibratorData and passes its time,
	/// rest time and count to the AndroidComBase component on UnityCom.
	/// </summary>
	public static void SetVibrator(string index)
	{
		VibratorInfo vib = GameObject.Find("SceneManager").GetComponent<VibratorData>().GetVibratorInfo(index);
		GameObject.Find("UnityCom").GetComponent<AndroidComBase>().StartVibrator(vib.m_VibratorTime,vib.m_VibratorRestTime,vib.m_VibratorCnt);
	}

	/// <summary>
	/// Same lookup as SetVibrator, but it starts the pattern through StartForceVibrator.
	/// </summary>
	public static void SetForceVibrator(string index)
	{
		VibratorInfo vib = GameObject.Find("SceneManager").GetComponent<VibratorData>().GetVibratorInfo(index);
		GameObject.Find("UnityCom").GetComponent<AndroidComBase>().StartForceVibrator(vib.m_VibratorTime,vib.m_VibratorRestTime,vib.m_VibratorCnt);
	}

	/// <summary>
	/// Frame timer for a state vibration. It returns true when no vibration is pending. While one
	/// is pending, it returns false until the pattern's duration has passed, then clears the
	/// pending flag and returns true. The duration is loaded once after each fish state change. It
	/// must be called every frame, because time builds up from Time.deltaTime.
	/// </summary>
	public static bool CalculateVibTime(string index)
	{
		if(SharedObject2.GetInstance().m_StateVib)
		{
			if(SharedObject2.GetInstance().m_FishStateChange)
			{
				VibratorInfo vib = GameObject.Find("SceneManager").GetComponent<VibratorData>().GetVibratorInfo(index);
				// The pattern time is stored in milliseconds. A value of 750 becomes 0.75 seconds.
				SharedObject2.GetInstance().m_VibTimeTemp = System.Convert.ToSingle(vib.m_VibratorTime) / 1000.0f;
				SharedObject2.GetInstance().m_FishStateChange = false;
			}
		
			// UnityEngine.Time is meant here. This method has no local named Time.
			SharedObject2.GetInstance().m_StateVibTime += Time.deltaTime;

			// Reaching the duration resets the timer to zero and clears m_StateVib, so the next
			// pending vibration starts counting from zero.
			if(SharedObject2.GetInstance().m_StateVibTime >= SharedObject2.GetInstance().m_VibTimeTemp)
			{
				SharedObject2.GetInstance().m_StateVibTime = 0.0f;
				SharedObject2.GetInstance().m_StateVib = false;
				return true;
			}
			else
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Stores the tutorial index in shared state, then sets tutorialObj's label to the text
	/// TutorialTextInfo returns for that index.
	/// </summary>
	public static void ShowTutorial(string tutorialIndex, GameObject tutorialObj)
	{
		SharedObject2.GetInstance().m_TutorialIndex = tutorialIndex;
		TutorialTextInfo textInfo = GameObject.Find("SceneManager").GetComponent<TutorialTextInfo>();
		tutorialObj.gameObject.GetComponent<UILabel>().text = textInfo.GetTutorialText(tutorialIndex);
	}

	/// <summary>
	/// Moves a UI object in its parent's space and keeps its z. An object at (10, 20, -1) moved to
	/// x=0, y=5 ends at (0, 5, -1).
	/// </summary>
	public static void ResetUIPosition(GameObject ui, float x, float y)
	{
		ui.transform.localPosition = new Vector3(x,y,ui.transform.localPosition.z);
	}

	/// <summary>
	/// Only records the full-screen flag in shared state. Nothing here changes the screen mode.
	/// </summary>
	public static void SetResolutionByRatio(bool fullScreen)
	{
		SharedObject2.GetInstance().m_FullScreen = fullScreen;
	}
	
	/// <summary>
	/// Opens the inventory-full popup for category "0" to "3", which use text keys "19" to "22".
	/// Any other category leaves the message empty. The category is stored in shared state for
	/// later use.
	/// </summary>
	public static void SetInventoryPopupData(string ctg,string nextPrice,string nextCurrency)
	{
		string str_m = string.Empty;
		
		Hashtable ht_notice = CConvertKorean.KoreaHashTable;
		
		switch(ctg)
		{
		case "0":
			str_m = ht_notice["19"].ToString();
			break;
		case "1":
			str_m = ht_notice["20"].ToString();
			break;
		case "2":
			str_m = ht_notice["21"].ToString();
			break;
		case "3":
			str_m = ht_notice["22"].ToString();
			break;
		}
		
		SharedObject2.GetInstance().m_ExtandInvenCtg = ctg;
		// Transform.Find takes a slash-separated path, so the panel is reached in one call.
		GameObject go = GameObject.Find("Popup_NoInven").transform.Find("Camera/Anchor/Panel_popup_noinven").gameObject;
		
		go.SetActive(true);
		go.transform.Find("LabelText1").gameObject.GetComponent<UILabel>().text = str_m;
		
		// A price of "-1" or "max" skips the price update, so the money label and icon keep their
		// previous values.
		if(nextPrice != "-1" && nextPrice != "max")
		{
			go.transform.Find("LabelMoney").gameObject.GetComponent<UILabel>().text = nextPrice;
			
			// Currency "0" sets the sprite "icon_cash" and any other value sets "icon_gold", on
			// the child named "Sprite (icon_gold)".
			if(nextCurrency == "0")
			{
				go.transform.Find("Sprite (icon_gold)").gameObject.GetComponent<UISprite>().spriteName = "icon_cash";
			}
			else
			{
				go.transform.Find("Sprite (icon_gold)").gameObject.GetComponent<UISprite>().spriteName = "icon_gold";
			}
		}
	}
	
	/// <summary>
	/// Requests asset-bundle reloads of the saved hair, upper and pants costumes onto the current
	/// character model. Only non-empty names are requested, and only when asset bundles are in use.
	/// </summary>
	public static void ReturnOriCos()
	{
		GameObject Actor = null;
		string Gen = string.Empty;
		string g = SharedObject2.GetInstance().CharacterGender;
		
		// Gender "M" uses base_m. Any other value, including null, uses base_w.
		if(g == "M") 
		{
			Actor = GameObject.Find("base_m");
			Gen = "M";
		}
		else 
		{
			Actor = GameObject.Find("base_w");
			Gen = "F";
		}
		
		if(cosSelectInfo.mHairName != string.Empty)
		{
			if(SharedObject2.GetInstance().m_IsAssetBundle)
			{
				// Each part's name is mapped to its 3D costume name by CTotalLoad. The body part
				// and actor are written to shared state just before each load request, so after
				// the method returns they hold the values of the last part requested.
				CTotalLoad totalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
				string name_cos = totalLoad.Get3DCostume(cosSelectInfo.mHairName);
				SharedObject2.GetInstance().selectBodyPart = BodyPart.Hair;
				SharedObject2.GetInstance().ins_actor = Actor;
				GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character",name_cos,-1,0);
			}
		}
		
		if(cosSelectInfo.mUpperName != string.Empty)
		{
			if(SharedObject2.GetInstance().m_IsAssetBundle)
			{
				CTotalLoad totalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
				string name_cos = totalLoad.Get3DCostume(cosSelectInfo.mUpperName);
				SharedObject2.GetInstance().selectBodyPart = BodyPart.Upper;
				SharedObject2.GetInstance().ins_actor = Actor;
				GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character",name_cos,-1,0);
			}
		}
		
		if(cosSelectInfo.mPantsName != string.Empty)
		{
			if(SharedObject2.GetInstance().m_IsAssetBundle)
			{
				CTotalLoad totalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
				string name_cos = totalLoad.Get3DCostume(cosSelectInfo.mPantsName);
				SharedObject2.GetInstance().selectBodyPart = BodyPart.Pants;
				SharedObject2.GetInstance().ins_actor = Actor;
				GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character",name_cos,-1,0);
			}
		}
	}
	
	/// <summary>
	/// Requests an asset-bundle reload of the saved rod onto the current character model when a rod
	/// id is stored and asset bundles are in use. The actor is chosen by the same gender rule as
	/// ReturnOriCos.
	/// </summary>
	public static void ReturnOriEquip()
	{
		GameObject Actor = null;
		string g = SharedObject2.GetInstance().CharacterGender;
		
		if(g == "M") 
		{
			Actor = GameObject.Find("base_m");
		}
		else
		{
			Actor = GameObject.Find("base_w");
		}
		
		if(equipSelectInfo.mRodID != string.Empty)
		{
			if(SharedObject2.GetInstance().m_IsAssetBundle)
			{
				CTotalLoad totalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
				// The rod id is mapped to its 3D equipment name before the load, and the shared
				// body part is set to Rod.
				string Rod_id = totalLoad.Get3DEquip(equipSelectInfo.mRodID);
				SharedObject2.GetInstance().selectBodyPart = BodyPart.Rod;
				SharedObject2.GetInstance().ins_actor = Actor;
				GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character",Rod_id,-1,0);
			}
		}
	}
	
	/// <summary>
	/// Grades "0", "1", "2" and "3" return the text for keys "45", "102", "46" and "47". Any other
	/// grade returns an empty string.
	/// </summary>
	public static string GetGradeNameByGrade(string grade)
	{	
		Hashtable ht_notice = CConvertKorean.KoreaHashTable;
		
		string gradeName = string.Empty;
		
		switch(grade)
		{
		case "0":
			gradeName = ht_notice["45"].ToString();
			break;
		case "1":
			gradeName = ht_notice["102"].ToString();
			break;
		case "2":
			gradeName = ht_notice["46"].ToString();
			break;
		case "3":
			gradeName = ht_notice["47"].ToString();
			break;
		}
		
		return gradeName;
	}
	
	/// <summary>
	/// Maps a grade to its detail icon sprite. Any grade other than "0" to "3" falls back to the
	/// normal icon.
	/// </summary>
	public static string GetGradeDetailIconByGrade(string grade)
	{
		string grade_s = string.Empty;
		
		switch(grade)
		{
		case "3":
			grade_s = "Detail_icon_unique";
			break;
		case "2":
			grade_s = "Detail_icon_rare";
			break;
		case "0":
			grade_s = "Detail_icon_normal";
			break;
		case "1":
			grade_s = "Detail_icon_legend";
			break;
		default:
			grade_s = "Detail_icon_normal";
			break;
		}
		
		return grade_s;
	}
	
	/// <summary>
	/// Same mapping as the detail icon, with list sprite names. Unknown grades also fall back to
	/// the normal one.
	/// </summary>
	public static string GetGradeListGradeByGrade(string grade)
	{
		string grade_s = string.Empty;
		
		switch(grade)
		{
		case "3":
			grade_s = "grade_unique";
			break;
		case "2":
			grade_s = "grade_rare";
			break;
		case "0":
			grade_s = "grade_normal";
			break;
		case "1":
			grade_s = "grade_legend";
			break;
		default:
			grade_s = "grade_normal";
			break;
		}
		
		return grade_s;
	}
	
	/// <summary>
	/// Unlike the two mappings above, an unknown grade returns "itembox_empty" instead of the
	/// normal box.
	/// </summary>
	public static string GetGradeIconByGrade(string grade)
	{
		string grade_s = string.Empty;
		
		switch(grade)
		{
		case "3":
			grade_s = "itembox_unique";
			break;
		case "2":
			grade_s = "itembox_rare";
			break;
		case "0":
			grade_s = "itembox_normal";
			break;
		case "1":
			grade_s = "itembox_legend";
			break;
		default:
			grade_s = "itembox_empty";
			break;
		}
		
		return grade_s;
	}
	
	/// <summary>
	/// Shows the sell amount from shared state as digit sprites in the gold effect, then turns on
	/// the effect camera and sets the shared effect flag.
	/// </summary>
	public static void SetSellCost()
	{
		GameObject cost = GameObject.Find("Gold_effect").transform.Find("Camera").Find("Anchor")
			.Find("Gold_effect").Find("Gold_Value").gameObject;
		
		int sellCost = System.Convert.ToInt32(SharedObject2.GetInstance().m_SellCost);
		
		// Each variable holds the amount divided by a power of ten. For 12345: ones is 1234, tens
		// is 123, hundreds is 12 and thousands is 1. The "% 10" below keeps only the last digit of
		// each.
		int ones = sellCost / 10;
		int tens = sellCost / 100;
		int hundreds = sellCost / 1000;
		int thousands = sellCost / 10000;
		
		cost.transform.Find("Gold_1").gameObject.SetActive(false);
		cost.transform.Find("Gold_10").gameObject.SetActive(false);
		cost.transform.Find("Gold_100").gameObject.SetActive(false);
		cost.transform.Find("Gold_1000").gameObject.SetActive(false);
		cost.transform.Find("Gold_10000").gameObject.SetActive(false);
		
		// The highest non-zero quotient decides how many digit sprites appear. 12345 lights all
		// five sprites as 1, 2, 3, 4, 5. 345 reaches the tens branch and lights three sprites as
		// 3, 4, 5.
		if(thousands != 0)
		{
			cost.transform.Find("Gold_10000").gameObject.SetActive(true);
			cost.transform.Find("Gold_1000").gameObject.SetActive(true);
			cost.transform.Find("Gold_100").gameObject.SetActive(true);
			cost.transform.Find("Gold_10").gameObject.SetActive(true);
			cost.transform.Find("Gold_1").gameObject.SetActive(true);
			
			cost.transform.Find("Gold_10000").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + thousands;
			cost.transform.Find("Gold_1000").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + hundreds % 10;
			cost.transform.Find("Gold_100").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + tens % 10;
			cost.transform.Find("Gold_10").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + ones % 10;
			cost.transform.Find("Gold_1").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + sellCost % 10 ;
		}
		else if(hundreds != 0)
		{
			cost.transform.Find("Gold_1000").gameObject.SetActive(true);
			cost.transform.Find("Gold_100").gameObject.SetActive(true);
			cost.transform.Find("Gold_10").gameObject.SetActive(true);
			cost.transform.Find("Gold_1").gameObject.SetActive(true);
			
			cost.transform.Find("Gold_1000").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + hundreds;
			cost.transform.Find("Gold_100").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + tens % 10;
			cost.transform.Find("Gold_10").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + ones % 10;
			cost.transform.Find("Gold_1").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + sellCost % 10;
		}
		else if(tens != 0)
		{
			cost.transform.Find("Gold_100").gameObject.SetActive(true);
			cost.transform.Find("Gold_10").gameObject.SetActive(true);
			cost.transform.Find("Gold_1").gameObject.SetActive(true);
			
			cost.transform.Find("Gold_100").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + tens;
			cost.transform.Find("Gold_10").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + ones % 10 ;
			cost.transform.Find("Gold_1").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + sellCost % 10 ;
		}
		else if(ones != 0)
		{
			cost.transform.Find("Gold_10").gameObject.SetActive(true);
			cost.transform.Find("Gold_1").gameObject.SetActive(true);
			
			cost.transform.Find("Gold_10").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + ones;
			cost.transform.Find("Gold_1").gameObject.GetComponent<UISprite>().spriteName = "font_level_" + sellCost % 10 ;
		}
		
		// The camera is switched on after the digits are set, and the shared effect flag is raised
		// last.
		GameObject.Find("Gold_effect").transform.Find("Camera").gameObject.SetActive(true);	 
		
		SharedObject2.GetInstance().m_SellCostEffect = true;
	}

	/// <summary>
	/// Fills an item detail view from a shop record. With packageDetail it uses the panel inside
	/// the package UI, otherwise the item info popup, whose camera is switched on. It writes name
	/// and level, a durability section, the item icon and grade visuals, copies the stat values
	/// into CCharacterStatusInfo.Operand, and then has CCharacterStatusInfo build the stat grid.
	/// </summary>
	public static void SetItemDetailInfo(MyShopDetailInfo info,bool packageDetail)
	{
		Hashtable ht_notice = CConvertKorean.KoreaHashTable;
		
		string grade = string.Empty;
		string itemBG = string.Empty;
		GameObject panel = null;


		if(packageDetail)
		{
			panel = GameObject.Find("UI Root (Package)").transform.Find("Camera/Anchor/Panel_Package/Panel_Package_ItemInfo").gameObject;
			panel.SetActive(true);
		}
		else
		{
			GameObject.Find("Popup_Item_Info").transform.Find("Camera").gameObject.SetActive(true);
			
			panel = GameObject.Find("Popup_Item_Info").transform.Find("Camera/Anchor/Panel_Package_popup3").gameObject;
		}
		
		panel.transform.Find("Myinfo_itemblock_supply").Find("LabelItemName").gameObject.GetComponent<UILabel>().text = info.KName;
		panel.transform.Find("Myinfo_itemblock_supply").Find("LabelNowLv").gameObject.GetComponent<UILabel>().text = info.NeedLV;
		
			// For parts "1" to "3", the package view hides the current and max labels and reuses
			// the slash label to show the max value. Other parts show a max/max pair such as
			// "100/100". The popup view only swaps the durability caption between keys "89" and
			// "88".
			if(info.m_Parts == "1" || info.m_Parts == "2" || info.m_Parts == "3")
			{
				if(!packageDetail)
				{
					panel.transform.Find("PanelDur").Find("durname").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["89"].ToString();

				}
				else
				{
					panel.transform.Find("PanelDur").Find("MaxDur").gameObject.SetActive(false);
					panel.transform.Find("PanelDur").Find("NowDur").gameObject.SetActive(false);
					panel.transform.Find("PanelDur").Find("DurSlash").gameObject.GetComponent<UILabel>().text = info.MaxDur;
				}			
			}
			else
			{
				if(!packageDetail)
				{
					panel.transform.Find("PanelDur").Find("durname").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["88"].ToString();
				}
				else
				{
					panel.transform.Find("PanelDur").Find("MaxDur").gameObject.SetActive(true);
					panel.transform.Find("PanelDur").Find("NowDur").gameObject.SetActive(true);
					panel.transform.Find("PanelDur").Find("MaxDur").gameObject.GetComponent<UILabel>().text = info.MaxDur;
					panel.transform.Find("PanelDur").Find("NowDur").gameObject.GetComponent<UILabel>().text = info.MaxDur;
					panel.transform.Find("PanelDur").Find("DurSlash").gameObject.GetComponent<UILabel>().text = "/";	
				}
			}
			
		// The icon comes from the shared currentItemID, not from info, so that id must already be
		// set for this item. Passing "0" as the quantity keeps " X n" off the name label SetIcon
		// writes.
		SetIcon(panel.transform.FindChild("Myinfo_itemblock_supply").gameObject,SharedObject2.GetInstance().currentItemID,"0");
		
		// Grades "0" to "3" set both the text and the box sprite. Any other grade leaves both
		// empty.
		switch(info.Grade)
		{
		case "0":
			grade = ht_notice["45"].ToString();
			itemBG = "itembox_normal";
			break;
		case "1":
			grade = ht_notice["102"].ToString();
			itemBG = "itembox_legend";
			break;
		case "2":
			grade = ht_notice["46"].ToString();
			itemBG = "itembox_rare";
			break;
		case "3":
			grade = ht_notice["47"].ToString();
			itemBG = "itembox_unique";
			break;
		}

		// The package view sets the box on the "Sprite (itembox_normal)" child. The popup uses
		// Panel/Box and also fills the grade label.
		if(packageDetail)
		{
			panel.transform.Find("Myinfo_itemblock_supply").Find("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = itemBG;
			panel.transform.Find("Myinfo_itemblock_supply/SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GetGradeDetailIconByGrade(info.Grade);
		}
		else
		{
			panel.transform.Find("Panelrare").Find("Label_rare").gameObject.GetComponent<UILabel>().text = grade;
			panel.transform.Find("Myinfo_itemblock_supply").Find("Panel").Find("Box").gameObject.GetComponent<UISprite>().spriteName = itemBG;
			panel.transform.Find("Myinfo_itemblock_supply/SpriteGrade").gameObject.GetComponent<UISprite>().spriteName = GetGradeDetailIconByGrade(info.Grade);
		}

		// The stat values are written to the static Operand before ShowDetailInfo runs, which gets
		// the STAT and TEXT grids by reference.
		CCharacterStatusInfo.Operand.Atk = info.Atk;
		CCharacterStatusInfo.Operand.m_ReelSpeed = info.m_ReelSpeed;
		CCharacterStatusInfo.Operand.m_TensionRecovery = info.m_TensionRecovery;
		CCharacterStatusInfo.Operand.m_FishTime = info.m_FishTime;


		CCharacterStatusInfo.Operand.Cri_Per = info.CriPer;
		CCharacterStatusInfo.Operand.Gold_Per = info.GoldPer;
		CCharacterStatusInfo.Operand.Exp_Per = info.ExpPer;

		CCharacterStatusInfo.Operand.m_ItemDesc = info.Desc;
		CCharacterStatusInfo.Operand.m_Ability = info.m_Ability;

		GameObject statusGrid = panel.transform.FindChild("Window Root1").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").
			FindChild("STAT").gameObject;

		GameObject statusTitlGrid = panel.transform.FindChild("Window Root1").FindChild("UIPanel (Clipped View)").FindChild("UIGrid").
			FindChild("TEXT").gameObject;

		CCharacterStatusInfo.ShowDetailInfo(ref statusGrid,ref statusTitlGrid);
	}
	
	/// <summary>
	/// Sets the item-space background sprite for grades "0" to "3". Any other grade sets an empty
	/// sprite name.
	/// </summary>
	public static void SetGloblaItemGradeBox(GameObject obj, string gradeName)
	{
		string itemBG = string.Empty;
		
		switch(gradeName)
		{
		case "0":
			itemBG = "itembox_normal";
			break;
		case "1":
			itemBG = "itembox_legend";
			break;
		case "2":
			itemBG = "itembox_rare";
			break;
		case "3":
			itemBG = "itembox_unique";
			break;
		}
		
		obj.transform.FindChild("Sprite (Event_bg_Itemspace)").gameObject.GetComponent<UISprite>().spriteName = itemBG;
	}

	/// <summary>
	/// Requests an asset-bundle load of a rod onto the character for a shop preview. Gender "M"
	/// uses base_m and "F" uses base_w. Any other value leaves the actor null.
	/// </summary>
	public static void SetEquipItemPreViewInShop(string rodID)
	{
		GameObject Actor = null;
		
		if(SharedObject2.GetInstance().CharacterGender == "M") 
		{
			Actor = GameObject.Find("base_m");
		}
		else if(SharedObject2.GetInstance().CharacterGender == "F")
		{
			Actor = GameObject.Find("base_w");
		}

		if(SharedObject2.GetInstance().m_IsAssetBundle)
		{
			CTotalLoad totalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
			Debug.Log("rodID : " + rodID);
			string Rod_id = totalLoad.Get3DEquip(rodID);
			SharedObject2.GetInstance().selectBodyPart = BodyPart.Rod;
			SharedObject2.GetInstance().ins_actor = Actor;
			Debug.Log("Rod3DName : " + Rod_id);
			GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character",Rod_id,-1,0);
		}
	}

	/// <summary>
	/// Requests an asset-bundle load of a costume part onto the character for a shop preview. The
	/// actor is chosen by the same gender rule as the rod preview.
	/// </summary>
	public static void SetCostumItemPreViewInShop(string itemName, string parts)
	{
		GameObject Actor = null;
		
		if(SharedObject2.GetInstance().CharacterGender == "M") 
		{
			Actor = GameObject.Find("base_m");
		}
		else if(SharedObject2.GetInstance().CharacterGender == "F")
		{
			Actor = GameObject.Find("base_w");
		}
		
		if(SharedObject2.GetInstance().m_IsAssetBundle)
		{
			CTotalLoad totalLoad = GameObject.Find("SceneManager").GetComponent<CTotalLoad>();
			string name = totalLoad.Get3DCostume(itemName);
			
			// Parts "5", "6" and "7" set hair, upper or pants. Any other part leaves the shared
			// body part at its previous value before the load is requested.
			switch(parts)
			{
			case "5":
				SharedObject2.GetInstance().selectBodyPart = BodyPart.Hair;
				break;
			case "6":
				SharedObject2.GetInstance().selectBodyPart = BodyPart.Upper;
				break;
			case "7":
				SharedObject2.GetInstance().selectBodyPart = BodyPart.Pants;			
				break;
			}
			
			SharedObject2.GetInstance().ins_actor = Actor;
			GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Character",name,-1,0);
		}
	}
	
	/// <summary>
	/// Returns an item's display name. Null or empty ids get the text for key "150". "enchant" gets
	/// key "149". Other ids are searched in the equip, use, bait and costume tables, in that order.
	/// An id found in none of them also gets key "149".
	/// </summary>
	public static string GetItemNameByItemID(string itemID)
	{
		Hashtable ht_eq = SharedObject2.GetInstance().HashTableEquip;
		Hashtable ht_use = SharedObject2.GetInstance().HashTableUse;
		Hashtable ht_bait = SharedObject2.GetInstance().HashTableBait;
		Hashtable ht_cos = SharedObject2.GetInstance().HashTableCos;
		
		List<EquipInfo> eqList = SharedObject2.GetInstance().equipList;
		List<UseInfo> useList = SharedObject2.GetInstance().useList;
		List<BaitInfo> baitList = SharedObject2.GetInstance().baitList;
		List<CostumeInfo> cosList = SharedObject2.GetInstance().costumeList;
		
		if(itemID == null || itemID == string.Empty)
		{
			Hashtable ht_notice = CConvertKorean.KoreaHashTable;
			
			return ht_notice["150"].ToString();
		}
		else if(itemID == "enchant")
		{
			Hashtable ht_notice = CConvertKorean.KoreaHashTable;
			
			return ht_notice["149"].ToString();
		}
		else if(ht_eq.Contains(itemID))
		{
			
			int k = System.Convert.ToInt32(ht_eq[itemID]);
			return eqList[k].K_Name;
		}
		else if(ht_use.Contains(itemID))
		{
			int k = System.Convert.ToInt32(ht_use[itemID]);	
			return useList[k].K_Name;
		}		
		else if(ht_bait.Contains(itemID))
		{
			int k = System.Convert.ToInt32(ht_bait[itemID]);					
			return baitList[k].K_Name;
		}		
		else if(ht_cos.Contains(itemID))
		{
			int k = System.Convert.ToInt32(ht_cos[itemID]);					
			return cosList[k].K_Name;
		}
		else
		{
			Hashtable ht_notice = CConvertKorean.KoreaHashTable;
			
			string returnString = ht_notice["149"].ToString();
			return returnString;
		}
	}
	
	/// <summary>
	/// Shows the grade effect on the new-item popup. Grades "0" and "2" share the basic effect, "1"
	/// uses legend and "3" uses unique, and any other grade shows none. When a LuckData object
	/// exists, the one-more button is shown for currency "0" and hidden otherwise.
	/// </summary>
	public static void ShowNewItemPopUp(string grade)
	{
		Debug.Log("########################### ShowNewItemPopUp () ##############################");
		
		GameObject obj = GameObject.Find("Popup_NewItem").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_Enchant_success").gameObject;
		
		obj.transform.FindChild("Panel_Effect").gameObject.SetActive(false);
		obj.transform.FindChild("Panel_Effect_legend").gameObject.SetActive(false);
		obj.transform.FindChild("Panel_Effect_unique").gameObject.SetActive(false);
		
		switch(grade)
		{
		case "0":
			obj.transform.FindChild("Panel_Effect").gameObject.SetActive(true);
			break;
		case "1":
			obj.transform.FindChild("Panel_Effect_legend").gameObject.SetActive(true);
			break;
		case "2":
			obj.transform.FindChild("Panel_Effect").gameObject.SetActive(true);
			break;
		case "3":
			obj.transform.FindChild("Panel_Effect_unique").gameObject.SetActive(true);
			break;
		}
		
		Hashtable ht_notice = CConvertKorean.KoreaHashTable;
		

		if(GameObject.Find("LuckData") != null)
		{
			LuckItemInfoData info = GameObject.Find("LuckData").GetComponent<LuckItemInfoData>();
			
			GameObject LocalUseButton = obj.transform.FindChild("bt2_OneMore").gameObject;
			
			if(LocalUseButton != null)
			{
				if(info.m_LuckPrice.m_Currency == "0")
				{
					LocalUseButton.SetActive(true);
			
					// The sale line puts the percent and the localized text on two lines. A
					// sale_per of "20" starts the label with "20%".
					LocalUseButton.transform.FindChild("Sale_per").GetComponent<UILabel>().text = info.sale_per + "%" + "\r\n" +ht_notice["170"].ToString();
					LocalUseButton.transform.FindChild("One_More_Price").GetComponent<UILabel>().text = info.cost;
				}
				else
				{
					LocalUseButton.SetActive(false);
				}
			}
		}
	}
	
	/// <summary>
	/// Adds thousands separators to a numeric string. Text that already contains a comma, an empty
	/// string or a single space is returned unchanged. The group separator follows the current
	/// culture.
	/// </summary>
	public static string LetMoneyTYPE(string Num)
	{
		if(Num.Contains(","))
			return Num;
		
		if(Num == string.Empty)
		{
			return Num;
		}
		if(Num == " ")
		{
			return Num;
		}
		
		string returnStr = string.Empty;
		
		// Only the integer part is formatted and the first fractional segment is rejoined, so
		// "1234567.89" becomes "1,234,567.89".
		if(Num.Contains("."))
		{
			char[] Dstr = new char[]{'.'};
			string[] strArray = Num.Split(Dstr);
			
			string perStr = string.Format("{0:#,0}",int.Parse(strArray[0]));				
			string peroStr = string.Format("{0}.{1}",perStr,strArray[1]);
			
			return peroStr;
		}
		else
		{
			bool red = Num.StartsWith("[");
			
			string perStr2;
			
			// A leading "[" makes the first eight characters get cut off before parsing.
			// "[xxxxxx]12345" parses "12345", and only the formatted number "12,345" is returned.
			if(red)
			{
				returnStr = Num.Remove(8);
				perStr2 = Num.Remove(0,8);
			}
			else
			{
				returnStr = string.Empty;
				perStr2 = Num;
			}	
			
			// int.Parse throws FormatException on non-digit text and OverflowException above int's
			// range, for example on "3000000000".
			string perStr_0 = string.Format("{0:#,0}",int.Parse(perStr2));
			string peroStr_0 = string.Format("{0}",perStr_0);
			
			return (peroStr_0);
		}
	}

	
	/// <summary>
	/// Hides the second basic popup's camera if it is currently active, then shows the basic popup
	/// with the localized text for the given key. A key missing from the table makes the Hashtable
	/// indexer return null, and ToString then throws NullReferenceException.
	/// </summary>
	public static void LocalLanguagePopup(string number)
	{
		if(GameObject.Find("Popup_Basic_2/Camera") != null)
		{
			GameObject.Find("Popup_Basic_2/Camera").SetActive(false);
		}
		
		Hashtable ht_notice = CConvertKorean.KoreaHashTable;
		
		GameObject obj = GameObject.Find("Popup_Basic").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_a-1").gameObject;
		
		GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().CameraObj.SetActive(true);
		GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().txt.GetComponent<UILabel>().text = ht_notice[number].ToString();
	}


	private static Dictionary<string, int> hb;
	private static Dictionary<string, int> hc;
	private static Dictionary<string, int> hd;
	private static Dictionary<string, int> he;
	private static Dictionary<string, int> hf;
	private static Dictionary<string, int> hg;
	private static Dictionary<string, int> hj;
	private static Dictionary<string, int> hk;
	private static Dictionary<string, int> hl;
	private static Dictionary<string, int> hm;
	private static Dictionary<string, int> hn;
	private static Dictionary<string, int> ho;
	private static bool showbanner = false;

}
