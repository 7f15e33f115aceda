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
	// recommended player takes them off the recommendations.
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
		CreateScrool scroll = Game.Fill(Game.Add<CreateScrool>("FriendScene"));
		Game.Add<UIGrid>("FriendScene/m_GameInviteNoKakao");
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
	}

	// Job 32: invite a platform friend - the invite tab lists the SDK's friends (rows from the prefab, built by
	// KakaoFriendNoApp a page at a time); a row's invite button asks the server whether the friend can be invited; the
	// invite goes out through the LeGame SDK, whose answer (ComeBack on "ComeBackObj", User.callback_SendFBInvite)
	// has SecedeGame record and count the invite; the server's invite status then lists the rewards (rows from the
	// prefab). The invite-all button's answer is not a friend's invite and changes nothing.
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
		SharedObject2 so = SharedObject2.GetInstance();
		so.g_InviteCount = "2";
		string friendString = so.g_KakaoFriendString;
		GameObject.Find("ComeBackObj").SendMessage("OnGetFriendList", "[{\"id\":\"kakao7\",\"name\":\"Kim\",\"picture\":\"\"}]");
		EngineLoop.RunFrame();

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
		Game.Obj("Popup_Basic/Camera/Anchor/popup_a-1");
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
	// its sender and text; a checked note (its Checkbox) is deleted; a friend row (MailFriendSelect) is the recipient.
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

		Assert.True(GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().CameraObj.activeSelf);
		Assert.Equal(CConvertKorean.KoreaHashTable["60"], GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().txt.GetComponent<UILabel>().text);
		Assert.NotNull(Game.Pending("mail_gift_list"));

		ScreenObjects.Reply("mail_note_list");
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
	}

	// A gift refused for a full inventory (RecvInventoryInfoOK): with room in every category the gift is claimed
	// again; with one category full, the mailbox's no-room popup shows and nothing is claimed.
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
	}

	// Job 34: rankings - the ranking screen asks for this week's ranking, its prizes and last week's reward;
	// the replies fill the ranking rows, my row and the prize rows (rows from the prefabs).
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
		EngineLoop.RunFrame();
		Assert.Contains("\"term\":\"week\"", Game.Pending("ranking_curr").Replace(" ", ""));
		Assert.NotNull(Game.Pending("ranking_prev_reward"));

		ScreenObjects.Reply("ranking_curr");
		Assert.Equal("friend1", ranking.m_RankingGrid.transform.Find("Rank_01/LabelUserName").GetComponent<UILabel>().text);
		Assert.Equal("1,200", ranking.m_RankingGrid.transform.Find("Rank_01/LabelUserScore").GetComponent<UILabel>().text);
		Assert.Equal("300", ranking.m_MyRankingInfo.transform.Find("LabelUserScore").GetComponent<UILabel>().text);

		ScreenObjects.Reply("ranking_curr_prize");
		Assert.Equal("1,000  Gold", ranking.m_RankingRewardItemGrid.transform.Find("RankingReward_2/Label").GetComponent<UILabel>().text);
		Assert.Equal("10  Cash", ranking.m_RankingRewardItemGrid.transform.Find("RankingReward_4/Label").GetComponent<UILabel>().text); // rank 2
	}
}
