using UnityEngine;
using Xunit;

public class ItemTests
{
	/// <summary>The my-info scene's "MyInfoManager" (its Start is the scene's, not the job's) with the item grid, the stat panel and the tabs.</summary>
	static cMyRoomPanel MyRoom()
	{
		ShopScene.Scene();
		Game.Add<Animation>("Male/base_m");
		Game.Add<Animation>("Female/base_w");
		cMyRoomPanel room = Game.Add<cMyRoomPanel>("MyInfoManager");
		room.enabled = false;
		room.m_ItemPenalParent = Game.Add<UIGrid>("UI/ItemList").gameObject;
		ShopScene.StatPanel();
		foreach (string tab in new[] { "Equip", "Costume", "Skill", "UseItem", "Coupon" })
		{
			Game.Obj("Panel_tap/" + tab + "Select");
			Game.Obj("Panel_tap/" + tab + "NoSelect");
		}
		foreach (string text in new[] { "equipment", "cloth", "skill", "supplies", "coupon" })
		{
			Game.Obj("Panel_tap/Sprite (txt_" + text + "_on)");
			Game.Obj("Panel_tap/Sprite (txt_" + text + "_off)");
		}
		return room;
	}

	const string Eq = "UI/Camera/PanelpopupEq/";

	/// <summary>The item detail popup "UI/Camera/PanelpopupEq" (the room's oPanelPopup1) and "MyInfoDetail", which fills it.</summary>
	static void DetailPopup(cMyRoomPanel room)
	{
		room.oPanelPopup1 = Game.Obj("UI/Camera/PanelpopupEq");
		Game.Add<CEquipDetailInfo>("MyInfoDetail");
		foreach (string sprite in new[] { "SpriteAcc", "SpriteBait", "SpriteEtc", "SpriteFishinggut", "SpriteFloat", "SpriteGbait", "SpriteHair", "SpritePants",
			"SpriteRod", "SpriteUpper", "SlicedSprite (bg_itemspace)", "SpriteGrade", "Icon_repair", "Sprite (txt_mine)", "Sprite (Icon_Synth_Star)" })
			Game.Add<UISprite>(Eq + "Myinfo_itemblock_equip/" + sprite);
		foreach (string label in new[] { "Myinfo_itemblock_equip/LabelLV", "Myinfo_itemblock_equip/Enchant", "Myinfo_itemblock_equip/LabelDesc", "Button_wear/Label",
			"ButtonRepair/Label_gold", "Panelrare/Label_rare", "Sell_value/Label", "Button_upcloth/Label_num", "Button_up/Label_gold", "Button_up/Label_coupon",
			"PanelDur/NowDur", "PanelDur/MaxDur", "PanelDur/durname", "PanelDur/DurSlash" })
			Game.Label(Eq + label);
		Game.Obj(Eq + "Button_sell");
		Game.Add<UISprite>(Eq + "ButtonSynth/Background");
		ShopScene.DetailGrid(Eq + "Window Root1/UIPanel (Clipped View)/UIGrid");
	}

	static string Label(string path) { return GameObject.Find(path).GetComponent<UILabel>().text; }

