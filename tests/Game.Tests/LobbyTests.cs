using UnityEngine;
using Xunit;

public class LobbyTests
{
	/// <summary>
	/// LoginTests.Scene() and what Scene_main holds: "UI" with MainMenu, its clouds, hot-time labels, buttons and
	/// badges, "MainScene", "NotiCount", "Tutorial", and the sound manager's sources; the back key's level (13 once
	/// Scene_main is loaded); a player past the tutorial.
	/// </summary>
	internal static void MainScene(int level)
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
	// "curr_attend"; its reply (level 1, day 3) opens the attendance board (2D/Prefebs/Panel_Attendance) under the
	// lobby's anchor and Sets it: level 1's rewards from attend_gift and item_master, the first three days stamped.
	[Fact]
	public void DailyAttendShowsTheBoardWithTheDaysStamped()
	{
		MainScene(13);
		PlayerPrefs.SetInt("dontDisplayDay", System.DateTime.Today.DayOfYear);
		EngineLoop.RunFrame(); // MainMenu.Start sends the lobby's requests
		Assert.True(Game.RunUntil(() => SharedObject2.GetInstance().m_SendPacketList.Count == 0));

		Game.Reply("{\"category\":\"Fnd\",\"res_id\":\"main_scene_info_ok\",\"unread_mail\":\"0\",\"res_friend\":\"0\","
			+ "\"curr_quest\":\"1\",\"wait_collection_reward\":\"0\",\"aquarium_full\":\"N\",\"aquarium_gold_full\":\"N\","
			+ "\"super_raid_yn\":\"N\",\"auto_nibble_on_yn\":\"N\",\"daily_attend\":\"Y\"}");

		Assert.NotNull(Game.Pending("curr_attend"));
		Assert.True(Game.RunUntil(() => GameObject.Find("UI/Camera/Anchor/Panel_Attendance(Clone)") != null));
		Transform board = GameObject.Find("UI/Camera/Anchor/Panel_Attendance(Clone)").transform;
		Assert.Equal("Worm", board.FindChild("Panel_Item_2/Item_Box/Label_Name").GetComponent<UILabel>().text);
		Assert.Equal("5", board.FindChild("Panel_Item_2/Item_Box/Label_QTY").GetComponent<UILabel>().text);
		Assert.Equal("Img_Attendance_item_stamp", board.FindChild("Panel_Item_3/Sprite (Img_Attendance_item)").GetComponent<UISprite>().spriteName);
		Assert.Equal("Img_Attendance_item", board.FindChild("Panel_Item_4/Sprite (Img_Attendance_item)").GetComponent<UISprite>().spriteName);
		Assert.True(board.FindChild("Panel_Item_3/Panel_Attendance_Stamp").gameObject.activeSelf);
		Assert.False(board.FindChild("Panel_Item_4/Panel_Attendance_Stamp").gameObject.activeSelf); // a day not yet attended has no stamp
		Assert.Equal("(距離下個等級還差 7 次)", board.FindChild("Panel_Attendance_Element/Label_Next_Level_Noti").GetComponent<UILabel>().text);

		// Once the player has closed the board's notices, its exit button closes it and asks for the lobby's info again.
		GameObject exit = board.FindChild("Button_Exit").gameObject, notice = Game.Obj("Popup_Basic/Camera");
		Assert.True(Game.RunUntil(() => { notice.SetActive(false); exit.SendMessage("OnClick"); return Game.Pending("main_scene_info") != null; }));
		EngineLoop.RunFrame();
		Assert.Null(GameObject.Find("UI/Camera/Anchor/Panel_Attendance(Clone)"));
	}

	// Job 7: the direct-buy package popup. At the lobby (level 13) the offer is asked for ("iap_pkg_list") and its
	// reply opens the popup (2D/prefebs/Panel_Store_Prod_Package) with both packages on sale; "don't show today" is saved
	// on exit; a package bought through the SDK (paid only by this test's own call) is marked sold out and the money is
	// asked for again.
	[Fact]
	public void PaidPackageIsMarkedSoldOut()
	{
		MainScene(13);
		GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().isDirectBuyShown = false;
		Assert.True(Game.RunUntil(() => GameObject.Find("UI/Camera/Anchor/Panel_Store_Prod_Package(Clone)") != null));
		Transform popup = GameObject.Find("UI/Camera/Anchor/Panel_Store_Prod_Package(Clone)").transform;
		Assert.Equal("g.fh_monster", popup.GetComponent<csPanel_DirectBuy>().iapId_Left);
		Assert.False(popup.FindChild("Package_Left/Store_Prod_SoldOut").gameObject.activeSelf);

		// "Don't show today" ticked, the exit closes the popup and saves today's date (the lobby asks for no offer that day).
		popup.FindChild("Panel_Element/Checkbox_ViewYN").SendMessage("OnClick");
		popup.FindChild("Button_Exit").SendMessage("OnClick");
		EngineLoop.RunFrame();
		Assert.Null(GameObject.Find("UI/Camera/Anchor/Panel_Store_Prod_Package(Clone)"));
		Assert.Equal(System.DateTime.Today.DayOfYear, PlayerPrefs.GetInt("dontDisplayDay"));

		// The offer in a later session.
		GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().isDirectBuyShown = false;
		Game.Reply(Game.ReplyFile("iap_pkg_list"));
		popup = GameObject.Find("UI/Camera/Anchor/Panel_Store_Prod_Package(Clone)").transform;
		LeGameSDKHelper.TestOnlySetChargePaid(true);
		try
		{
			popup.FindChild("Package_Left/Button_Store_Buy").SendMessage("OnClick");
			Assert.True(Game.RunUntil(() => Game.Pending("basic_info") != null));
		}
		finally { LeGameSDKHelper.TestOnlySetChargePaid(false); }
		EngineLoop.RunFrame();

		Assert.True(popup.FindChild("Package_Left/Store_Prod_SoldOut").gameObject.activeSelf);
		Assert.False(popup.FindChild("Package_Right/Store_Prod_SoldOut").gameObject.activeSelf);
		Assert.Equal("N", popup.GetComponent<csPanel_DirectBuy>().enableIap_Left);
		Assert.Equal(CConvertKorean.KoreaHashTable["130"], LoginTests.PopupText());

		// An offer of a single package opens the popup with that package on the left.
		Object.Destroy(popup.gameObject);
		EngineLoop.RunFrame();
		GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().isDirectBuyShown = false;
		Game.Reply("{\"category\":\"Fnd\",\"res_id\":\"iap_pkg_list_ok\",\"pkg_list\":[{\"iap_id\":\"g.fh_power\",\"currency\":\"NT\",\"price\":\"22000\",\"enable_yn\":\"Y\"}]}");
		Assert.Equal("g.fh_power", GameObject.Find("UI/Camera/Anchor/Panel_Store_Prod_Package(Clone)").GetComponent<csPanel_DirectBuy>().iapId_Left);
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
