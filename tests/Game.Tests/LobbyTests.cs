using UnityEngine;
using Xunit;

public class LobbyTests
{
	/// <summary>
	/// LoginTests.Scene() and what Scene_main holds: "UI" with MainMenu, its clouds, hot-time labels, buttons and
	/// badges, "MainScene", "NotiCount", "Tutorial", and the sound manager's sources; the back key's level (13 once
	/// Scene_main is loaded); a player past the tutorial.
	/// </summary>
	static void MainScene(int level)
	{
		LoginTests.Scene().GetComponent<BackBtnPress>().curlevel = level;
		SharedObject2.GetInstance().m_IsTutorial = false;
		SharedObject2.GetInstance().g_TutorialNum = null;
		SharedObject2.GetInstance().g_CurTutorialIndex = "0";
		Game.Sounds();
		Game.Obj("MainScene");
		Game.Obj("Tutorial/Camera/Anchor/guide_gamestart");
		NotiCount noti = Game.Obj("NotiCount").AddComponent<NotiCount>();
		noti.unreadcount = Game.Label("NotiCount/Mail/Label").transform.parent.gameObject;
		noti.friendReqcount = Game.Label("NotiCount/Friend/Label").transform.parent.gameObject;
		noti.AquaFishfull = Game.Obj("NotiCount/AquaFishFull");
		noti.AquaGoldFull = Game.Obj("NotiCount/AquaGoldFull");
		Game.Label("UI/Camera/Anchor/Panel_mainbutton/Button_Index/PanelCount/Label");
		Game.Obj("UI/Camera/Anchor/Panel_mainbutton/ButtonSuperRaid");
		foreach (string b in new[] { "Button_ON", "Button_OFF", "Button_Bite" })
			Game.Obj("UI/Camera/Anchor/Panel_AutoBite/" + b);
		Game.Obj("UI/Camera/Anchor/Panel_HotTimeEvent/Panel_HotTimeBg");
		foreach (string l in new[] { "", "2", "3" })
			Game.Label("UI/Camera/Anchor/Panel_HotTimeEvent/HotTime_1st/Label_HotTimeTitle" + l);
		for (int i = 1; i <= 6; i++)
			Game.Obj("UI/Cloude/cloude0" + i);
		Game.Obj("UI").AddComponent<MainMenu>().m_Cloude = Game.Obj("UI/Cloude");
	}

	static UILabel HotTimeLabel(string n)
	{
		return Game.Obj("UI/Camera/Anchor/Panel_HotTimeEvent/HotTime_1st/Label_HotTimeTitle" + n).GetComponent<UILabel>();
	}

	// Job 5: the main lobby. MainMenu.Start asks for basic, equip, main scene, push and hot-time info; the replies
	// fill the player's money, the badges, the push switches and the scrolling hot-time banner.
	[Fact]
	public void LobbyStartFillsPlayerBadgesPushAndHotTime()
	{
		MainScene(0);
		SharedObject2.GetInstance().g_PushNotice = null;

		Assert.True(Game.RunUntil(() => HotTimeLabel("").text == "Hot time: double gold"));
		Assert.True(Game.RunUntil(() => SharedObject2.GetInstance().m_SendPacketList.Count == 0));

		Assert.True(HotTimeLabel("").gameObject.activeSelf);
		Assert.False(HotTimeLabel("2").gameObject.activeSelf);
		Assert.Equal("1000", SharedObject2.GetInstance().g_CurrGoldValue);
		Assert.Equal("1", GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().m_CurrQuest);
		Assert.Equal("Y", SharedObject2.GetInstance().g_PushNotice);
		Assert.True(Game.Obj("UI/Camera/Anchor/Panel_AutoBite/Button_OFF").activeSelf);
	}

	// Job 6: daily attendance. At the lobby (level 13, no tutorial) a main_scene_info_ok with daily_attend Y asks for
	// "curr_attend", and its reply is dispatched to RecvAttendanceInfoOK; the package offer stays off on a day the
	// player chose not to see it. (The attendance board itself is the prefab 2D/Prefebs/Panel_Attendance: engine art,
	// not here.)
	[Fact]
	public void DailyAttendRequestsTheAttendanceInfo()
	{
		MainScene(13);
		GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().isDirectBuyShown = false;
		PlayerPrefs.SetInt("dontDisplayDay", System.DateTime.Today.DayOfYear);
		Assert.True(Game.RunUntil(() => SharedObject2.GetInstance().m_SendPacketList.Count == 0));

		Game.Reply("{\"category\":\"Fnd\",\"res_id\":\"main_scene_info_ok\",\"unread_mail\":\"0\",\"res_friend\":\"0\","
			+ "\"curr_quest\":\"1\",\"wait_collection_reward\":\"0\",\"aquarium_full\":\"N\",\"aquarium_gold_full\":\"N\","
			+ "\"super_raid_yn\":\"N\",\"auto_nibble_on_yn\":\"N\",\"daily_attend\":\"Y\"}");

		Assert.NotNull(Game.Pending("curr_attend"));
		Assert.True(Game.RunUntil(() => Game.Pending("curr_attend") == null));
		Assert.False(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().isDirectBuyShown);
	}