	// Job 20: my info / inventory - the equipment tab lists my unequipped items as tiles; a tile opens the detail of its
	// kind with Wear and Sell offered; wearing refreshes the worn slots, selling the lists. The consumables tab lists my
	// unequipped consumables: a tile's detail, wearing and selling it, and buying slots from the tab's expansion tile;
	// the coupons tab.
	[Fact]
	public void MyInfoListsMyItemsAndSellsOne()
	{
		cMyRoomPanel room = MyRoom();
		DetailPopup(room);
		Game.Add<CUseDetailInfo>("MyInfoDetail");
		for (int i = 1; i <= 5; i++) typeof(cMyRoomPanel).GetField("m_IconGrade" + i).SetValue(room, Game.Add<UISprite>("UI/IconGrade" + i).gameObject);
		ShopScene.WornSlots("UI/m_ItemPenal", "Rod Rod Float Float Hair Hair Upper Upper Pants Pants Acc Accessory FishingGut Fishinggut Bait Bait Gbait Gbait");
		foreach (string slot in new[] { "Rod", "Float", "Hair", "Upper", "Pants", "Acc", "FishingGut", "Bait", "Gbait" })
			typeof(cMyRoomPanel).GetField("m_ItemPenal" + slot).SetValue(room, GameObject.Find("UI/m_ItemPenal" + slot));
		room.OEquip = GameObject.Find("Panel_tap/EquipSelect");
		room.OUse = GameObject.Find("Panel_tap/UseItemSelect");
		room.OCos = GameObject.Find("Panel_tap/CostumeSelect");
		room.OSkill = GameObject.Find("Panel_tap/SkillSelect");
		Game.Obj("Tutorial/Camera/Anchor/Item_Enchant/Enchant3");
		const string MyPopup = "MyInfoUIPopup/Camera/Anchor/Panel/MyInfoPopup/";
		GameObject sold = Game.Obj(MyPopup + "Panel_popupSell2");
		GameObject sell = Game.Obj(MyPopup + "Panel_popupSell1/Button_sell");
		sell.AddComponent<CMyInfoSellItem>();
		Game.Add<CMyInfoPopup>(MyPopup.TrimEnd('/')).BuyMenu = Game.Obj(MyPopup + "Panel_popupBuy1");
		GameObject buy = Game.Obj(MyPopup + "Panel_popupBuy1/Button_ok");
		buy.AddComponent<CMyInfoBuyInven>();
		GameObject bought = Game.Obj("Popup_NoInven/Camera/Anchor/Panel_popup_noinven2");
		foreach (GameObject popup in new[] { sold, bought, buy.transform.parent.gameObject }) popup.SetActive(false);
		SharedObject2 so = SharedObject2.GetInstance();

		GameObject.Find("Panel_tap/EquipNoSelect").AddComponent<cMenuSelect>().SendMessage("OnClick");
		Assert.True(ShopScene.Answered());
		Assert.Equal(0, so.m_MyRoomClickMenuIndex);
		Transform tile = room.m_ItemPenalParent.transform.FindChild("100_A0002_0_rod_2"); // the equipped rod (seq 1) is in its slot
		Assert.Equal("Gold Rod", tile.FindChild("LabelDesc").GetComponent<UILabel>().text);
		Assert.Equal("icon_rod_2", tile.FindChild("ItemRod").GetComponent<UISprite>().spriteName);
		Assert.False(tile.FindChild("Sprite (icon_max)").gameObject.activeSelf); // an enchanted item, not a fully grown one
		Assert.Equal(1 + 18 + 1, room.m_ItemPenalParent.transform.childCount); // the tile, the empty slots of 20, the expansion

		tile.SendMessage("OnClick");
		Assert.True(ShopScene.Answered());
		Assert.Equal("7", so.SelectItemSeq);
		Assert.True(GameObject.Find(Eq + "Myinfo_itemblock_equip/SpriteRod").activeSelf);
		Assert.True(GameObject.Find(Eq + "Button_sell").activeSelf);
		Assert.Equal("300", Label(Eq + "Sell_value/Label"));

		GameObject.Find(Eq + "Button_wear").SendMessage("OnClick"); // the WearEquip the detail put there
		Assert.Contains("\"7\"", Game.Pending("myitem_equip"));
		Assert.True(ShopScene.Answered()); // then equip_info fills the worn slots
		Assert.Equal("1", room.m_ItemPenalRod.GetComponent<ClickMyEquipItemDetail>().m_ItemSeqNum);
		Assert.Equal("icon_rod_1", room.m_ItemPenalRod.transform.FindChild("Item/ItemRod").GetComponent<UISprite>().spriteName);

		sell.SendMessage("OnClick");
		Assert.Contains(so.m_SendPacketList, p => p.m_ReqID == "myitem_sell" && p.m_PackData.Contains("\"7\""));
		Assert.True(Game.RunUntil(() => sold.activeSelf));
		Assert.Equal("-1", so.SelectItemSeq);
		Assert.Equal("itembox_normal", room.m_IconGrade1.GetComponent<UISprite>().spriteName);
		Assert.Contains(so.m_SendPacketList, p => p.m_ReqID == "myitem_list");
		Assert.True(ShopScene.Answered());

		// The consumables tab: the shrimp, the only consumable not worn, its detail, wearing and selling it.
		GameObject.Find("Panel_tap/UseItemNoSelect").AddComponent<cMenuSelect>().SendMessage("OnClick");
		Assert.True(ShopScene.Answered());
		Assert.Equal(3, so.m_MyRoomClickMenuIndex);
		Assert.Equal(1 + 17 + 1, room.m_ItemPenalParent.transform.childCount); // the tile, the empty slots of 20, the expansion
		Transform shrimp = room.m_ItemPenalParent.GetComponentsInChildren<CPrefabInfo>()[0].transform;
		Assert.Equal("Shrimp", shrimp.FindChild("LabelDesc").GetComponent<UILabel>().text);
		Assert.Equal("5", shrimp.FindChild("DurSlash").GetComponent<UILabel>().text);
		shrimp.SendMessage("OnClick");
		Assert.Contains("\"102\"", Game.Pending("myitem_supply_info"));
		Assert.True(ShopScene.Answered());
		Assert.Equal("Shrimp", Label(Eq + "Myinfo_itemblock_equip/LabelDesc"));
		Assert.Equal("icon_bait_102", GameObject.Find(Eq + "Myinfo_itemblock_equip/SpriteBait").GetComponent<UISprite>().spriteName);
		Assert.Equal("10", Label(Eq + "Sell_value/Label"));
		GameObject.Find(Eq + "Button_wear").SendMessage("OnClick");
		Assert.Contains("\"102\"", Game.Pending("myitem_equip_supply"));
		Assert.True(ShopScene.Answered());
		sell.SendMessage("OnClick");
		Assert.Contains("\"102\"", Game.Pending("myitem_sell_supply"));
		Assert.True(ShopScene.Answered());
		Assert.Equal("-1", so.SelectItemSeq);

		// The expansion tile opens the buy popup, whose OK buys slots of the tab shown.
		room.m_ItemPenalParent.transform.FindChild("zzz9").SendMessage("OnClick");
		Assert.True(buy.activeInHierarchy);
		buy.SendMessage("OnClick");
		Assert.Contains("\"ctg\":\"1\"", Game.Pending("myitem_slot_purchase").Replace(" ", ""));
		Assert.True(ShopScene.Answered());
		Assert.True(bought.activeSelf);
		Assert.False(buy.activeInHierarchy);

		// The coupons tab: no coupons, five empty blocks.
		GameObject.Find("Panel_tap/CouponNoSelect").AddComponent<cMenuSelect>().SendMessage("OnClick");
		Assert.True(ShopScene.Answered());
		Assert.Equal(4, so.m_MyRoomClickMenuIndex);
		Assert.Equal(5, room.m_ItemPenalParent.transform.childCount);

		// The costume tab with no costumes: the empty list is taken and the tab shown.
		GameObject.Find("Panel_tap/CostumeNoSelect").AddComponent<cMenuSelect>().SendMessage("OnClick");
		string list = Game.ReplyFile("myitem_list");
		ScreenObjects.Reply("myitem_list", list.Substring(0, list.IndexOf("[") + 1) + list.Substring(list.IndexOf("],\"curr_slot_info\"")));
		Assert.Equal(1, so.m_MyRoomClickMenuIndex);
		Assert.True(room.OCos.activeSelf);
	}

