using UnityEngine;
using Xunit;

/// <summary>What the shop, my-info and luck scenes hold that the jobs look up by name.</summary>
public static class ShopScene
{
	/// <summary>Game.Scene() with effect sounds muted, "UserData" and the sound manager's sources.</summary>
	public static GameObject Scene()
	{
		GameObject sm = Game.Scene();
		SharedObject2.GetInstance().m_EffectSoundMute = true;
		Game.Add<UserData>("UserData");
		Game.Sounds();
		return sm;
	}

	/// <summary>The stat panel "Panel_info/Info_Scroll" with its value and change labels.</summary>
	public static void StatPanel()
	{
		foreach (string stat in ("anger_rage_descend atk attack_rage_raise crazy_rage_descend critical distance_rage_raise dive_rage_descend exp fish_move_jam "
			+ "fish_recovery_resist gold high_tension_attack_inc high_tension_resist hold_move_resist hold_rage_raise hold_time_enhance ph_impact ph_tension_penalty "
			+ "ph_tension_recovery reel_rage_raise reelspeed release_rage_descend skill_rage_raise tension_enhance tension_resist tensionrecovery time_enhance").Split(' '))
		{
			Game.Label("Panel_info/Info_Scroll/Label_" + stat + "_value");
			Game.Label("Panel_info/Info_Scroll/Label_" + stat + "_revision");
		}
	}

	/// <summary>An item detail grid: "STAT" with the rows LabelStat0-9 / LabelStatValue0-9, and "TEXT".</summary>
	public static GameObject DetailGrid(string path)
	{
		for (int i = 0; i < 10; i++)
		{
			Game.Label(path + "/STAT/LabelStat" + i);
			Game.Label(path + "/STAT/LabelStatValue" + i);
		}
		Game.Label(path + "/TEXT/Label_quest");
		return Game.Obj(path);
	}

	/// <summary>
	/// The luck scene: LuckData (its prize list's grid and scroll panel, the user and coupon panels), the top-right
	/// button, the prize popup, the ball machine and the draw button's grey cover.
	/// </summary>
	public static LuckItemInfoData LuckScene()
	{
		LuckDataSetting setting = Game.Add<LuckDataSetting>("LuckData");
		Game.Add<UISlicedSprite>("UI Root (2D)/Camera/Anchor/Anchor/Panel_topright_btn/btn3/Background");
		Game.Obj("Popup_NewItem/Camera/Anchor/popup_Enchant_success");
		Game.Add<UIPanel>("LuckList");
		Game.Add<UIDraggablePanel>("LuckList");
		setting.m_LuckListParent = Game.Add<UIGrid>("LuckList/Grid").gameObject;
		setting.m_UserPanel = Game.Obj("Panel_userdata");
		foreach (string label in new[] { "Label_level", "Label_id", "Label_gold", "Label_exp", "Label_cash" })
			Game.Label("Panel_userdata/" + label);
		Game.Obj("UI Root (2D)/Camera/Anchor/Anchor/PanelBg/Sprite_turchx");
		setting.m_PanelCoupon = Game.Obj("PanelCoupon");
		foreach (string child in new[] { "LabelQty", "Sprite (Luck_icon_coupon_1)", "Sprite (Luck_icon_coupon_2)" })
			Game.Label("PanelCoupon/" + child);
		setting.m_PanelBtn = Game.Obj("PanelBtn");
		foreach (string button in new[] { "Once_Cash", "Tenth_Cash", "Once_Gold", "Tenth_Gold", "Once_Coupon", "Tenth_Coupon" })
			Game.Label("PanelBtn/" + button + "/LabelGold").transform.parent.gameObject.SetActive(!button.EndsWith("Coupon"));
		setting.m_LuckBall = Game.Add<BallInit>("LuckBall").gameObject;
		Game.Add<StartLuckMachine>("luckyball__machine/BallCtrlBox").gameObject.AddComponent<Animation>();
		Game.Add<InitCreateBall>("CreateLuckBall");
		for (int i = 1; i <= 8; i++) Game.Obj("CreateLuckBall/ball_00" + i);
		return Game.Add<LuckItemInfoData>("LuckData");
	}

