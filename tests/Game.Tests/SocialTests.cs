using UnityEngine;
using Xunit;

public class SocialTests
{
	// Job 29: a friend's profile - the friend screen (after a visit button, job 31) asks for the visited friend's
	// info; the reply fills the friend's equipment, level and feed (rows from the prefab).
	[Fact]
	public void FriendScreenShowsTheFriendsInfoAndFeed()
	{
		ScreenObjects.Scene();
		SharedObject2.GetInstance().g_VisiteFriendCharID = "friend1"; // as the visit button leaves it

		Game.Add<Animation>("3D/Panel/Male/Orc/friend_m");
		Game.Add<Animation>("3D/Panel/Female/Orc/friend_w");
		FriendEquipData info = Game.Fill(Game.Add<FriendEquipData>("FriendInfoManager"));
		Game.Add<UIGrid>("FriendInfoManager/m_FeedFarent");
		string[,] slots = { { "m_SlotRod", "ItemRod" }, { "m_SlotHair", "ItemHair" }, { "m_SlotBob", "ItemFloat" },
			{ "m_SlotTop", "ItemUpper" }, { "m_SlotAccessory", "ItemAccessory" }, { "m_SlotPants", "ItemPants" } };
		for (int i = 0; i < slots.GetLength(0); i++)
		{
			string slot = "FriendInfoManager/" + slots[i, 0] + "/";
			Game.Add<UISprite>(slot + "Item/" + slots[i, 1]);
			foreach (string label in new[] { "MaxDur", "NowDur", "DurSlash" }) Game.Label(slot + "PanelDur/" + label);
			Game.Add<UISprite>(slot + "Icon_grade");
			Game.Add<UISprite>(slot + "Sprite (Icon_Synth_Star)");
		}
		foreach (string label in new[] { "Label_id", "Label_level", "day/Label_daynum", "hour/Label_hournum", "minute/Label_minnum" })
			Game.Label("FriendInfoManager/m_BaseInfoPenal/" + label);
		EngineLoop.RunFrame();

		Assert.Contains("friend1", Game.Pending("target_info"));
		ScreenObjects.Reply("target_info");

		Assert.Equal("friend1", SharedObject2.GetInstance().TargetID);
		Assert.Equal("5", SharedObject2.GetInstance().TargetLv);
		Assert.Equal("icon_rod_2", Game.Obj("FriendInfoManager/m_SlotRod/Item/ItemRod").GetComponent<UISprite>().spriteName);
		Assert.True(Game.RunUntil(() => GameObject.Find("3D/Panel/Male/Orc/friend_m/float_02") != null)); // the rod's model on the friend
		Assert.Equal("2", Game.Obj("FriendInfoManager/m_BaseInfoPenal/hour/Label_hournum").GetComponent<UILabel>().text);
		Assert.True(info.m_FriendGiftBtn.activeSelf); // friends, no gift sent yet
		Assert.Equal("2014-01-02", info.m_FenalList[0].transform.Find("Infotext").GetComponent<UILabel>().text);
		Assert.StartsWith("[FFA500]friend1[-]", info.m_FenalList[1].transform.Find("Infotext").GetComponent<UILabel>().text);
	}