	// Job 13: the in-game inventory, in the game scene readied after job 9's stage entry - a part's slot (SelectInventoryItem, its row prefab bound from Resources as the scene
	// binds it) lists my items of that part in rows; a row's click shows its item in the inventory's popup and asks for
	// the item's detail. The bait slot lists my baits: a bait's detail, wearing and taking it off.
	[Fact]
	public void IngameInventoryListsMyRodsAndARowShowsItsItem()
	{
		IngameScene.Ready(IngameScene.Start());
		const string eq = "UI Root (2D)/Camera_ui/Anchor/PanelpopupEq/";
		Game.Obj(eq + "Button_wear");
		Game.Label(eq + "ButtonRepair/Label_gold");
		InvenList inven = Game.Add<InvenList>("InvenList");
		inven.Popup = Game.Obj(eq + "Myinfo_itemblock_equip");
		foreach (string part in new[] { "ItemRod", "ItemFloat", "ItemBait", "ItemGbait", "ItemFishinggut", "ItemHair", "ItemUpper", "ItemPants", "ItemAccessory", "ItemSkill", "SpriteGrade", "Sprite (txt_mine)", "SlicedSprite (bg_itemspace)", "Sprite (Icon_Synth_Star)" })
			Game.Add<UISprite>(eq + "Myinfo_itemblock_equip/" + part);
		Game.Label(eq + "Myinfo_itemblock_equip/LabelDesc");
		Game.Label(eq + "Myinfo_itemblock_equip/LabelLV");
		inven.now = Game.Label(eq + "PanelDur/NowDur").gameObject;
		inven.slash = Game.Label(eq + "PanelDur/DurSlash").gameObject;
		inven.max = Game.Label(eq + "PanelDur/MaxDur").gameObject;
		inven.Text = Game.Label(eq + "Label_desc").gameObject;
		inven.State = Game.Obj(eq + "PanelStat");
		for (int i = 0; i < 10; i++) { Game.Label(eq + "PanelStat/LabelStat" + i); Game.Label(eq + "PanelStat/LabelStatValue" + i); }
		foreach (string part in new[] { "Panelrare/Label_rare", "Myinfo_itemblock_equip/LabelLVFix", "Myinfo_itemblock_equip/Enchant", "Button_upcloth" }) Game.Label(eq + part);
		SelectInventoryItem slot = Game.Add<SelectInventoryItem>("UI Root (2D)/Camera_ui/Anchor/PanelItem/PanelRod");
		slot.m_Ctg = "0";
		slot.m_Grid = Game.Add<UIGrid>("UI Root (2D)/Camera_ui/Anchor/PanelItem/List").gameObject;
		slot.m_ItemPrefab = (GameObject)Resources.Load("2D/Prefebs/Ingame_itemblock");

		slot.SendMessage("OnClick");
		Assert.True(ShopScene.Answered());
		EngineLoop.RunFrame(); // the rows' Start
		Transform rows = slot.m_Grid.transform;
		Assert.Equal(new[] { "A0002_0_rod_2", "A0001_0_rod_1" }, new[] { rows.GetChild(0).name, rows.GetChild(1).name }); // MyItemdataSetting's order

		rows.FindChild("A0002_0_rod_2").SendMessage("OnClick");
		Assert.Equal("Gold Rod", Label(eq + "Myinfo_itemblock_equip/LabelDesc"));
		Assert.True(GameObject.Find(eq + "Myinfo_itemblock_equip/ItemRod").activeSelf);
		Assert.Equal("icon_rod_2", GameObject.Find(eq + "Myinfo_itemblock_equip/ItemRod").GetComponent<UISprite>().spriteName);
		Assert.Equal("100", Label(eq + "PanelDur/MaxDur"));
		Assert.Contains("\"7\"", Game.Pending("myitem_info"));
		Assert.True(ShopScene.Answered()); // the detail reply fills the popup's stat rows
		Assert.Equal("20", Label(eq + "PanelStat/LabelStatValue0"));
		Assert.False(inven.State.transform.FindChild("LabelStat1").gameObject.activeSelf);

		// The bait slot's consumables in the same list; the shrimp's detail.
		SelectInventoryItem baits = Game.Add<SelectInventoryItem>("UI Root (2D)/Camera_ui/Anchor/PanelItem/PanelBait");
		baits.m_Ctg = "2";
		baits.m_IsSupply = true;
		baits.m_Grid = slot.m_Grid;
		baits.m_ItemPrefab = slot.m_ItemPrefab;
		baits.SendMessage("OnClick");
		Assert.True(ShopScene.Answered());
		EngineLoop.RunFrame();
		Assert.Equal(new[] { "101", "102" }, new[] { rows.GetChild(0).name, rows.GetChild(1).name });
		rows.FindChild("102").SendMessage("OnClick");
		Assert.Equal("Shrimp", Label(eq + "Myinfo_itemblock_equip/LabelDesc"));
		Assert.Equal("5", Label(eq + "PanelDur/DurSlash"));
		Assert.Contains("\"102\"", Game.Pending("myitem_supply_info"));
		Assert.True(ShopScene.Answered());
		Assert.Equal(CConvertKorean.KoreaHashTable["102"], Label(eq + "Panelrare/Label_rare"));
		Assert.False(inven.Popup.transform.FindChild("Enchant").gameObject.activeSelf); // a consumable is not enchanted

		// The popup's wear button (InvenItemEquip) and take-off button (ClickIngameUnWear).
		Game.Obj(eq + "Button_wear").AddComponent<InvenItemEquip>().SendMessage("OnClick");
		Assert.Contains("\"102\"", Game.Pending("myitem_equip_supply"));
		Assert.True(ShopScene.Answered());
		Game.Obj(eq + "Button_wearoff").AddComponent<ClickIngameUnWear>().SendMessage("OnClick");
		Assert.Contains("\"102\"", Game.Pending("myitem_unequip_supply"));
		Assert.True(ShopScene.Answered());
		Assert.False(SharedObject2.GetInstance().m_GBaitUnWear); // the reply hides the chum slot (PanelGbait)
	}