	/// <summary>
	/// The worn-item slots prefix + name, for each pair "name icon" of slots, with the icon "Item/Item" + icon and their
	/// durability, enchant, growth, grade, synth and repair parts.
	/// </summary>
	public static void WornSlots(string prefix, string slots)
	{
		string[] pairs = slots.Split(' ');
		for (int i = 0; i < pairs.Length; i += 2)
		{
			string slot = prefix + pairs[i] + "/";
			foreach (string label in new[] { "PanelDur/NowDur", "PanelDur/MaxDur", "PanelDur/DurSlash", "Enchant", "Panel_upgrade/Label_num" })
				Game.Label(slot + label);
			foreach (string sprite in new[] { "Icon_grade", "Item/Item" + pairs[i + 1], "Sprite (Icon_Synth_Star)" })
				Game.Add<UISprite>(slot + sprite);
			Game.Obj(slot + "Icon_repair");
			Game.Obj(slot + "Sprite (icon_max)");
		}
	}

	/// <summary>Runs frames until no request waits for its reply.</summary>
	public static bool Answered() { return Game.RunUntil(() => SharedObject2.GetInstance().m_SendPacketList.Count == 0 && NetworkManager.GetInstance().m_PacketList.Count == 0); }
}

public class ShopTests
{
	/// <summary>
	/// What Scene_shop_RE holds for "MyShopManager" (CMyShopManager, its fields' objects, the list's grid and scroll panel,
	/// the equipped-item slots that its Start's replies fill), the models, the top-right button and the stat panel.
	/// </summary>
	static CMyShopManager ShopManager()
	{
		ShopScene.Scene();
		ShopScene.StatPanel();
		Game.Add<UISlicedSprite>("UI/Camera/Anchor/Panel_topright_btn/btn3/Background");
		Game.Add<Animation>("Male/base_m");
		Game.Add<Animation>("Female/base_w");
		CMyShopManager shop = Game.Fill(Game.Add<CMyShopManager>("MyShopManager"));
		Game.Add<UIGrid>("MyShopManager/m_ItemListPenal");
		Game.Add<UIPanel>("MyShopManager/mPanel");
		Game.Add<UIDraggablePanel>("MyShopManager/mPanel");
		ShopScene.WornSlots("MyShopManager/m_ItemSlot", "Rod Rod Float Float Hair Hair Upper Upper Pants Pants Acc Accessory Line Fishinggut Bait Bait Gbait Gbait");
		return shop;
	}

