using System.IO;
using UnityEngine;
using Xunit;

public class SocialTests
{
	// Job 29: visit a friend's profile - the visit button opens the friend screen, whose Start asks for the
	// friend's info; the reply fills the friend's equipment and level.
	[Fact]
	public void VisitingAFriendShowsTheirInfo()
	{
		ScreenObjects.Scene();
		ScreenObjects.TouchBlock();
		ScreenObjects.Add<VisitFriend>("FriendList/friend1").m_CharID = "friend1";
		ScreenObjects.Obj("FriendList/friend1").SendMessage("OnClick");
		EngineLoop.RunFrame();
		Assert.Equal("Scene_Frdinfo_Android", EngineLoop.LoadedLevels[0]);

		// The friend screen; its item tables are put back as they were after (other screens here hold none)
		SharedObject2 so = SharedObject2.GetInstance();
		bool tables = so.equipList.Count > 0 || so.costumeList.Count > 0;
		try
		{
			ScreenObjects.Scene();
			ScreenObjects.Add<CFishingLoad>("ItemTables");
			ScreenObjects.Add<CCostumeLoad>("ItemTables");

			ScreenObjects.Add<Animation>("3D/Panel/Male/Orc/friend_m");
			ScreenObjects.Add<Animation>("3D/Panel/Female/Orc/friend_w");
			FriendEquipData info = ScreenObjects.Fill(ScreenObjects.Add<FriendEquipData>("FriendInfoManager"));
			string[,] slots = { { "m_SlotRod", "ItemRod" }, { "m_SlotHair", "ItemHair" }, { "m_SlotBob", "ItemFloat" },
				{ "m_SlotTop", "ItemUpper" }, { "m_SlotAccessory", "ItemAccessory" }, { "m_SlotPants", "ItemPants" } };
			for (int i = 0; i < slots.GetLength(0); i++)
			{
				string slot = "FriendInfoManager/" + slots[i, 0] + "/";
				ScreenObjects.Add<UISprite>(slot + "Item/" + slots[i, 1]);
				foreach (string label in new[] { "MaxDur", "NowDur", "DurSlash" }) ScreenObjects.Add<UILabel>(slot + "PanelDur/" + label);
				ScreenObjects.Add<UISprite>(slot + "Icon_grade");
				ScreenObjects.Add<UISprite>(slot + "Sprite (Icon_Synth_Star)");
			}
			foreach (string label in new[] { "Label_id", "Label_level", "day/Label_daynum", "hour/Label_hournum", "minute/Label_minnum" })
				ScreenObjects.Add<UILabel>("FriendInfoManager/m_BaseInfoPenal/" + label);
			EngineLoop.RunFrame();

			Assert.Contains("friend1", SharedObject2.GetInstance().m_SendPacketList.Find(p => p.m_ReqID == "target_info").m_PackData);
			ScreenObjects.Reply("target_info");

			Assert.Equal("friend1", SharedObject2.GetInstance().TargetID);
			Assert.Equal("5", SharedObject2.GetInstance().TargetLv);
			Assert.Equal("icon_rod_2", ScreenObjects.Obj("FriendInfoManager/m_SlotRod/Item/ItemRod").GetComponent<UISprite>().spriteName);
			Assert.Equal("2", ScreenObjects.Obj("FriendInfoManager/m_BaseInfoPenal/hour/Label_hournum").GetComponent<UILabel>().text);
			Assert.True(info.m_FriendGiftBtn.activeSelf); // friends, no gift sent yet
		}
		finally
		{
			if (!tables)
			{
				so.equipList.Clear();
				so.HashTableEquip.Clear();
				so.HashEquipShop.Clear();
				so.costumeList.Clear();
				so.HashTableCos.Clear();
				so.HashCosShop.Clear();
			}
		}
	}