	const string Popup = "MyInfoUIPopup/Camera/Anchor/Panel/MyInfoPopup/";

	/// <summary>The enchant popups: "popup_Enchant_Item" (EnchantInfo, the stat rows, the icons) and "popup_Enchant_Progress".</summary>
	static EnchantInfo EnchantPopups()
	{
		string item = Popup + "popup_Enchant_Item/";
		EnchantInfo info = Game.Add<EnchantInfo>(Popup + "popup_Enchant_Item");
		foreach (string label in new[] { "text_Item_name", "text_Item_nameAfter", "Panel_Mycoupon/Label_num", "BeforeLv", "AfterLv", "GoldNum", "CashNum" })
			Game.Label(item + label);
		for (int i = 1; i <= 7; i++)
		{
			foreach (string row in new[] { "Before_Stat_", "Before_value_" }) Game.Label(item + "Panel_Stat_Before/Grid/" + row + i);
			foreach (string row in new[] { "After_Stat_", "After_value_", "After_IncPer_" }) Game.Label(item + "Panel_Stat_Next/Grid/" + row + i);
		}
		foreach (string icon in new[] { "ItemRod", "ItemFloat", "ItemHair", "ItemUpper", "ItemPants", "ItemAccessory", "ItemSkill" })
		{
			Game.Add<UISprite>(item + "ItemIcon/" + icon);
			Game.Add<UISprite>(item + "ItemIconNext/" + icon);
		}
		foreach (string icon in new[] { "ItemRod", "ItemFloat", "ItemHair", "ItemUpper", "ItemPants", "ItemAccesory", "ItemSkill", "Sprite (itembox_normal)" })
			Game.Add<UISprite>(Popup + "popup_Enchant_Progress/Panel_Item/" + icon);
		Game.Label(Popup + "popup_Enchant_Progress/text_StageName");
		Game.Label(Popup + "popup_Enchant_Progress/text");
		Game.Add<UISprite>(item + "Panel_Item/Sprite (bg)");
		Game.Add<UISprite>(item + "Panel_ItemAfter/Sprite (bg)");
		info.ItemIcon = GameObject.Find(item + "ItemIcon");
		info.ItemIconNext = GameObject.Find(item + "ItemIconNext");
		info.BeforeLv = GameObject.Find(item + "BeforeLv");
		info.AfterLv = GameObject.Find(item + "AfterLv");
		info.GoldNum = GameObject.Find(item + "GoldNum");
		info.CashNum = GameObject.Find(item + "CashNum");
		return info;
	}