	// Job 30: visit a friend's aquarium (a player who has entered a stage before, job 9) - the screen asks for the
	// friend's tanks (rows from the prefab, the base tank's fish asked for); choosing a tank shows its background and
	// its fish (rows from the prefab). Fishing at a fish there (FriendFishingPopup on its row) enters the game scene,
	// which resumes that fish as a bite alert's (3-2-1, then the fight); it is reeled in, and the result's aquarium
	// button keeps it and goes back to the friend's tank.
	[Fact]
	public void FriendsTankShowsItsFishAndFishingAtOneComesBackToTheTank()
	{
		StageTests.Enter();
		ScreenObjects.Scene();
		Game.Add<AquaBackTable>("AquaTables");
		SharedObject2.GetInstance().g_VisiteFriendCharID = "friend1";
		SharedObject2.GetInstance().TargetID = "friend1";
		SharedObject2.GetInstance().TargetLv = "5";
		SharedObject2.GetInstance().TargetTime = "7200";
		foreach (string label in new[] { "Label_id", "Label_level", "day/Label_daynum", "hour/Label_hournum", "minute/Label_minnum" })
			Game.Label("Panel_frienduserdata/" + label);
		ScreenObjects.Tanks();
		FriendAquariumManager am = Game.Add<FriendAquariumManager>("AquaManager");
		am.AquariumGrid = ScreenObjects.ScrolledGrid("AquaManager/AquaList");
		Game.Fill(am);
		Game.Fill(Game.Add<AquariumObj>("AquariumObj"));
		Game.Obj("AquariumList/Camera/Anchor/popup/Anchor - Center/Window Root");
		EngineLoop.RunFrame();

		Assert.Equal("2", Game.Obj("Panel_frienduserdata/hour/Label_hournum").GetComponent<UILabel>().text); // 7200 s ago
		Assert.True(SharedObject2.GetInstance().IsFriendAqurium);
		Assert.Contains("friend1", Game.Pending("friend_aquarium_list"));
		ScreenObjects.Reply("friend_aquarium_list");
		Assert.Equal("Big", am.AquariumGrid.transform.Find("21/Label_name").GetComponent<UILabel>().text);
		Assert.NotNull(Game.Pending("friend_aquarium_info")); // the base tank's fish

		SharedObject2.GetInstance().showwaitloadingback = true;
		am.AquariumGrid.transform.Find("21/Button").SendMessage("OnClick");
		Assert.Equal("2", SharedObject2.GetInstance().FriendAquaID);
		Assert.Equal(820f, Game.Obj("AquariumList/Camera/Anchor/popup/Anchor - Center/Window Root").transform.position.x); // the list slides aside
		ScreenObjects.Reply("friend_aquarium_info");

		Assert.True(Game.Obj("AquaManager/AquaUICamera/Aqua2").activeSelf);
		Assert.False(Game.Obj("AquaManager/AquaUICamera/Aqua1").activeSelf);
		Assert.Equal("42", am.FishGrid.transform.Find("Bass/Label_cmnum").GetComponent<UILabel>().text);
		Assert.Equal("1", am.normalAquaFishTop.transform.Find("Label_Now_Fish").GetComponent<UILabel>().text);
		Assert.False(SharedObject2.GetInstance().showwaitloadingback);
		ScreenObjects.FishLoaded();

		const string question = "AquariumList/Camera/Anchor/popup/InGameQuestion";
		Game.Add<AquaPopup>("AquariumList/Camera/Anchor/popup").InGameQuestion = Game.Obj(question);
		UILabel fishName = Game.Label(question + "/LabelFishname");
		Game.SceneChange();
		am.FishGrid.transform.Find("Bass").SendMessage("OnClick");
		Assert.Equal("Bass", fishName.text);
		Game.Obj(question + "/Button_Yes").AddComponent<MoveToFriendAquaFishing>().SendMessage("OnClick");
		Assert.Contains("\"base_fishing_seq\":\"901\"", Game.Pending("friend_aquarium_casting").Replace(" ", ""));
		ScreenObjects.Reply("friend_aquarium_casting");
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Contains("Scene_Ingame_Android")));
		SharedObject2 so = SharedObject2.GetInstance();
		Assert.Equal("1", so.curFishID);
		Assert.Equal("902", so.curFishSeq);
		Assert.Equal(42f, so.curFishHeight);
		Assert.True(so.bFriendAqua);

		// The game scene: after the loading screen the friend's fish is resumed (3-2-1, then the fight) and reeled in;
		// the result's aquarium button keeps it and goes back to the tank.
		Ingame ingame = IngameScene.Build();
		ingame.SendMessage("OnLevelWasLoaded", EngineLoop.LoadedLevels.Count - 1);
		Assert.True(Game.RunUntil(() => cStage.GetInstance().m_eGameState == eIngameState.eIngameState_Fighting && so.bFight));
		Assert.Equal("902", so.curFishSeq);
		IngameScene.ReelIn(ingame);
		Assert.Contains("\"fishing_seq\":\"902\"", Game.Pending("fishing_done"));
		Assert.True(Game.RunUntil(() => ingame.ResultUI.activeSelf && so.m_SendPacketList.Count == 0));
		Assert.True(GameObject.Find("FriendAquaObj").GetComponent<FriendAquaObj>().friend.activeSelf);
		ResultInvoke keep = Game.Obj("UI Root (2D)/Camera_ui/Anchor/ResultPanel/Result_btn/Button_Aqua").AddComponent<ResultInvoke>();
		keep.trigger = ResultInvoke.Trigger.OnClickedAquariumBtn;
		keep.SendMessage("OnClick");
		Assert.Contains("\"fishing_seq\":\"902\"", Game.Pending("add_to_aquarium").Replace(" ", ""));
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Contains("Scene_FriendAquarium_Android")));
		so.bFriendAqua = so.g_AddAqua = false; // no friend's fish or aquarium badge for the tests after
	}

	// Job 31: friends list and follow - the friends tab lists the friends and asks for their feed; following a
	// recommended player takes them off the recommendations. A friend's row (from the prefab) sends a gift (GiftBtn)
	// and unfollows (FriendDelete on its Button_Delete), which lists the friends again.
	[Fact]
	public void FriendsTabListsFriendsAndFollowRemovesARecommendation()
	{
		ScreenObjects.Scene();
		const string clipped = "Camera/Anchor - Center/Window Root/UIPanel(Clipped View)/";
		Game.Add<UIDraggablePanel>("friendList/" + clipped.TrimEnd('/'));
		Game.Add<UIGrid>("friendList/" + clipped + "FriendUIGrid");
		Game.Add<UIGrid>("leftList_Invite/" + clipped + "UIGrid");
		Game.Obj("friendList_cacao_invite/Camera");
		UILabel count = Game.Label("leftList_Friend/Camera/Anchor - Center/Window Root/UIPanel (Window)/Panel_tip/Panel_InviteNum/Label_now");
		Game.Fill(Game.Add<ReceiveFriendListBtn>("UI Root (2D)/Camera/Anchor/Panel_friendslist/tap3"));
		Game.Add<UIGrid>("FriendScene/m_FriendFeedInfoGrid");
		CreateScrool scroll = Game.Fill(Game.Add<CreateScrool>("FriendScene"));
		Game.Add<UIGrid>("FriendScene/m_GameInviteNoKakao");
		Game.Obj("leftList_Friend/Camera/Anchor - Center/Window Root/UIPanel (Window)/Label_noissue");
		Game.Label("Popup_Basic/Camera/Anchor/popup_a-1/text");
		EngineLoop.RunFrame();

		Game.Add<FriendListBtn>("UI Root (2D)/Camera/Anchor/Panel_friendslist/tap1").SendMessage("OnClick");
		Assert.Contains("\"flag\":\"F\"", Game.Pending("friend_list").Replace(" ", ""));
		ScreenObjects.Reply("friend_list");

		Assert.Equal(new[] { "friend1", "friend2" }, scroll.m_FriendList.ConvertAll(f => f.m_CharID));
		Assert.Equal("K", scroll.m_FriendList[0].m_FriendShipState);
		Assert.Equal("2", count.text);
		Assert.NotNull(Game.Pending("feed_list_for_all"));

		// A recommended player (a row CreateScrool.SetFriendRecommend builds from its prefab)
		GameObject row = Game.Obj("FriendScene/m_GameInviteNoKakao/friend3");
		Game.Add<FollowFriend>("FriendScene/m_GameInviteNoKakao/friend3/Button_friend_invite").m_FriendID = "friend3";
		row.transform.Find("Button_friend_invite").SendMessage("OnClick");
		Assert.Contains("friend3", Game.Pending("follow_friend"));
		ScreenObjects.Reply("follow_friend");

		Assert.False(SharedObject2.GetInstance().g_FollowFrinedFlage);
		Assert.True(row == null); // destroyed
		Assert.True(Game.Obj("Popup_Basic/Camera").activeSelf);

		// The friends' rows, built from the prefab once their feed is in: a friend not gifted today gets a gift, and the
		// row's delete button unfollows the friend, after which the list is asked for again.
		ScreenObjects.Reply("feed_list_for_all");
		Transform grid = Game.Obj("friendList/" + clipped + "FriendUIGrid").transform;
		Assert.True(Game.RunUntil(() => grid.childCount == 2));
		Transform friend = grid.GetChild(0);
		Assert.Equal("friend1", friend.Find("Label_id").GetComponent<UILabel>().text);
		Assert.False(grid.GetChild(1).Find("Button_GiftOn").gameObject.activeSelf); // friend2 was gifted 100 s ago
		friend.Find("Button_GiftOn").SendMessage("OnClick");
		Assert.Contains("\"target_id\":\"friend1\"", Game.Pending("send_gift_to_friend").Replace(" ", ""));
		Assert.True(friend.Find("Button_GiftOff").gameObject.activeSelf);
		ScreenObjects.Reply("send_gift_to_friend");
		friend.Find("Button_Delete").SendMessage("OnClick");
		Assert.Contains("\"target_id\":\"friend1\"", Game.Pending("unfollow_friend").Replace(" ", ""));
		ScreenObjects.Reply("unfollow_friend");
		Assert.Contains("\"flag\":\"F\"", Game.Pending("friend_list").Replace(" ", ""));
	}

	// Job 32: invite a platform friend - the invite tab lists the SDK's friends (rows from the prefab, built by
	// KakaoFriendNoApp a page at a time); a row's invite button asks the server whether the friend can be invited; the
	// invite goes out through the LeGame SDK, whose answer (ComeBack on "ComeBackObj", User.callback_SendFBInvite)
	// has SecedeGame record and count the invite; the server's invite status then lists the rewards (rows from the
	// prefab). The invite-all button's answer is not a friend's invite and changes nothing. The friend screen's start
	// (Friends.Start) lists the invite rewards (rows from the prefab), and the SDK's reward answer claims one.
	[Fact]
	public void InviteRowSendsThroughTheSdkAndCountsTheInvite()
	{
		ScreenObjects.Scene();
		Game.Fill(Game.Add<PopupBasic>("Popup_Basic"), typeof(UILabel));
		Game.Obj("Popup_Basic/Camera/Anchor/popup_a-1");
		const string tab = "UI Root (2D)/Camera/Anchor/Panel_friendslist/tap1";
		Game.Add<UIGrid>(tab + "/m_InviteRewardObjParent");
		Game.Add<UIGrid>(tab + "/m_InviteObjParent");
		Game.Obj("friendList_cacao_invite/Camera");
		KakaoFriendNoApp invite = Game.Fill(Game.Add<KakaoFriendNoApp>(tab), typeof(UILabel));
		Game.Add<SecedeGame>("SecedeGame");
		Game.Add<UserData>("UserData");
		Game.Add<Friends>("FriendScene");
		const string guide = "UI Root (2D)/Camera/Anchor/Panel_friendslist/tap2";
		Game.Add<UIGrid>(guide + "/m_InviteRewardObjParent");
		Transform rewards = Game.Fill(Game.Add<KakaoFriendApp>(guide)).m_InviteRewardObjParent.transform;
		SharedObject2 so = SharedObject2.GetInstance();
		so.g_InviteCount = "2";
		so.g_GuestLogin = false; // signed in through the SDK
		string friendString = so.g_KakaoFriendString;
		GameObject.Find("ComeBackObj").SendMessage("OnGetFriendList", "[{\"id\":\"kakao7\",\"name\":\"Kim\",\"picture\":\"\"}]");
		EngineLoop.RunFrame();

		// The friend screen's start lists the invite rewards (rows from the prefab); the SDK's reward answer claims one.
		ScreenObjects.Reply("tw_friend_invite_reward_list");
		Assert.True(Game.RunUntil(() => rewards.childCount == 2));
		Assert.Equal("Gold x 100", rewards.GetChild(0).Find("Label_item").GetComponent<UILabel>().text);
		Assert.True(rewards.GetChild(0).Find("Sprite_Comp").gameObject.activeSelf); // claimed
		Assert.Equal("Gold Rod", rewards.GetChild(1).Find("Label_item").GetComponent<UILabel>().text);
		Assert.False(rewards.GetChild(1).Find("Sprite_Comp").gameObject.activeSelf);
		GameObject.Find("ComeBackObj").SendMessage("OnGetReward", "2");
		Assert.Contains("\"reward_no\":\"2\"", Game.Pending("tw_friend_invite_reward_request").Replace(" ", ""));
		ScreenObjects.Reply("tw_friend_invite_reward_request");

		// Invite-all: the SDK's answer reaches nothing (no exception, nothing sent).
		System.IO.TextWriter stderr = System.Console.Error;
		System.IO.StringWriter log = new System.IO.StringWriter();
		System.Console.SetError(log);
		invite.SendMessage("OnClick");
		EngineLoop.RunFrames(2);
		System.Console.SetError(stderr);
		Assert.DoesNotContain("Exception", log.ToString());
		Assert.Null(Game.Pending("invite_kakao_after_send"));
		Assert.Equal("2", so.g_InviteCount);

		invite.SendMessage("SetGameFriend"); // the invite tab's message
		ScreenObjects.Reply("invite_kakao_list");
		Assert.True(Game.RunUntil(() => invite.m_InviteObjParent.transform.childCount == 1));
		Transform row = invite.m_InviteObjParent.transform.GetChild(0);
		Assert.Equal("Kim", row.Find("Label_id").GetComponent<UILabel>().text);
		KakaoFriendData friend = row.Find("Button_Invite_on").GetComponent<KakaoFriendData>();

		friend.SendMessage("OnClick");
		ScreenObjects.Reply("invite_kakao_before_send"); // invitable: the SDK's invite screen opens
		Assert.True(Game.RunUntil(() => Game.Pending("invite_kakao_after_send") != null)); // the SDK answers: sent
		Assert.Contains("kakao7", Game.Pending("invite_kakao_after_send"));
		Assert.Equal("3", SharedObject2.GetInstance().g_InviteCount);
		Assert.Equal("3", invite.m_CurrInviteCnt.GetComponent<UILabel>().text);
		Assert.True(friend.m_InviteOff.activeSelf);
		Assert.False(friend.m_inviteOn.activeSelf);
		ScreenObjects.Reply("invite_kakao_after_send");

		ScreenObjects.Reply("invite_kakao_status");
		Assert.True(Game.RunUntil(() => invite.m_KakaoInviteRewardList.Count == 0));
		Assert.Equal("Gold x 100", invite.m_InviteRewardObjParent.transform.GetChild(0).Find("Label_item").GetComponent<UILabel>().text);
		User.m_Instance.GetKakaoFriendList().Clear(); // the SDK's friends, as before
		so.g_KakaoFriendString = friendString;
	}

	/// <summary>The mailbox screen: "MailBoxObj", its grid and the popups the mail replies use.</summary>
	static MailBoxObj MailScene()
	{
		ScreenObjects.Scene();
		Game.Fill(Game.Add<PopupBasic>("Popup_Basic"), typeof(UILabel));
		Game.Add<PopupAfter>("Popup_Basic/Camera/Anchor/popup_a-1");
		Game.Add<UIGrid>("MailUIGrid");
		Game.Obj("UI Root (2D)/Camera/Sprite (Mail_bg_nomailinfo)");
		Game.Obj("UI Root (2D)/Camera/Panel_Load");
		MailBoxObj mail = Game.Add<MailBoxObj>("MailBoxObj");
		foreach (string label in new[] { "GiftCount/Label", "NoteCount/Label", "UnReadCount/Label", "m_MailNoInvenPopup/LabelText1", "m_MailNoInvenPopup/LabelMoney" })
			Game.Label("MailBoxObj/" + label);
		Game.Add<UISprite>("MailBoxObj/m_MailNoInvenPopup/Sprite (icon_gold)");
		Game.Fill(mail).m_MailNoInvenPopup.SetActive(false);
		return mail;
	}

	// Job 33: mailbox - the mailbox asks for the gifts and lists them (rows from the prefab); taking a gift's item
	// claims it, and the claim refreshes both mail lists. A note row (MailDetailInfo) marks the note read and shows
	// its sender and text; a checked note (its Checkbox) is deleted; a friend row (MailFriendSelect) is the recipient
	// of a note sent (SendMail). A parcel's return and cancel buttons (MailReturn, MailCancel) name the claimed parcel.
	[Fact]
	public void MailboxClaimsAGiftReadsAndDeletesANoteAndPicksARecipient()
	{
		MailBoxObj mail = MailScene();
		SharedObject2.GetInstance().g_MailAllGet = false;
		Game.Add<MailBox>("MailBox");
		EngineLoop.RunFrame();
		ScreenObjects.Reply("mail_gift_list");
		Assert.Equal("1", mail.GiftCount.transform.Find("Label").GetComponent<UILabel>().text);
		Assert.False(Game.Obj("UI Root (2D)/Camera/Sprite (Mail_bg_nomailinfo)").activeSelf);
		Assert.Equal(CConvertKorean.KoreaHashTable["65"] + " X 500", Game.Obj("MailUIGrid/501/Label_id").GetComponent<UILabel>().text);

		Game.Obj("MailUIGrid/501/ItemCoupon").SendMessage("OnClick");
		Assert.Equal("501", SharedObject2.GetInstance().RecvMailSeq);
		Assert.Contains("501", Game.Pending("mail_gift_earn"));
		ScreenObjects.Reply("mail_gift_earn");

		PopupBasic popup = GameObject.Find("Popup_Basic").GetComponent<PopupBasic>();
		Assert.True(popup.CameraObj.activeSelf);
		Assert.Equal(CConvertKorean.KoreaHashTable["60"], popup.txt.GetComponent<UILabel>().text);
		Assert.NotNull(Game.Pending("mail_gift_list"));

		// The parcel's return and cancel buttons (on the mailbox's parcel panel) name that parcel; neither answer shows a popup.
		Game.Obj("MailButtons/Return").AddComponent<MailReturn>().SendMessage("OnClick");
		Assert.Contains("\"mail_seq\":\"501\"", Game.Pending("mail_return").Replace(" ", ""));
		ScreenObjects.Reply("mail_return");
		Game.Obj("MailButtons/Cancel").AddComponent<MailCancel>().SendMessage("OnClick");
		Assert.Contains("\"mail_seq\":\"501\"", Game.Pending("mail_cancel").Replace(" ", ""));
		ScreenObjects.Reply("mail_cancel");
		Assert.Equal(CConvertKorean.KoreaHashTable["60"], popup.txt.GetComponent<UILabel>().text);

		Game.Obj("UI Root (2D)/Camera/Sprite (Mail_bg_nomailinfo)").SetActive(true); // as an empty gift list leaves it
		ScreenObjects.Reply("mail_note_list");
		Assert.False(Game.Obj("UI Root (2D)/Camera/Sprite (Mail_bg_nomailinfo)").activeSelf);
		Assert.Equal("friend1", Game.Obj("MailUIGrid/601/Label_id").GetComponent<UILabel>().text);
		Assert.False(Game.Obj("MailUIGrid/601/Item_Rod").activeSelf); // a note has no attachment
		UILabel sender = Game.Label("MailBoxObj/RecvMailInfo/Panel_txttap1/Label_name");
		Game.Add<MailIn>("MailBoxObj/RecvMailInfo/Panel_txttap2").desc = Game.Label("MailBoxObj/RecvMailInfo/Panel_txttap2/desc").gameObject;
		mail.RecvMailInfo.SetActive(false);
		Game.Obj("MailUIGrid/601").SendMessage("OnClick");
		Assert.Contains("\"note_seq\":\"601\"", Game.Pending("mail_note_read").Replace(" ", ""));
		Assert.True(mail.RecvMailInfo.activeSelf);
		Assert.Equal("friend1", sender.text);
		Assert.Equal("Hello from friend1", mail.RecvMailInfo.transform.Find("Panel_txttap2/desc").GetComponent<UILabel>().text);
		ScreenObjects.Reply("mail_note_read");
		ScreenObjects.Reply("mail_note_list"); // listed again

		Game.Obj("MailUIGrid/601/Checkbox").SendMessage("OnClick");
		Game.Obj("MailButtons/Delete").AddComponent<SelectMailDelete>().SendMessage("OnClick");
		Assert.Contains("\"note_seq\":\"601\"", Game.Pending("mail_note_delete").Replace(" ", ""));
		ScreenObjects.Reply("mail_note_delete");
		Assert.NotNull(Game.Pending("mail_note_list"));

		Game.Add<UIGrid>("MailFriendUIGrid");
		UILabel nick = Game.Label("MailBoxObj/SendUserNick");
		Game.Obj("MailButtons/Friends").AddComponent<MailFriendList>().SendMessage("OnClick");
		ScreenObjects.Reply("friend_list");
		Game.Obj("MailFriendUIGrid/friend2").SendMessage("OnClick");
		Assert.Equal("friend2", nick.text);
		Assert.False(mail.FriendListPopup.activeSelf);

		// A note to the recipient (SendMail on the write panel's send button): the input's placeholder is not sent; a
		// typed note is, and its answer closes the panel with a popup.
		const string write = "UI Root (2D)/Camera/Anchor/Panel_popup/Panel_write";
		UILabel input = Game.Label(write + "/Panel_txttap2/Input/Label");
		mail.MailContents = input.gameObject;
		Game.Label("MailBoxObj/SelectItemReqGold");
		SendMail send = Game.Obj(write + "/Button_Send").AddComponent<SendMail>();
		EngineLoop.RunFrame();
		send.SendMessage("OnClick");
		Assert.Equal(CConvertKorean.KoreaHashTable["180"], popup.txt.GetComponent<UILabel>().text);
		Assert.Null(Game.Pending("mail_note_send"));
		input.text = "Hi";
		send.SendMessage("OnClick");
		Assert.Contains("\"target_id\":\"friend2\"", Game.Pending("mail_note_send").Replace(" ", ""));
		ScreenObjects.Reply("mail_note_send");
		Assert.Equal(CConvertKorean.KoreaHashTable["61"], popup.txt.GetComponent<UILabel>().text);
		Assert.False(Game.Obj(write).activeSelf);
	}

	// A gift refused for a full inventory (RecvInventoryInfoOK): with room in every category the gift is claimed
	// again; with one category full, the mailbox's no-room popup shows and nothing is claimed, and its buy button
	// buys slots of that category.
	[Theory]
	[InlineData("10", true)]
	[InlineData("50", false)]
	public void InventoryCheckReclaimsTheGiftOnlyWithRoom(string occupied, bool claimed)
	{
		MailBoxObj mail = MailScene();
		SharedObject2.GetInstance().g_IsNibbleFising = false;
		SharedObject2.GetInstance().RecvMailSeq = "501";
		EngineLoop.RunFrame();
		Game.Sender.SendMailItemGet("501");
		ScreenObjects.Reply("mail_gift_earn", "{\"category\":\"Fnd\",\"res_id\":\"mail_gift_earn_fail\",\"code\":\"not_enough_inventory_field1\",\"field1\":\"1\"}");
		Assert.Equal(eScene.SCENE_MAIL_BOX, SharedObject2.GetInstance().SendScene);

		ScreenObjects.Reply("inventory_info", Game.ReplyFile("inventory_info").Replace("\"occupied\":\"3\"", "\"occupied\":\"" + occupied + "\""));

		Assert.Equal(claimed, Game.Pending("mail_gift_earn") != null);
		Assert.Equal(!claimed, mail.m_MailNoInvenPopup.activeSelf);
		if (claimed) return;

		// The no-room popup's buy button (ClickExtandInven) buys slots for the full category; the scene's bought popup shows.
		GameObject bought = Game.Obj("Popup_NoInven/Camera/Anchor/Panel_popup_noinven2");
		bought.SetActive(false);
		Game.Add<ClickExtandInven>("MailBoxObj/m_MailNoInvenPopup/Button_buy").SendMessage("OnClick");
		Assert.Contains("\"ctg\":\"1\"", Game.Pending("myitem_slot_purchase"));
		ScreenObjects.Reply("myitem_slot_purchase");
		Assert.True(bought.activeSelf);
	}

	// Job 34: rankings - the ranking screen asks for this week's ranking, its prizes and last week's reward;
	// the replies fill the ranking rows, my row and the prize rows (rows from the prefabs). The boss fish button lists
	// each stage's boss (rows from the prefab), a fish row and the count, rarity, all and week tabs list the ranking
	// of that kind with my rank, and last week's button shows last week's ranking.
	[Fact]
	public void RankingScreenListsTheWeeksRankingAndPrizes()
	{
		ScreenObjects.Scene();
		Game.Add<UserData>("UserData");
		RankingManager ranking = Game.Add<RankingManager>("RankingManager");
		ranking.m_RankingGrid = ScreenObjects.ScrolledGrid("RankingManager/Ranking");
		Game.Add<UIGrid>("RankingManager/m_RankingRewardItemGrid");
		foreach (string label in new[] { "LabelLV", "LabelUserName", "LabelUserScore", "LabelMyRank" }) Game.Label("RankingManager/m_MyRankingInfo/" + label);
		Game.Add<UISprite>("RankingManager/m_MyRankingInfo/Sprite (txt_mine)");
		Game.Fill(ranking);
		// The tabs' part: "RankingManager"'s own PacketSender and RankingDataInfo (the boss fish list and the rank list),
		// the top bar's level sprites and ranking button, my row, and last week's button with its popup.
		Game.Add<PacketSender>("RankingManager");
		RankingDataInfo tabs = Game.Add<RankingDataInfo>("RankingManager");
		const string anchor = "UI Root (2D)/Camera/Anchor";
		tabs.m_StageParent = Game.Obj(anchor);
		tabs.m_UIFishParent = Game.Add<UIGrid>(anchor + "/fishList/Grid").gameObject;
		tabs.m_UIRankParent = ScreenObjects.ScrolledGrid(anchor + "/Rank/Window Root/UIPanel (Clipped View)");
		foreach (string sprite in new[] { "Lv.1", "Lv.10_1", "Lv.10_2", "main_bg_levelspace" }) Game.Obj("Background_btn/Camera/Panel_userdata/Sprite (" + sprite + ")");
		Game.Add<UISlicedSprite>("Background_btn/Camera/Panel_topright_btn/btn3/Background");
		const string window = anchor + "/Rank/Window Root_Reward/UIPanel (Window)";
		foreach (string row in new[] { window + "/Rank_My/", anchor + "/BeforRank/MyRank/" })
		{
			foreach (string label in new[] { "LabelLV", "LabelMyRank", "LabelUserName", "LabelUserScore", "LabelUserScore2" }) Game.Label(row + label);
			Game.Add<UISprite>(row + "Sprite (txt_mine)");
		}
		ClickBeforRanking before = Game.Add<ClickBeforRanking>(window + "/Panel_btn/Panel_btnbeforrank");
		before.m_PenalParent = Game.Add<UIGrid>(anchor + "/BeforRank/Grid").gameObject;
		before.m_MyRankObj = Game.Obj(anchor + "/BeforRank/MyRank");
		before.m_BeforRankPopup = Game.Obj(anchor + "/BeforRank");
		before.m_BeforRankPopup.SetActive(false);
		EngineLoop.RunFrame();
		Assert.Contains("\"term\":\"week\"", Game.Pending("ranking_curr").Replace(" ", ""));
		ScreenObjects.Reply("ranking_prev_reward");

		ScreenObjects.Reply("ranking_curr");
		Assert.Equal("friend1", ranking.m_RankingGrid.transform.Find("Rank_01/LabelUserName").GetComponent<UILabel>().text);
		Assert.Equal("1,200", ranking.m_RankingGrid.transform.Find("Rank_01/LabelUserScore").GetComponent<UILabel>().text);
		Assert.Equal("300", ranking.m_MyRankingInfo.transform.Find("LabelUserScore").GetComponent<UILabel>().text);

		ScreenObjects.Reply("ranking_curr_prize");
		Assert.Equal("1,000  Gold", ranking.m_RankingRewardItemGrid.transform.Find("RankingReward_2/Label").GetComponent<UILabel>().text);
		Assert.Equal("10  Cash", ranking.m_RankingRewardItemGrid.transform.Find("RankingReward_4/Label").GetComponent<UILabel>().text); // rank 2

		// The stage boss fish: a row a stage (from the prefab, with its fish); a fish row asks for that fish's length
		// ranking, whose rows (from the prefab) and my row replace the fish list.
		Game.Obj(anchor + "/Button_BossFish").AddComponent<RankingHightFish>().SendMessage("OnClick");
		ScreenObjects.Reply("stage_boss_fish");
		Transform fish = tabs.m_UIFishParent.transform.GetChild(0);
		Assert.Equal("Stage3", fish.Find("LabelUserName").GetComponent<UILabel>().text);
		Assert.Equal("King Pike", fish.Find("LabelUserScore").GetComponent<UILabel>().text);
		Assert.NotNull(fish.Find("FishPosition/f208_08_24"));
		Transform my = Game.Obj(window + "/Rank_My").transform;
		void Tab(GameObject button, string sent, string score, string myScore)
		{
			button.SendMessage("OnClick");
			Assert.Contains(sent, Game.Pending("ranking").Replace(" ", ""));
			ScreenObjects.Reply("ranking");
			Assert.Equal(3, tabs.m_UIRankParent.transform.childCount); // two and a blank row
			Transform first = tabs.m_UIRankParent.transform.GetChild(0);
			Assert.Equal("friend1", first.Find("LabelUserName").GetComponent<UILabel>().text);
			Assert.Equal(score, first.Find("LabelUserScore").GetComponent<UILabel>().text);
			Assert.Equal(myScore, my.Find("LabelUserScore").GetComponent<UILabel>().text);
		}
		Tab(fish.gameObject, "\"type\":\"height\",\"fish_id\":\"3\",\"dur\":\"week\"", "12", "5");
		Assert.False(Game.Obj(anchor + "/fishList").activeSelf);
		Assert.Equal("Rank_medal_2", my.Find("Sprite (txt_mine)").GetComponent<UISprite>().spriteName);

		// The count and rarity tabs; the all and week tabs keep the type last chosen.
		Tab(Game.Obj(anchor + "/Tabs/Cnt").AddComponent<RankingCnt>().gameObject, "\"type\":\"cnt\"", "40", "12");
		Game.Obj(anchor + "/Tabs/All").AddComponent<ClickRankAll>().m_UIGrid = tabs.m_UIRankParent;
		Game.Obj(anchor + "/Tabs/Week").AddComponent<ClickRankWeek>().m_UIGrid = tabs.m_UIRankParent;
		Tab(Game.Obj(anchor + "/Tabs/All"), "\"type\":\"cnt\",\"fish_id\":\"\",\"dur\":\"all\"", "40", "12");
		Tab(Game.Obj(anchor + "/Tabs/Week"), "\"type\":\"cnt\",\"fish_id\":\"\",\"dur\":\"week\"", "40", "12");
		Tab(Game.Obj(anchor + "/Tabs/Rarity").AddComponent<RankingRarity>().gameObject, "\"type\":\"rarity\"", "30", "8");
		// A row whose rank is empty shows "-" as its rank.
		Game.Obj(anchor + "/Tabs/Rarity").SendMessage("OnClick");
		ScreenObjects.Reply("ranking", Game.ReplyFile("ranking").Replace("\"rank\":\"2\",\"char_id\"", "\"rank\":\"\",\"char_id\""));
		Assert.Equal("-", tabs.m_UIRankParent.transform.GetChild(1).Find("LabelRank").GetComponent<UILabel>().text);

		// Last week: the popup lists last week's rows (from the prefab) and my rank then.
		before.SendMessage("OnClick");
		ScreenObjects.Reply("ranking_prev");
		Assert.True(before.m_BeforRankPopup.activeSelf);
		Assert.Equal("friend1", before.m_PenalParent.transform.GetChild(0).Find("LabelUserName").GetComponent<UILabel>().text);
		Assert.Equal("4", before.m_MyRankObj.transform.Find("LabelMyRank").GetComponent<UILabel>().text);
		Assert.Equal("200", before.m_MyRankObj.transform.Find("LabelUserScore").GetComponent<UILabel>().text);

		// A boss fish that the fish table lacks is left out; the other stages' rows are still built.
		Game.Obj(anchor + "/Button_BossFish").SendMessage("OnClick");
		ScreenObjects.Reply("stage_boss_fish", Game.ReplyFile("stage_boss_fish").Replace("[", "[{\"stage_nm\":\"Stage9\",\"target_fish\":\"99\"},"));
		Assert.Equal(1, tabs.m_UIFishParent.transform.childCount);
		Assert.Equal("Stage3", tabs.m_UIFishParent.transform.GetChild(0).Find("LabelUserName").GetComponent<UILabel>().text);
	}
}