	// Job 30: visit a friend's aquarium - the screen asks for the friend's tanks; choosing one shows its
	// background and asks for its fish (none here, so the loading screen closes).
	[Fact]
	public void FriendsTankShowsItsBackgroundAndFish()
	{
		ScreenObjects.Scene();
		ScreenObjects.Add<AquaBackTable>("AquaTables");
		SharedObject2.GetInstance().g_VisiteFriendCharID = "friend1";
		SharedObject2.GetInstance().TargetID = "friend1";
		SharedObject2.GetInstance().TargetLv = "5";
		SharedObject2.GetInstance().TargetTime = "7200";
		foreach (string label in new[] { "Label_id", "Label_level", "day/Label_daynum", "hour/Label_hournum", "minute/Label_minnum" })
			ScreenObjects.Add<UILabel>("Panel_frienduserdata/" + label);
		FriendAquariumManager am = ScreenObjects.Add<FriendAquariumManager>("AquaManager");
		foreach (string label in new[] { "Label_Now_Fish", "Label_Max_Fish", "Label_Aqua_Title", "Label_rep_Aqua" })
			ScreenObjects.Add<UILabel>("AquaManager/normalAquaFishTop/" + label);
		foreach (string back in new[] { "Aqua1", "Aqua2", "Aqua3", "AquaEvent" })
			ScreenObjects.Obj("AquaManager/AquaUICamera/" + back);
		ScreenObjects.Fill(am);
		ScreenObjects.Obj("FishCrowd");
		ScreenObjects.Obj("fish_list/Camera/Anchor - Center/Aqua2");
		ScreenObjects.Fill(ScreenObjects.Add<AquariumObj>("AquariumObj"));
		ScreenObjects.Obj("AquariumList/Camera/Anchor/popup/Anchor - Center/Window Root");
		EngineLoop.RunFrame();

		Assert.Contains("friend1", SharedObject2.GetInstance().m_SendPacketList.Find(p => p.m_ReqID == "friend_aquarium_list").m_PackData);
		Assert.Equal("2", ScreenObjects.Obj("Panel_frienduserdata/hour/Label_hournum").GetComponent<UILabel>().text); // 7200 s ago
		Assert.True(SharedObject2.GetInstance().IsFriendAqurium);

		// A tank of the list (what RecvFriendAquariumListOK builds from the prefab)
		AquaComp tank = ScreenObjects.Add<AquaComp>("AquaManager/AquariumGrid/21");
		tank.id = "2";
		tank.seq = "21";
		tank.cur_fish = "0";
		tank.curr_gold = "0";
		tank.goldpersec = "1";
		ScreenObjects.Obj("AquaManager/AquariumGrid/21/Sprite (bg_aquaselect)");
		SharedObject2.GetInstance().prevSelectAquaInfo = new AquariumInfo();
		SharedObject2.GetInstance().showwaitloadingback = true;
		ScreenObjects.Add<EnterFriendAquarium>("AquaManager/AquariumGrid/21/Button").SendMessage("OnClick");
		Assert.Equal("2", SharedObject2.GetInstance().FriendAquaID);
		Assert.Equal(820f, ScreenObjects.Obj("AquariumList/Camera/Anchor/popup/Anchor - Center/Window Root").transform.position.x); // the list slides aside

		ScreenObjects.Reply("friend_aquarium_info");

		Assert.True(ScreenObjects.Obj("AquaManager/AquaUICamera/Aqua2").activeSelf);
		Assert.False(ScreenObjects.Obj("AquaManager/AquaUICamera/Aqua1").activeSelf);
		Assert.False(SharedObject2.GetInstance().showwaitloadingback);
		Assert.Equal(0, SharedObject2.GetInstance().AquaFishLoadingCount);
	}