	// Job 21: enchant an item - the cost popup shows now and next, then enchanting raises the level.
	[Fact]
	public void EnchantShowsTheCostThenRaisesTheLevel()
	{
		cMyRoomPanel room = MyRoom();
		room.mSelectedCategory = "0";
		room.EquipPanel = Game.Add<UIGrid>("UI/EquipPanel/UIGrid").transform.parent.gameObject;
		EnchantInfo info = EnchantPopups();
		Game.Obj("Tutorial/Camera/Anchor/Item_Enchant/Enchant6");
		Game.Add<UISprite>(Eq + "Myinfo_itemblock_equip/SlicedSprite (bg_itemspace)").spriteName = "itembox_rare"; // the detail's item
		SharedObject2 so = SharedObject2.GetInstance();
		so.SelectItemSeq = "7";
		so.m_SelectMyItemName = "Gold Rod";
		so.m_ItemEnchanting = false;
		so.m_EnchantStart = false;
		so.g_MyRoomEnchantYN = false;

		Game.Obj(Eq + "Button_up").AddComponent<EnchantPopup>().SendMessage("OnClick");
		Assert.True(ShopScene.Answered());

		Assert.Equal("3", so.g_CurMyEnchantCuponCnt);
		Assert.Equal("+1", info.AfterLv.GetComponent<UILabel>().text);
		Assert.Equal("500", info.GoldNum.GetComponent<UILabel>().text);
		Assert.Equal("( +50% )", GameObject.Find(Popup + "popup_Enchant_Item/Panel_Stat_Next/Grid/After_IncPer_1").GetComponent<UILabel>().text);
		Assert.Equal("itembox_rare", GameObject.Find(Popup + "popup_Enchant_Item/Panel_Item/Sprite (bg)").GetComponent<UISprite>().spriteName);

		EnchantGo go = Game.Obj(Popup + "popup_Enchant_Item/Button_go").AddComponent<EnchantGo>();
		go.enabled = false; // the result animation is not what is asserted
		go.SendMessage("OnClick");
		Assert.True(so.m_ItemEnchanting);
		Assert.True(Game.RunUntil(() => so.m_EnchantStart));

		Assert.True(so.m_ItemEnchantSuccess);
		Assert.Equal("+1", so.m_ItemCurInchantLev);
		Assert.Equal("+1 Gold Rod", GameObject.Find(Popup + "popup_Enchant_Progress/text_StageName").GetComponent<UILabel>().text);

		// A stat the item does not have yet (critical 0 now, 5 next) shows its next value without a percentage.
		Game.Reply(Game.ReplyFile("myitem_enchant_cost").Replace("\"next_critical\":\"0\"", "\"next_critical\":\"5\""));
		Transform next = GameObject.Find(Popup + "popup_Enchant_Item/Panel_Stat_Next/Grid").transform;
		Assert.True(next.Find("After_value_2").gameObject.activeSelf);
		Assert.Equal("5", next.Find("After_value_2").GetComponent<UILabel>().text);
		Assert.False(next.Find("After_IncPer_2").gameObject.activeSelf);
	}

	// Job 22: skills - the skill levels and the jerk skill's enchant cost, then enchanting the skill.
	[Fact]
	public void SkillInfoShowsLevelsAndCostThenEnchants()
	{
		cMyRoomPanel room = MyRoom();
		foreach (System.Reflection.FieldInfo f in typeof(cMyRoomPanel).GetFields())
			if (f.FieldType == typeof(GameObject) && f.Name.Contains("Skill")) f.SetValue(room, Game.Label("UI/Skill/" + f.Name).gameObject);
		foreach (string label in new[] { "LabelCoolTime2", "LabelCoolTimeUnit2", "LabelEffect2", "LabelLv.2", "Labelunit2" })
			Game.Obj("UI/Skill/" + label);
		foreach (string part in new[] { "Button_ench", "Panel_EnchPrice", "Label_LEVEL_MAX", "Panel_substance/Jerk/UIPanel (Clipped View)/UIGrid/Grid/AfterSkill" })
			Game.Obj("UI/Camera/PanelpopupSkill/SkillPopup/" + part);
		Game.Add<UIGrid>("UI/Camera/PanelpopupSkill/SkillPopup/Panel_substance/Jerk/UIPanel (Clipped View)/UIGrid");
		EnchantInfo skillPopup = Game.Add<EnchantInfo>(Popup + "popup_Enchant");
		skillPopup.AfterLv = Game.Label(Popup + "popup_Enchant/AfterLv").gameObject;
		foreach (string icon in new[] { "ItemRod", "ItemFloat", "ItemHair", "ItemUpper", "ItemPants", "ItemAccesory", "ItemSkill" })
			Game.Add<UISprite>(Popup + "popup_Enchant_Progress/Panel_Item/" + icon);
		Game.Label(Popup + "popup_Enchant_Progress/text_StageName");
		Game.Label(Popup + "popup_Enchant_Progress/text");
		SharedObject2 so = SharedObject2.GetInstance();
		so.m_IsSkillEnchant = false;
		so.g_CheckTutorial_5 = false;
		so.g_MyRoomSkillEnchantTutorial = false;
		so.m_ItemEnchanting = false;
		so.m_EnchantStart = false;

		Game.Obj("UI/Button_skill").AddComponent<ClickSkillInfo>().SendMessage("OnClick");
		Assert.True(ShopScene.Answered());
		Assert.Equal("2", SkillDataInfo.m_UpSkillLev);
		Game.Obj("UI/Jerk").AddComponent<ClickSkillPenal>().SendMessage("OnClick"); // the replies above may come in either order
		Assert.True(ShopScene.Answered());

		Assert.Equal("2", room.m_UpSkillLevObj.GetComponent<UILabel>().text);
		Assert.Equal("200", room.m_SkillEnchantGold.GetComponent<UILabel>().text);
		Assert.Equal("3", room.m_UpSkillNextLevObj.GetComponent<UILabel>().text);
		Assert.Equal("28", room.m_UpSkillCollTimeObj.GetComponent<UILabel>().text); // Skill_Table: jerk level 2
		Assert.Equal("1.3", room.m_UpSkillNextTimeObj.GetComponent<UILabel>().text);

		so.m_ClickSkillEnchant = true;
		EnchantGo go = Game.Obj(Popup + "popup_Enchant/Button_go").AddComponent<EnchantGo>();
		go.enabled = false; // the result animation is not what is asserted
		go.SendMessage("OnClick");
		Assert.Contains(so.m_SendPacketList, p => p.m_ReqID == "skill_enchant" && p.m_PackData.Contains("\"up\""));
		Assert.True(ShopScene.Answered());

		Assert.True(so.m_EnchantStart);
		Assert.Equal("+3 ", GameObject.Find(Popup + "popup_Enchant_Progress/text_StageName").GetComponent<UILabel>().text.Substring(0, 3));
	}

