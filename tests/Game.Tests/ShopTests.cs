using System;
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

	/// <summary>The luck scene: LuckData (its lists, the user and coupon panels), the ball machine and the draw button's grey cover.</summary>
	public static LuckItemInfoData LuckScene()
	{
		LuckDataSetting setting = Game.Add<LuckDataSetting>("LuckData");
		setting.enabled = false; // its Start sets up the tab art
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
	/// Runs frames until done() holds, for a reply whose handler then builds rows from a prefab: prefabs are engine
	/// data that is not here, so the handler stops there and its reply is dropped rather than dispatched again.
	/// </summary>
	public static bool Until(Func<bool> done)
	{
		bool ok = Game.RunUntil(done);
		NetworkManager.GetInstance().m_PacketList.Clear();
		return ok;
	}

	/// <summary>Runs frames until no request waits for its reply.</summary>
	public static bool Answered() { return Game.RunUntil(() => SharedObject2.GetInstance().m_SendPacketList.Count == 0 && NetworkManager.GetInstance().m_PacketList.Count == 0); }
}

public class ShopTests
{
	// Job 17: shop browse and buy - the supplies tab lists the products, buying one shows the bought popup.
	[Fact]
	public void ShopTabListsProductsAndBuysOne()
	{
		ShopScene.Scene();
		CMyShopManager shop = Game.Add<CMyShopManager>("MyShopManager");
		shop.enabled = false; // the tab's own path, not the scene's Start
		shop.m_ItemListPenal = Game.Obj("UI/ItemList");
		shop.BuyPopupOk = Game.Obj("UI/BuyPopupOk");
		shop.BuyPopupOk.SetActive(false);
		ShopScene.StatPanel();
		GameObject tab = Game.Obj("Panel_tap/UseItemNoSelect");
		tab.AddComponent<CMyShopMenuClick>();

		tab.SendMessage("OnClick");
		Assert.True(ShopScene.Answered());

		Assert.Equal(CMyShopManager.MyRoomPanel.FishingUseItem, shop.eNowSelectPanel);
		Assert.Equal("1", SharedObject2.GetInstance().GlobalShopCtg);
		Assert.Equal(new[] { "1101", "1102" }, shop.LShopInfo.ConvertAll(p => p.ProdId));
		Assert.Equal("1", shop.mHtProdID["1102"]);

		Game.Sender.SendShopBuyItem("1101", false);
		Assert.True(ShopScene.Answered());
		Assert.True(shop.BuyPopupOk.activeSelf);
		Assert.Equal("101", SharedObject2.GetInstance().JustEquipQue.Peek().itemID);
	}

	// Job 18: package shop - the package list, then the first package's items, ready to buy.
	[Fact]
	public void PackageShopListsPackagesAndTheFirstPackagesItems()
	{
		ShopScene.Scene();
		PackageShopInfo info = Game.Add<PackageShopInfo>("UI Root (Package)");
		info.enabled = false;
		info.m_PackageItemListParent = Game.Obj("UI Root (Package)/List");
		info.m_PackageItemDetailListParent = Game.Obj("UI Root (Package)/Detail");
		SharedObject2.GetInstance().g_PackageItemBuy = false;
		SharedObject2.GetInstance().g_ClickPackageItemList = false;

		Game.Obj("Button_package").AddComponent<ClickPackageShopBtn>().SendMessage("OnClick");
		Assert.True(ShopScene.Until(() => SharedObject2.GetInstance().g_PackageItemBuy));

		Assert.Equal("2001", info.m_PackageItemList[0].m_ProdID);
		Assert.Equal("20", info.m_PackageItemList[0].m_SalePrice);
		Assert.Equal(new[] { "A0001_0_rod_1", "101" }, info.m_PackageItemDetailList.ConvertAll(d => d.m_ItemID));
		Assert.Equal("10", info.m_PackageItemDetailList[1].m_Qty);
	}

	// Job 19: level-up shop - the level shop list, then a product's items and the first item's stats.
	[Fact]
	public void LevelUpShopListsProductsAndShowsTheChosenProductsItems()
	{
		ShopScene.Scene();
		GameObject grid = ShopScene.DetailGrid("Item_LevelUp_Shop/PanelItemList/Panel_Package_popup2/Window Root1/UIPanel (Clipped View)/UIGrid");
		Game.Add<UIGrid>("Item_LevelUp_Shop/PanelItemList/UIGrid");
		LevUpShopDataInfo.LevUpShopItemList.Clear();
		LevUpShopDataInfo.LevUpShopItemDetailList.Clear();
		CCharacterStatusInfo.Operand.Atk = "0";

		Game.Sender.SendLevShop();
		Assert.True(ShopScene.Until(() => LevUpShopDataInfo.LevUpShopItemList.Count > 0));
		Assert.Equal(new[] { "1101", "1102" }, LevUpShopDataInfo.LevUpShopItemList.ConvertAll(d => d.m_ProdID));

		ClickLeveShopPenal click = Game.Obj("Item_LevelUp_Shop/1102").AddComponent<ClickLeveShopPenal>();
		click.m_ProdID = "1102";
		click.m_AfterPrice = "15";
		click.SendMessage("OnClick");
		Assert.True(ShopScene.Until(() => LevUpShopDataInfo.LevUpShopItemDetailList.Count > 0));
		Assert.True(ShopScene.Answered());

		Assert.Equal("15", SharedObject2.GetInstance().g_CurrItemPrice);
		Assert.Equal("101", LevUpShopDataInfo.LevUpShopItemDetailList[0].m_ItemID);
		Assert.Equal("5", CCharacterStatusInfo.Operand.Atk);
		Assert.Equal("5", grid.transform.FindChild("STAT/LabelStatValue0").GetComponent<UILabel>().text);
	}

	// Job 26: luck machine - the scene's start, a tab's prize list, then a gold draw: prizes taken, gold paid.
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
		Assert.True(ShopScene.Until(() => luck.m_LuckItemList.Count > 0));
		Assert.Equal("301", luck.m_LuckItemList[0].m_ItemID);
		Assert.Equal("300", SharedObject2.GetInstance().g_GachaPrice);

		Game.Obj("Once_Gold").AddComponent<ClickLuckGold>().SendMessage("OnClick");
		Assert.True(ShopScene.Answered());

		Assert.Equal("C1", SharedObject2.GetInstance().m_LuckTapNum);
		Assert.Equal("5", luck.m_LuckTakeSupplyItem[0].m_GainQty);
		Assert.True(SharedObject2.GetInstance().m_LuckPlayFlage);
		Assert.Equal("700", GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold);
	}

	// Job 26 rule: a draw's price comes off the gold shown at once, unless a coupon paid it; a cash draw waits for the server.
	[Theory]
	[InlineData(true, "1", "1,000")]
	[InlineData(false, "0", "1,000")]
	public void GachaDrawDeductsGoldUnlessACouponWasUsed(bool coupon, string currency, string gold)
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

		Game.Reply(Game.ReplyFile("gacha_exec"));

		Assert.Equal(gold, GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold);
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