	// Job 31: friends list and follow - the friends tab lists the friends and asks for their feed; following a
	// recommended player takes them off the recommendations.
	[Fact]
	public void FriendsTabListsFriendsAndFollowRemovesARecommendation()
	{
		ScreenObjects.Scene();
		const string clipped = "Camera/Anchor - Center/Window Root/UIPanel(Clipped View)/";
		ScreenObjects.Add<UIDraggablePanel>("friendList/" + clipped.TrimEnd('/'));
		ScreenObjects.Add<UIGrid>("friendList/" + clipped + "FriendUIGrid");
		ScreenObjects.Add<UIGrid>("leftList_Invite/" + clipped + "UIGrid");
		ScreenObjects.Obj("friendList_cacao_invite/Camera");
		UILabel count = ScreenObjects.Add<UILabel>("leftList_Friend/Camera/Anchor - Center/Window Root/UIPanel (Window)/Panel_tip/Panel_InviteNum/Label_now");
		ScreenObjects.Fill(ScreenObjects.Add<ReceiveFriendListBtn>("UI Root (2D)/Camera/Anchor/Panel_friendslist/tap3"));
		CreateScrool scroll = ScreenObjects.Fill(ScreenObjects.Add<CreateScrool>("FriendScene"));
		ScreenObjects.Add<UIGrid>("FriendScene/m_GameInviteNoKakao");
		ScreenObjects.Add<UILabel>("Popup_Basic/Camera/Anchor/popup_a-1/text");
		EngineLoop.RunFrame();

		ScreenObjects.Add<FriendListBtn>("UI Root (2D)/Camera/Anchor/Panel_friendslist/tap1").SendMessage("OnClick");
		Assert.Contains("\"flag\":\"F\"", SharedObject2.GetInstance().m_SendPacketList.Find(p => p.m_ReqID == "friend_list").m_PackData.Replace(" ", ""));
		ScreenObjects.Reply("friend_list");

		Assert.Equal(new[] { "friend1", "friend2" }, scroll.m_FriendList.ConvertAll(f => f.m_CharID));
		Assert.Equal("K", scroll.m_FriendList[0].m_FriendShipState);
		Assert.Equal("2", count.text);
		Assert.True(ScreenObjects.Sent("feed_list_for_all"));

		// A recommended player (a row CreateScrool.SetFriendRecommend builds from its prefab)
		GameObject row = ScreenObjects.Obj("FriendScene/m_GameInviteNoKakao/friend3");
		ScreenObjects.Add<FollowFriend>("FriendScene/m_GameInviteNoKakao/friend3/Button_friend_invite").m_FriendID = "friend3";
		row.transform.Find("Button_friend_invite").SendMessage("OnClick");
		Assert.Contains("friend3", SharedObject2.GetInstance().m_SendPacketList.Find(p => p.m_ReqID == "follow_friend").m_PackData);
		ScreenObjects.Reply("follow_friend");

		Assert.False(SharedObject2.GetInstance().g_FollowFrinedFlage);
		Assert.True(row == null); // destroyed
		Assert.True(ScreenObjects.Obj("Popup_Basic/Camera").activeSelf);
	}