	const string Synth = "UI/Camera/Anchor/Panel_Synth/";
	const string Trans = "UI/Camera/Anchor/Panel_Trans/";

	/// <summary>
	/// Clicks the item detail's synth button, whose sprite (the item's next_synth) picks the panel, for item 7 shown in
	/// the detail; with "UI/Camera/Anchor", where the panel goes, and the gold label.
	/// </summary>
	static void OpenSynth(string sprite)
	{
		MyRoom().EquipPanel = Game.Add<UIGrid>("UI/EquipPanel/UIGrid").transform.parent.gameObject;
		Game.Label("UI/Camera/Anchor/Panel_userdata/Label_gold");
		Game.Add<UISprite>("UI/Camera/PanelpopupEq/ButtonSynth/Background").spriteName = sprite;
		SharedObject2.GetInstance().SelectItemSeq = CMyItemDetailInfo.mSeq = "7";
		Game.Obj("UI/Camera/PanelpopupEq/ButtonSynth").AddComponent<ClickGoToSynthBtn>().SendMessage("OnClick");
		Assert.True(ShopScene.Answered());
	}

	/// <summary>Clicks the select button of the material list's row i (Synth_Itemblock / Trans_Itemblock).</summary>
	static void SelectMaterial(string panel, string list, int i)
	{
		Transform rows = GameObject.Find(panel + list).transform;
		Assert.Equal(new[] { "0_Synth_itemBlock_8", "1_Synth_itemBlock_10" }, new[] { rows.GetChild(0).name, rows.GetChild(1).name }); // one level and grade: the rod first
		rows.GetChild(i).FindChild("Button_ProbItemSelect").SendMessage("OnClick");
	}

	/// <summary>
	/// Clicks the detail button of the material list's row 1 (the float, seq 10): the panel's item detail shows the
	/// myitem_info reply (the stand-in's is the Gold Rod); its exit closes it.
	/// </summary>
	static void MaterialDetail(string panel, string list, string detailName)
	{
		GameObject.Find(panel + list).transform.GetChild(1).FindChild("Button_ProbItemDetail").SendMessage("OnClick");
		Assert.Contains("\"10\"", Game.Pending("myitem_info"));
		Transform detail = GameObject.Find(panel.TrimEnd('/')).transform.FindChild(detailName);
		Assert.True(Game.RunUntil(() => detail.gameObject.activeSelf));
		Assert.Equal("Gold Rod", detail.FindChild("Myinfo_itemblock_supply/LabelItemName").GetComponent<UILabel>().text);
		Assert.Equal("20", detail.FindChild("Window Root1/UIPanel (Clipped View)/UIGrid/STAT/LabelStatValue0").GetComponent<UILabel>().text);
		detail.FindChild("Button_Exit").SendMessage("OnClick");
		Assert.False(detail.gameObject.activeSelf);
	}

	// Job 23: synthesize items - the synth panel lists the materials, a material's detail opens and closes; the chosen one
	// shows its chance, the cost is paid and synth_exec sent; after the progress the result popup shows the item; the
	// panel's exit goes back to my info.
	[Fact]
	public void SynthShowsTheChanceAndCostAndTakesTheResult()
	{
		OpenSynth("Btn_Synth_Active");
		GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold = "1,500";
		Assert.Equal("Gold Rod", Label(Synth + "Panel_SynthItem_Info/Panel_MainItem_Info/Label_Item_Name"));
		Assert.Equal("1,000", Label(Synth + "Button_Synth_Start/Label_SynthCost"));

		MaterialDetail(Synth, "Panel_Synth_ProbList/UIGrid_Synth", "Panel_Synth_ItemDetail");
		SelectMaterial(Synth, "Panel_Synth_ProbList/UIGrid_Synth", 0);
		Assert.Equal("Rod", Label(Synth + "Panel_SynthItem_Info/Panel_ProbItem_Info/Label_Item_Name"));
		Assert.True(GameObject.Find(Synth + "Panel_SynthItem_Info/Panel_ProbItem_Info/Item_Icon_rod").activeSelf);
		Assert.Equal("35.00%", Label(Synth + "Panel_Synth_Info/Label_Suscess_Per"));
		Assert.Equal("( + Bonus 5 % )", Label(Synth + "Panel_Synth_Info/Label_Suscess_BonusPer"));

		GameObject.Find(Synth + "Button_Synth_Start").SendMessage("OnClick");
		Assert.Contains(SharedObject2.GetInstance().m_SendPacketList, p => p.m_ReqID == "synth_exec" && p.m_PackData.Contains("\"8\""));
		Assert.Equal("500", Label("UI/Camera/Anchor/Panel_userdata/Label_gold"));
		Assert.True(Game.RunUntil(() => GameObject.Find(Synth + "Popup_Synth_Success(Clone)") != null));
		Assert.Equal("Gold Rod", Label(Synth + "Popup_Synth_Success(Clone)/Label_Item_Name"));
		Assert.Null(GameObject.Find(Synth + "popup_Synth_Progress(Clone)"));

		// Below the top synth level the popup's OK leaves the panel open; its exit goes back to my info's lists.
		GameObject.Find(Synth + "Popup_Synth_Success(Clone)/Button_OK").SendMessage("OnClick");
		GameObject.Find(Synth + "Button_Exit").SendMessage("OnClick");
		Assert.NotNull(Game.Pending("myitem_list"));
		EngineLoop.RunFrame();
		Assert.Null(GameObject.Find("UI/Camera/Anchor/Panel_Synth"));
	}