	// Job 17: shop browse and buy - the scene's start, then the supplies tab lists the products in rows from the
	// prefab 2D/Prefebs/Shop_Packageblock; a row opens its product's detail, a growable one with its growth at most;
	// buying one shows the bought popup, whose equip button equips it.
	[Fact]
	public void ShopTabListsProductsAndBuysOne()
	{
		CMyShopManager shop = ShopManager();
		shop.BuyPopupOk.SetActive(false);
		const string Detail = "MyShopManager/PackageDetail/";
		foreach (string part in new[] { "ItemAccessory", "ItemBait", "ItemFishinggut", "ItemFloat", "ItemGbait", "ItemHair", "ItemPants", "ItemRod", "ItemSkill", "ItemUpper", "Panel/Box", "SpriteGrade" })
			Game.Add<UISprite>(Detail + "Myinfo_itemblock_supply/" + part);
		foreach (string label in new[] { "Myinfo_itemblock_supply/LabelItemName", "Myinfo_itemblock_supply/LabelNowLv", "Myinfo_itemblock_supply/LabelLv.", "Panelrare/Label_rare",
			"PanelDur/durname", "PanelDur/MaxDur", "PanelDur/NowDur", "PanelDur/DurSlash", "Buy_value/Label" })
			Game.Label(Detail + label);
		Game.Obj(Detail + "Buy_value/Sprite (icon_cash)");
		Game.Obj(Detail + "Buy_value/Sprite (icon_gold)");
		ClickItemGrowInfoBtn grow = Game.Add<ClickItemGrowInfoBtn>(Detail + "Button_maxupgrade");
		Game.Add<ClickItemGrowInfoBtn>("MyShopManager/m_ItemDetailSingleItem/Button_maxupgrade");
		ShopScene.DetailGrid("MyShopManager/PackageDetailGrid");
		const string Max = "MyShopManager/m_ShowUpgradeDetailPopup/";
		foreach (string sprite in new[] { "Sprite (itembox_rare)", "SpriteGrade", "ItemRod", "ItemFloat", "ItemFishinggut", "ItemGbait", "ItemBait", "ItemHair", "ItemUpper", "ItemPants", "ItemAccessory" })
			Game.Add<UISprite>(Max + sprite);
		Game.Label(Max + "Label_ItemName");
		Game.Label(Max + "Label_num");
		GameObject maxStats = ShopScene.DetailGrid(Max + "Window Root1/UIPanel (Clipped View)/UIGrid");
		shop.m_ShowUpgradeDetailPopup.SetActive(false);
		EngineLoop.RunFrame(); // its Start: basic, supply, stat, equip info and the equipment tab's list
		Assert.True(ShopScene.Answered());
		GameObject tab = Game.Obj("Panel_tap/UseItemNoSelect");
		tab.AddComponent<CMyShopMenuClick>();

		tab.SendMessage("OnClick");
		Assert.True(ShopScene.Answered());
		Assert.True(Game.RunUntil(() => shop.m_ItemListPenal.activeSelf));

		Assert.Equal(CMyShopManager.MyRoomPanel.FishingUseItem, shop.eNowSelectPanel);
		Assert.Equal("1", SharedObject2.GetInstance().GlobalShopCtg);
		Assert.Equal(new[] { "1101", "1102" }, shop.LShopInfo.ConvertAll(p => p.ProdId));
		Transform row = shop.m_ItemListPenal.transform.FindChild("1102");
		Assert.Equal("Shrimp", row.FindChild("LabelItemName").GetComponent<UILabel>().text);
		Assert.Equal("20", row.FindChild("Label").GetComponent<UILabel>().text);
		Assert.False(row.FindChild("ItemPackage").gameObject.activeSelf); // a bait row shows no package icon

		// A growable product (the basic rod, growing to 10): its detail's max-upgrade button shows it grown to the most.
		row.SendMessage("OnClick");
		ScreenObjects.Reply("prod_item_info", Game.ReplyFile("prod_item_info").Replace("\"item_id\":\"101\",\"k_name\":\"Worm\"", "\"item_id\":\"A0001_0_rod_1\",\"k_name\":\"Rod\"")
			.Replace("\"parts\":\"2\"", "\"parts\":\"0\"").Replace("\"grow_or_ench\":\"N\",\"max_growth\":\"0\"", "\"grow_or_ench\":\"G\",\"max_growth\":\"10\""));
		ScreenObjects.Reply("item_detail_before_issued");
		Assert.True(shop.PackageDetail.activeSelf);
		Assert.Equal("Rod", Label(Detail + "Myinfo_itemblock_supply/LabelItemName"));
		Assert.True(grow.gameObject.activeSelf);
		grow.SendMessage("OnClick");
		Assert.Contains("\"A0001_0_rod_1\"", Game.Pending("prod_item_growth_info"));
		Assert.True(ShopScene.Answered());
		Assert.True(shop.m_ShowUpgradeDetailPopup.activeSelf);
		Assert.Equal("Rod", Label(Max + "Label_ItemName"));
		Assert.Equal("10", Label(Max + "Label_num"));
		Assert.Equal("icon_rod_1", GameObject.Find(Max + "ItemRod").GetComponent<UISprite>().spriteName);
		Assert.Equal("30", maxStats.transform.FindChild("STAT/LabelStatValue0").GetComponent<UILabel>().text);

		// The worm's row: a product that does not grow offers no growth.
		shop.m_ItemListPenal.transform.FindChild("1101").SendMessage("OnClick");
		Assert.True(ShopScene.Answered());
		Assert.Equal("Worm", Label(Detail + "Myinfo_itemblock_supply/LabelItemName"));
		Assert.Equal("10", Label(Detail + "PanelDur/DurSlash")); // a supply shows its quantity
		Assert.False(grow.gameObject.activeSelf);

		Game.Sender.SendShopBuyItem("1101", false);
		Assert.True(ShopScene.Answered());
		Assert.True(shop.BuyPopupOk.activeSelf);
		Assert.Equal("101", SharedObject2.GetInstance().JustEquipQue.Peek().itemID);
		Game.Obj("MyShopManager/BuyPopupOk/Button_equip").AddComponent<BuyItemJustEquip>().SendMessage("OnClick");
		Assert.Contains("\"101\"", Game.Pending("myitem_equip_supply"));
		Assert.True(ShopScene.Answered());
	}