	// Job 32: invite platform friends and invite rewards - the invite tab asks for the invite count, an invite
	// goes out through the LeGame SDK (its answer comes back through ComeBack on "ComeBackObj"), a sent invite
	// asks for the invite rewards, and the SDK's reward notice asks the server for that reward.
	[Fact]
	public void InvitesGoThroughTheSdkAndListTheRewards()
	{
		ScreenObjects.Scene();
		GameObject comeBack = GameObject.Find("ComeBackObj");
		ScreenObjects.Fill(ScreenObjects.Add<PopupBasic>("Popup_Basic"), typeof(UILabel));
		ScreenObjects.Obj("Popup_Basic/Camera/Anchor/popup_a-1");
		ScreenObjects.Obj("SceneManager_friendList/Camera");
		ScreenObjects.Obj("leftList_Invite_Cacao/Camera/Anchor - Center/Window Root/UIPanel (Window)/Sprite_IosMask");
		KakaoFriendNoApp invite = ScreenObjects.Fill(ScreenObjects.Add<KakaoFriendNoApp>("UI Root (2D)/Camera/Anchor/Panel_friendslist/tap1"), typeof(UILabel));
		KakaoFriendData friend = ScreenObjects.Fill(ScreenObjects.Add<KakaoFriendData>("InviteList/kakao7/Button_Invite_on"));
		friend.m_AccountID = "kakao7";
		ScreenObjects.Add<SecedeGame>("SecedeGame");
		SharedObject2.GetInstance().g_InviteCount = "2";
		SharedObject2.GetInstance().g_GuestLogin = false;
		ComeBack.RESULT_MESSAGE = string.Empty;
		EngineLoop.RunFrame();

		invite.SetDefaultSetting();
		Assert.True(ScreenObjects.Sent("invite_kakao_list"));
		Assert.Equal("2", invite.m_CurrInviteCnt.GetComponent<UILabel>().text);

		friend.SendMessage("OnClick");
		ScreenObjects.Reply("invite_kakao_before_send"); // invitable: the SDK's invite screen opens
		EngineLoop.RunFrame();
		Assert.Equal("invite closed", ComeBack.RESULT_MESSAGE);

		ScreenObjects.Obj("SecedeGame").SendMessage("SendInviteImageMessageComplete"); // the invite was sent
		Assert.Contains("kakao7", SharedObject2.GetInstance().m_SendPacketList.Find(p => p.m_ReqID == "invite_kakao_after_send").m_PackData);
		Assert.Equal("3", SharedObject2.GetInstance().g_InviteCount);
		Assert.True(friend.m_InviteOff.activeSelf);
		Assert.False(friend.m_inviteOn.activeSelf);
		ScreenObjects.Reply("invite_kakao_status");

		Assert.Equal(new[] { "1", "5" }, invite.m_KakaoInviteRewardList.ConvertAll(r => r.m_InviteCnt));
		Assert.Equal("N", invite.m_KakaoInviteRewardList[1].m_RewardDone);
		Assert.Equal("3", invite.m_CurrInviteCnt.GetComponent<UILabel>().text);

		comeBack.SendMessage("OnGetReward", "5");
		Assert.Contains("\"reward_no\":\"5\"", SharedObject2.GetInstance().m_SendPacketList.Find(p => p.m_ReqID == "tw_friend_invite_reward_request").m_PackData.Replace(" ", ""));
	}

	/// <summary>The mailbox screen: "MailBoxObj", its grid and the popups the mail replies use.</summary>
	static MailBoxObj MailScene()
	{
		ScreenObjects.Scene();
		ScreenObjects.Fill(ScreenObjects.Add<PopupBasic>("Popup_Basic"), typeof(UILabel));
		ScreenObjects.Obj("Popup_Basic/Camera/Anchor/popup_a-1");
		ScreenObjects.Add<UIGrid>("MailUIGrid");
		ScreenObjects.Obj("UI Root (2D)/Camera/Sprite (Mail_bg_nomailinfo)");
		ScreenObjects.Obj("UI Root (2D)/Camera/Panel_Load");
		MailBoxObj mail = ScreenObjects.Add<MailBoxObj>("MailBoxObj");
		foreach (string label in new[] { "GiftCount/Label", "NoteCount/Label", "UnReadCount/Label", "m_MailNoInvenPopup/LabelText1", "m_MailNoInvenPopup/LabelMoney" })
			ScreenObjects.Add<UILabel>("MailBoxObj/" + label);
		ScreenObjects.Add<UISprite>("MailBoxObj/m_MailNoInvenPopup/Sprite (icon_gold)");
		ScreenObjects.Fill(mail).m_MailNoInvenPopup.SetActive(false);
		return mail;
	}