	/// <summary>What the package popup prefab holds for csPanel_DirectBuy.Set: both packages, exit, checkbox, money.</summary>
	static csPanel_DirectBuy DirectBuyPopup()
	{
		foreach (string side in new[] { "Left", "Right" })
		{
			Game.Obj("Panel_Store_Prod_Package/Package_" + side + "/Store_Prod_SoldOut");
			Game.Obj("Panel_Store_Prod_Package/Package_" + side + "/Button_Store_Buy").AddComponent<UIButton>();
			Game.Obj("Panel_Store_Prod_Package/Package_" + side + "/Button_Store_Buy/Background").AddComponent<UISprite>();
		}
		Game.Obj("Panel_Store_Prod_Package/Button_Exit");
		Game.Obj("Panel_Store_Prod_Package/Panel_Element/Checkbox_ViewYN").AddComponent<UICheckbox>();
		Game.Label("Panel_Store_Prod_Package/Panel_Gold_Cash/Label_gold");
		Game.Label("Panel_Store_Prod_Package/Panel_Gold_Cash/Label_cash");
		return Game.Obj("Panel_Store_Prod_Package").AddComponent<csPanel_DirectBuy>();
	}

	// Job 7: the direct-buy package popup. At the lobby (level 13) the offer is asked for ("iap_pkg_list") and shown; a
	// package bought through the SDK (paid only by this test's own call) is marked sold out and the money is asked
	// for again. The popup prefab is engine art, so the test holds it and Sets it with the reply's packages.
	[Fact]
	public void PaidPackageIsMarkedSoldOut()
	{
		MainScene(13);

		Assert.True(Game.RunUntil(() => GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().isDirectBuyShown));

		csPanel_DirectBuy popup = DirectBuyPopup();
		popup.Set("g.fh_monster", "Y", "g.fh_power", "Y");
		LeGameSDKHelper.TestOnlySetChargePaid(true);
		try
		{
			Game.Obj("Panel_Store_Prod_Package/Package_Left/Button_Store_Buy").GetComponent<csClickDierecBuyBtn>().SendMessage("OnClick");
			Assert.True(Game.RunUntil(() => Game.Pending("basic_info") != null));
		}
		finally { LeGameSDKHelper.TestOnlySetChargePaid(false); }
		EngineLoop.RunFrame();

		Assert.True(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().leftSoldOut);
		Assert.False(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().rightSoldOut);
		Assert.Equal("N", popup.enableIap_Left);
		Assert.Equal(CConvertKorean.KoreaHashTable["130"], LoginTests.PopupText());
	}

	// Job 8: buy cash. The cash button asks for "iap_list" and opens the shop with Price_Table's prices; the reply fills
	// the amounts and the sale badge. A product bought through the SDK, which answers unpaid, shows popup 131 and
	// nothing is asked for.
	[Fact]
	public void CashShopShowsPricesAndAnUnpaidPurchaseBuysNothing()
	{
		MainScene(0);
		for (int i = 1; i <= 6; i++)
		{
			string item = "Popup_BuyCash/Camera/Anchor/Popup_BuyCash/PanelItem2/cash_" + i;
			Game.Label(item + "/Button_Charge_" + i + "/Cost");
			Game.Label(item + "/Button_Charge_" + i + "/Label");
			Game.Label(item + "/QTY");
			Game.Label(item + "/Panel/Sale");
		}
		Game.Obj("Popup_BuyCash/Camera").SetActive(false);
		EngineLoop.RunFrame();
		Assert.True(Game.RunUntil(() => SharedObject2.GetInstance().m_SendPacketList.Count == 0));
		string panel = "Popup_BuyCash/Camera/Anchor/Popup_BuyCash/PanelItem2/";

		Game.Obj("UI/Camera/Anchor/Panel_userdata/Button_Cash").AddComponent<BuyCash>().SendMessage("OnClick");

		Assert.True(Game.Obj("Popup_BuyCash/Camera").activeSelf);
		Assert.Equal("1,000", Game.Obj(panel + "cash_1/Button_Charge_1/Cost").GetComponent<UILabel>().text);
		Assert.True(Game.RunUntil(() => Game.Obj(panel + "cash_2/QTY").GetComponent<UILabel>().text == "55"));
		Assert.Equal("10", Game.Obj(panel + "cash_1/QTY").GetComponent<UILabel>().text);
		Assert.False(Game.Obj(panel + "cash_1/Panel").activeSelf);
		Assert.Equal("+10%", Game.Obj(panel + "cash_2/Panel/Sale").GetComponent<UILabel>().text);

		Game.Obj(panel + "cash_1").AddComponent<BuyCashProdBtn>().SendMessage("OnClick");

		Assert.True(Game.RunUntil(() => LoginTests.PopupText() == (string)CConvertKorean.KoreaHashTable["131"]));
		Assert.Null(Game.Pending("basic_info"));
		Assert.False(SharedObject2.GetInstance().IsOneTouch);
	}
}