	static string Label(string path) { return GameObject.Find(path).GetComponent<UILabel>().text; }

	// Job 18: package shop - the package button lists the packages in rows from 2D/Prefebs/Shop_Packageblock_Real and
	// the first package's items in rows from Shop_Package_itemblock, ready to buy; choosing a package lists its items,
	// and the buy button asks for it in its currency.
	[Fact]
	public void PackageShopListsPackagesAndTheFirstPackagesItems()
	{
		ShopScene.Scene();
		PackageShopInfo info = Game.Add<PackageShopInfo>("UI Root (Package)");
		Game.Label("UI Root (Package)/Camera/Anchor/Panel_Package/Window Root_PackItem_List/Panel_PackItem_Bg/Label_PackItem_Name");
		info.m_PackageItemListParent = Game.Add<UIGrid>("UI Root (Package)/List").gameObject;
		info.m_PackageItemDetailListParent = Game.Add<UIGrid>("UI Root (Package)/Detail").gameObject;
		info.m_ButtonPackageBuy = Game.Add<UISprite>("UI Root (Package)/Button_PackBuy/Sprite (icon_gold)").transform.parent.gameObject;
		UILabel money = Game.Label("UI Root (Package)/Button_PackBuy/Label_PackBuy_Money");
		SharedObject2.GetInstance().g_PackageItemBuy = false;
		SharedObject2.GetInstance().g_ClickPackageItemList = false;
		EngineLoop.RunFrame(); // PackageShopInfo.Start

		Game.Obj("Button_package").AddComponent<ClickPackageShopBtn>().SendMessage("OnClick");
		Assert.True(ShopScene.Answered());

		Assert.True(SharedObject2.GetInstance().g_PackageItemBuy);
		Transform package = info.m_PackageItemListParent.transform.FindChild("PackageItetm_0");
		Assert.Equal("Starter pack", package.FindChild("LabelItemName").GetComponent<UILabel>().text);
		Assert.Equal("30%", package.FindChild("Sale_Per").GetComponent<UILabel>().text);
		Assert.Equal("20", money.text);
		Assert.Equal("Worm x 10", info.m_PackageItemDetailListParent.transform.GetChild(1).FindChild("LabelItemName").GetComponent<UILabel>().text);

		Assert.False(package.FindChild("Package_List_Back_Active").gameObject.activeSelf);
		package.SendMessage("OnClick");
		Assert.True(ShopScene.Answered());
		Assert.True(package.FindChild("Package_List_Back_Active").gameObject.activeSelf);
		EngineLoop.RunFrame();
		Assert.False(SharedObject2.GetInstance().g_ClickPackageItemList);
		Assert.Equal(2, info.m_PackageItemDetailListParent.transform.childCount);

		// The buy button asks for the chosen package, in its own currency.
		const string Ask = "Popup_BuyAsk/Camera/Anchor/popup_BuyAsk/";
		foreach (string label in new[] { "Label_Item_Name", "Label_Gold_value" }) Game.Label(Ask + label);
		foreach (string icon in new[] { "Sprite (Fishbook_icon_gold)", "Panel_Item/ItemPackage", "Panel_Item/Sprite (Event_bg_Itemspace)" }) Game.Add<UISprite>(Ask + icon);
		foreach (string slot in new[] { "ItemRod", "ItemFloat", "ItemFishinggut", "ItemGbait", "ItemBait", "ItemHair", "ItemUpper", "ItemPants", "ItemAccessory", "ItemSkill", "ItemCoupon" })
			Game.Obj(Ask + "Panel_Item/" + slot);
		info.m_ButtonPackageBuy.AddComponent<PackageBuyPopUp>();
		info.m_PackageItemListParent.transform.FindChild("PackageItetm_1").SendMessage("OnClick");
		Assert.True(ShopScene.Answered());

		info.m_ButtonPackageBuy.SendMessage("OnClick");

		Assert.Equal("Gold pack", Label(Ask + "Label_Item_Name"));
		Assert.Equal("icon_gold", GameObject.Find(Ask + "Sprite (Fishbook_icon_gold)").GetComponent<UISprite>().spriteName);
		Assert.Equal("2002", SharedObject2.GetInstance().prod_id);
	}