	// Job 24: transcend items - the panel lists the materials, a material's detail opens and closes; the chosen one shows
	// the success chance, the cost is paid and trans_exec sent; after the progress the success popup shows the
	// transcended item.
	[Fact]
	public void TranscendShowsChancesAndCostAndTakesTheResult()
	{
		OpenSynth("Btn_Trans_Active");
		GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold = "2,500";
		Assert.Equal("Gold Rod", Label(Trans + "Panel_TransItem_Info/Panel_MainItem_Info/Label_Item_Name"));
		Assert.Equal("Icon_GlobalSynth5", GameObject.Find(Trans + "Panel_TransItem_Info/Panel_MainItem_Info/Sprite (Icon_Synth_Star)").GetComponent<UISprite>().spriteName);
		Assert.Equal("2,000", Label(Trans + "Button_Trans_Start/Label_TransCost"));

		MaterialDetail(Trans, "Panel_Trans_ProbList/UIGrid_Trans", "Panel_Trans_ItemDetail");
		SelectMaterial(Trans, "Panel_Trans_ProbList/UIGrid_Trans", 0);
		Assert.Equal("30.00%", Label(Trans + "Panel_Trans_Value/Label_trans_Success_Per"));

		GameObject.Find(Trans + "Button_Trans_Start").SendMessage("OnClick");
		Assert.Contains(SharedObject2.GetInstance().m_SendPacketList, p => p.m_ReqID == "trans_exec" && p.m_PackData.Contains("\"8\""));
		Assert.Equal("500", Label("UI/Camera/Anchor/Panel_userdata/Label_gold"));
		Assert.True(Game.RunUntil(() => GameObject.Find(Trans + "Popup_Trans_Success(Clone)") != null));
		Assert.Equal("Gold Rod", Label(Trans + "Popup_Trans_Success(Clone)/Label_Item_Name"));
		Assert.Equal("itembox_unique", GameObject.Find(Trans + "Popup_Trans_Success(Clone)/Panel_Item/Sprite (itembox_normal)").GetComponent<UISprite>().spriteName);
	}

	// Transcend rule (CTransPenal ~427-455): a normal or rare item shows the success and big-success chances, a unique one
	// only the success chance, any other grade none; the bonus is bonus_prob x 100.
	[Theory]
	[InlineData("0", "46", "47", "30.00%", "5.00%")]
	[InlineData("2", "47", "102", "30.00%", "5.00%")]
	[InlineData("3", "102", null, "30.00%", "")]
	[InlineData("1", null, null, "", "")]
	public void TranscendChancesFollowTheItemGrade(string grade, string rarity1, string rarity2, string succ, string bigSucc)
	{
		OpenSynth("Btn_Trans_Active");
		SelectMaterial(Trans, "Panel_Trans_ProbList/UIGrid_Trans", 0);

		Game.Reply(Game.ReplyFile("trans_info").Replace("\"item_grade\":\"2\"", "\"item_grade\":\"" + grade + "\""));

		Assert.Equal(rarity1 == null ? "" : CConvertKorean.KoreaHashTable[rarity1], Label(Trans + "Panel_Trans_Bg/Label_Rarity_1"));
		Assert.Equal(rarity2 == null ? "" : CConvertKorean.KoreaHashTable[rarity2], Label(Trans + "Panel_Trans_Bg/Label_Rarity_2"));
		Assert.Equal(succ, Label(Trans + "Panel_Trans_Value/Label_Rarity_1_Value"));
		Assert.Equal(bigSucc, Label(Trans + "Panel_Trans_Value/Label_Rarity_2_Value"));
		Assert.Equal("( +Bonus 10 % )", Label(Trans + "Panel_Trans_Value/Label_trans_Bonus_Per"));
	}