	// Job 33: mailbox - the mailbox asks for the gifts and counts them; taking a gift's item claims it, and the
	// claim refreshes both mail lists.
	[Fact]
	public void MailboxListsGiftsAndClaimsOne()
	{
		MailBoxObj mail = MailScene();
		SharedObject2.GetInstance().g_MailAllGet = false;
		ScreenObjects.Add<MailBox>("MailBox");
		EngineLoop.RunFrame();
		ScreenObjects.Reply("mail_gift_list");
		Assert.Equal("1", mail.GiftCount.transform.Find("Label").GetComponent<UILabel>().text);
		Assert.False(ScreenObjects.Obj("UI Root (2D)/Camera/Sprite (Mail_bg_nomailinfo)").activeSelf);

		// The gift row (what RecvMailGiftListOK builds from its prefab)
		ScreenObjects.Add<MailComp>("MailUIGrid/501").seq = "501";
		ScreenObjects.Add<FastGetMailItem>("MailUIGrid/501/ItemBait").m_MailParent = ScreenObjects.Obj("MailUIGrid/501");
		ScreenObjects.Obj("MailUIGrid/501/ItemBait").SendMessage("OnClick");
		Assert.Equal("501", SharedObject2.GetInstance().RecvMailSeq);
		Assert.Contains("501", SharedObject2.GetInstance().m_SendPacketList.Find(p => p.m_ReqID == "mail_gift_earn").m_PackData);
		ScreenObjects.Reply("mail_gift_earn");

		Assert.True(GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().CameraObj.activeSelf);
		Assert.Equal(CConvertKorean.KoreaHashTable["60"], GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().txt.GetComponent<UILabel>().text);
		Assert.True(ScreenObjects.Sent("mail_note_list"));
		Assert.True(ScreenObjects.Sent("mail_gift_list"));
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
		ScreenObjects.Sender().SendMailItemGet("501");
		ScreenObjects.Reply("mail_gift_earn", "{\"category\":\"Fnd\",\"res_id\":\"mail_gift_earn_fail\",\"code\":\"not_enough_inventory_field1\",\"field1\":\"1\"}");
		Assert.Equal(eScene.SCENE_MAIL_BOX, SharedObject2.GetInstance().SendScene);

		ScreenObjects.Reply("inventory_info", File.ReadAllText(Path.Combine(Game.Root, "stubs", "Servers", "replies", "inventory_info.json")).Replace("\"occupied\":\"3\"", "\"occupied\":\"" + occupied + "\""));

		Assert.Equal(claimed, ScreenObjects.Sent("mail_gift_earn"));
		Assert.Equal(!claimed, mail.m_MailNoInvenPopup.activeSelf);
	}

	// Job 34: rankings - the ranking screen asks for this week's ranking, its prizes and last week's reward;
	// the replies fill the ranking rows and the prize tiers.
	[Fact]
	public void RankingScreenListsTheWeeksRankingAndPrizes()
	{
		ScreenObjects.Scene();
		ScreenObjects.Add<UserData>("UserData");
		RankingManager ranking = ScreenObjects.Fill(ScreenObjects.Add<RankingManager>("RankingManager"));
		EngineLoop.RunFrame();
		Assert.Contains("\"term\":\"week\"", SharedObject2.GetInstance().m_SendPacketList.Find(p => p.m_ReqID == "ranking_curr").m_PackData.Replace(" ", ""));
		Assert.True(ScreenObjects.Sent("ranking_prev_reward"));

		ScreenObjects.Reply("ranking_curr");
		Assert.Equal(new[] { "friend1", "me" }, ranking.m_NewRankingDataList.ConvertAll(r => r.m_CharID));
		Assert.Equal("900", ranking.m_NewRankingDataList[0].m_RankPoint);

		ScreenObjects.Reply("ranking_curr_prize");
		Assert.Equal(new[] { "1", "2" }, ranking.m_RankingRewardItemList.ConvertAll(r => r.m_Rank));
		Assert.Equal(2, ranking.m_RankingRewardItemList[0].m_RewardItem.Count);
		Assert.Equal("gold", ranking.m_RankingRewardItemList[0].m_RewardItem[1].m_RewardType);
	}
}