	// Job 19: level-up shop - the level shop list in rows from 2D/Prefebs/Shop_itemblock; a row's click shows the
	// product's items (rows from the same prefab) and the first item's stats.
	[Fact]
	public void LevelUpShopListsProductsAndShowsTheChosenProductsItems()
	{
		ShopScene.Scene();
		GameObject grid = ShopScene.DetailGrid("Item_LevelUp_Shop/PanelItemList/Panel_Package_popup2/Window Root1/UIPanel (Clipped View)/UIGrid");
		grid.AddComponent<UIGrid>();
		Transform list = Game.Add<UIGrid>("Item_LevelUp_Shop/PanelItemList/UIGrid").transform;
		LevUpShopDataInfo.LevUpShopItemList.Clear();
		LevUpShopDataInfo.LevUpShopItemDetailList.Clear();
		CCharacterStatusInfo.Operand.Atk = "0";

		Game.Sender.SendLevShop();
		Assert.True(ShopScene.Answered());
		Assert.Equal("Shrimp", list.FindChild("1102/LabelItemName").GetComponent<UILabel>().text);

		list.FindChild("1102").SendMessage("OnClick");
		Assert.True(ShopScene.Answered());

		Assert.Equal("20", SharedObject2.GetInstance().g_CurrItemPrice);
		Assert.Equal("Worm", grid.transform.FindChild("101/LabelItemName").GetComponent<UILabel>().text);
		Assert.Equal("5", CCharacterStatusInfo.Operand.Atk);
		Assert.Equal("5", grid.transform.FindChild("STAT/LabelStatValue0").GetComponent<UILabel>().text);
	}