	// Job 25: costume growth - the growth popup shows the costume's growth now, next and at most, and its stats.
	[Fact]
	public void CostumeGrowthShowsNowNextAndMax()
	{
		MyRoom();
		GameObject popup = Game.Obj("UI/Camera/Popup_Grow");
		foreach (string label in new[] { "Label_ItemName", "Panel_UpgradeNow/Progress Bar/Label_num", "Panel_UpgradeNow/Label_now", "Panel_UpgradeNow/Label_max",
			"Panel_UpgradeNow/Label_num", "Panel_UpgradeNext/Panel_Next/Label_Nextnum", "Panel_UpgradeNext/Panel_Next/Label_Maxnum",
			"Panel_UpgradeNext/Panel_Max/Label_Nextnum", "Panel_UpgradeNext/Panel_Max/Label_Maxnum" })
			Game.Label("UI/Camera/Popup_Grow/" + label);
		foreach (string sprite in new[] { "Sprite (itembox_rare)", "SpriteGrade", "ItemRod", "ItemFloat", "ItemFishinggut", "ItemGbait", "ItemBait", "ItemHair", "ItemUpper", "ItemPants", "ItemAccessory" })
			Game.Add<UISprite>("UI/Camera/Popup_Grow/" + sprite);
		Game.Add<UISlider>("UI/Camera/Popup_Grow/Panel_UpgradeNow/Progress Bar");
		GameObject now = ShopScene.DetailGrid("UI/Camera/Popup_Grow/Panel_UpgradeNow/Window Root1/UIPanel (Clipped View)/UIGrid");
		GameObject next = ShopScene.DetailGrid("UI/Camera/Popup_Grow/Panel_UpgradeNext/Window Root1/UIPanel (Clipped View)/UIGrid");
		popup.SetActive(false);
		ClickGrowInfoBtn button = Game.Obj("UI/Camera/PanelpopupEq/Button_upcloth").AddComponent<ClickGrowInfoBtn>();
		button.m_GrowDetailPopup = popup;
		SharedObject2.GetInstance().SelectItemSeq = "12";

		button.SendMessage("OnClick");
		Assert.Contains(SharedObject2.GetInstance().m_SendPacketList, p => p.m_ReqID == "myitem_growth_info" && p.m_PackData.Contains("\"12\""));
		Assert.True(ShopScene.Answered());

		Assert.True(popup.activeSelf);
		Assert.Equal("Cap", Label("UI/Camera/Popup_Grow/Label_ItemName")); // Item_costume 301
		Assert.Equal(0.4f, GameObject.Find("UI/Camera/Popup_Grow/Panel_UpgradeNow/Progress Bar").GetComponent<UISlider>().sliderValue, 3);
		Assert.Equal("3", Label("UI/Camera/Popup_Grow/Panel_UpgradeNow/Label_num"));
		Assert.Equal("4", Label("UI/Camera/Popup_Grow/Panel_UpgradeNext/Panel_Next/Label_Nextnum"));
		Assert.Equal("10", Label("UI/Camera/Popup_Grow/Panel_UpgradeNext/Panel_Next/Label_Maxnum"));
		Assert.Equal("5", now.transform.FindChild("STAT/LabelStatValue0").GetComponent<UILabel>().text);
		Assert.Equal("6", next.transform.FindChild("STAT/LabelStatValue0").GetComponent<UILabel>().text);
		Assert.Equal("12", SharedObject2.GetInstance().g_MaxGrowItemData.m_Attack);

		// A costume grown to all seven stats and an ability: the ability takes the last line, the next growth still shows.
		string grown = Game.ReplyFile("myitem_growth_info");
		int nextAt = grown.IndexOf("\"next_growth\"");
		string nowPart = grown.Substring(0, nextAt).Replace("\"ability\":\"\"", "\"ability\":\"Lucky\"");
		foreach (string stat in new[] { "reel_speed", "tension_recovery", "time_enhance", "critical", "gold_inc", "exp_inc" })
			nowPart = nowPart.Replace("\"" + stat + "\":\"0\"", "\"" + stat + "\":\"1\"");
		button.SendMessage("OnClick");
		ScreenObjects.Reply("myitem_growth_info", nowPart + grown.Substring(nextAt).Replace("\"attack\":\"6\"", "\"attack\":\"7\""));
		Assert.Equal("Lucky", now.transform.FindChild("STAT/LabelStat8").GetComponent<UILabel>().text);
		Assert.Equal("7", next.transform.FindChild("STAT/LabelStatValue0").GetComponent<UILabel>().text);
	}

	// Previewed stat changes (CCharacterStatusInfo.StatusPlusMinus): an item's bonuses are added to or taken from the
	// totals; the saved snapshot restores them all.
	[Fact]
	public void StatusPlusMinusAddsAndRemovesAnItemsBonuses()
	{
		CCharacterStatusInfo.Total = new SStatusInfo { Atk = "10", Cri_Per = "1", Exp_Per = "0", Gold_Per = "0", m_TensionRecovery = "2", m_ReelSpeed = "1" };
		CCharacterStatusInfo.Operand = new SStatusInfo { Atk = "2.5", Cri_Per = "0.5", Exp_Per = "1", Gold_Per = "2", m_TensionRecovery = "1", m_ReelSpeed = "0.5" };

		CCharacterStatusInfo.SaveStatus();
		CCharacterStatusInfo.StatusPlusMinus(true);
		SStatusInfo t = CCharacterStatusInfo.Total;
		Assert.Equal(new[] { "12.5", "1.5", "1", "2", "3", "1.5" }, new[] { t.Atk, t.Cri_Per, t.Exp_Per, t.Gold_Per, t.m_TensionRecovery, t.m_ReelSpeed });

		CCharacterStatusInfo.StatusPlusMinus(false);
		t = CCharacterStatusInfo.Total;
		Assert.Equal(new[] { "10", "1", "0", "0", "2", "1" }, new[] { t.Atk, t.Cri_Per, t.Exp_Per, t.Gold_Per, t.m_TensionRecovery, t.m_ReelSpeed });

		CCharacterStatusInfo.StatusPlusMinus(true);
		CCharacterStatusInfo.ReturnStatus();
		t = CCharacterStatusInfo.Total;
		Assert.Equal(new[] { "10", "1", "0", "0", "2", "1" }, new[] { t.Atk, t.Cri_Per, t.Exp_Per, t.Gold_Per, t.m_TensionRecovery, t.m_ReelSpeed });
	}
}