	// Job 26: luck machine - the scene's start, a tab's prize list in rows from 2D/Prefebs/Luck_ItemBlock, then a gold
	// draw: prizes taken, gold paid.
	[Fact]
	public void LuckMachineListsPrizesAndAGoldDrawTakesThePrizeAndPaysGold()
	{
		ShopScene.Scene();
		LuckItemInfoData luck = ShopScene.LuckScene();
		SharedObject2.GetInstance().m_LuckPlayFlage = false;
		SharedObject2.GetInstance().g_GachaCuponUse = false;
		EngineLoop.RunFrame(); // InitCreateBall.Start: basic_info, gacha_coupon_list
		Assert.True(ShopScene.Answered());
		Assert.Equal("0", SharedObject2.GetInstance().n_coupon_qty);

		Game.Obj("Tab_wear").AddComponent<ClickLuckNormalWearTap>().SendMessage("OnClick");
		Assert.True(ShopScene.Answered());
		Assert.Equal("301", luck.m_LuckItemList[0].m_ItemID);
		Assert.Equal("Costume", Game.Obj("LuckList/Grid").transform.GetChild(0).FindChild("LabelDesc").GetComponent<UILabel>().text);
		Assert.Equal("300", SharedObject2.GetInstance().g_GachaPrice);

		Game.Obj("Once_Gold").AddComponent<ClickLuckGold>().SendMessage("OnClick");
		Assert.True(ShopScene.Answered());

		Assert.Equal("C1", SharedObject2.GetInstance().m_LuckTapNum);
		Assert.Equal("5", luck.m_LuckTakeSupplyItem[0].m_GainQty);
		Assert.True(SharedObject2.GetInstance().m_LuckPlayFlage);
		Assert.Equal("700", GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold);
	}

	// Job 26 rule: a draw's price comes off the gold or cash shown at once, unless a coupon paid it.
	[Theory]
	[InlineData(true, "1", "1,000", "100")]
	[InlineData(false, "0", "1,000", "200")]
	public void GachaDrawDeductsItsPriceUnlessACouponWasUsed(bool coupon, string currency, string gold, string cash)
	{
		ShopScene.Scene();
		ShopScene.LuckScene();
		EngineLoop.RunFrame();
		Assert.True(ShopScene.Answered());
		SharedObject2 so = SharedObject2.GetInstance();
		so.g_GachaFlage = true;
		so.g_GachaCuponUse = coupon;
		so.g_GachaCurrency = currency;
		so.g_GachaPrice = "300";
		so.g_CurrGoldValue = "1000";
		so.g_CurrCashValue = "500";

		Game.Reply(Game.ReplyFile("gacha_exec"));

		Assert.Equal(gold, GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold);
		Assert.Equal(cash, GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().cash);
		Assert.False(so.g_GachaCuponUse);
		Assert.True(ShopScene.Answered());
	}

	// Shop error codes (PA.ShopErrorCode): short of gold or cash opens the exchange popup for that currency, a full
	// inventory shows the server's message, a full inventory slot asks for the inventory.
	[Fact]
	public void ShopErrorCodesOpenTheirPopups()
	{
		ShopScene.Scene();
		UILabel question = Game.Label("Popup_Ask_Exchange/Camera/Anchor/Panel_popupBuy1/LabelQuestion");
		UILabel full = Game.Label("Popup_Inven_Full/Camera/Anchor/popup_a-2/text");
		GameObject.Find("Popup_Ask_Exchange/Camera").SetActive(false);
		SharedObject2.GetInstance().g_CurPopupType = "";
		string fail = "{\"category\":\"Fnd\",\"res_id\":\"prod_pruchase_fail\",\"code\":\"CODE\",\"field1\":\"E\",\"message\":\"inventory full\"}";

		Game.Reply(fail.Replace("CODE", "not_enough_gold"));
		Assert.True(question.gameObject.activeInHierarchy);
		Assert.Equal("Gold", SharedObject2.GetInstance().g_CurPopupType);
		string noGold = question.text;

		Game.Reply(fail.Replace("CODE", "not_enough_cash"));
		Assert.Equal("Cash", SharedObject2.GetInstance().g_CurPopupType);
		Assert.NotEqual(noGold, question.text);

		Game.Reply(fail.Replace("CODE", "no_more_extend_inventory"));
		Assert.Equal("inventory full", full.text);

		Game.Reply(fail.Replace("CODE", "not_enough_inventory_field1"));
		Assert.Contains(SharedObject2.GetInstance().m_SendPacketList, p => p.m_ReqID == "inventory_info" && p.m_PackData.Contains("\"E\""));
	}
}
