using UnityEngine;
using Xunit;

public class LoginTests
{
	/// <summary>
	/// Game.Scene() with no request or reply left from another test, and what every scene holds for a scene change and
	/// a popup: the language table and User on "SceneManager", "Touch_Block", "WaitLoading", "UserData", "Popup_Basic".
	/// </summary>
	public static GameObject Scene()
	{
		GameObject sm = Game.Scene();
		Game.SceneChange();
		Game.Obj("UserData").AddComponent<UserData>();
		PopupBasic popup = Game.Obj("Popup_Basic").AddComponent<PopupBasic>();
		popup.CameraObj = Game.Obj("Popup_Basic/Camera");
		popup.txt = Game.Label("Popup_Basic/Camera/Anchor/popup_a-1/text").gameObject;
		popup.title = Game.Label("Popup_Basic/Camera/Anchor/popup_a-1/title").gameObject;
		Game.Obj("Popup_Basic/Camera/Anchor/popup_a-1").AddComponent<PopupAfter>();
		popup.CameraObj.SetActive(false);
		EngineLoop.RunFrame();
		return sm;
	}

	/// <summary>Scene() and the title scene's objects: "Title", its panel and buttons.</summary>
	public static Title TitleScene()
	{
		Scene();
		Game.Obj("UI Root (2D)/Camera/Anchor/Panel/TitleButton");
		Game.Obj("SceneManager_friendList/Camera");
		Title title = Game.Obj("Title").AddComponent<Title>();
		EngineLoop.RunFrame();
		return title;
	}

	public static bool Asked(string level)
	{
		return EngineLoop.LoadedLevels.Contains(level);
	}

	public static string PopupText()
	{
		return GameObject.Find("Popup_Basic").GetComponent<PopupBasic>().txt.GetComponent<UILabel>().text;
	}

	// Job 2: platform login. The title button signs in through the SDK, whose answers come back on "ComeBackObj";
	// the account and the push registration id go out in "login", login_ok leads to Scene_main and the friend list.
	[Fact]
	public void TitleButtonSignsInThroughTheSdkAndLogsIn()
	{
		TitleScene();
		SharedObject2.GetInstance().g_GuestLogin = false;
		User user = User.m_Instance;

		Game.Obj("UI Root (2D)/Camera/Anchor/Panel/TitleButton").AddComponent<TitleInvoke>().SendMessage("OnClick");

		Assert.True(Game.RunUntil(() => Asked("Scene_main_Android")));
		Assert.Equal(LeGameSDKHelper.TestAccountID, SharedObject2.GetInstance().AccountID);
		Assert.Equal(LeGameSDKHelper.TestRegistrationID, user.GetPhoneRegistrationId());
		Assert.Equal("1", SharedObject2.GetInstance().UserID);
		Assert.Contains(SharedObject2.GetInstance().m_SendPacketList, p => p.m_ReqID == "friend_kakao");
	}

	// Login's fail branch: a login_fail with forbidden_account stays with popup 143, any other code goes to
	// Scene_Character.
	[Fact]
	public void LoginFailStaysOnForbiddenAccountElseGoesToCharacter()
	{
		TitleScene();
		Game.Reply("{\"category\":\"Fnd\",\"res_id\":\"login_fail\",\"code\":\"forbidden_account\"}");
		Assert.Equal(CConvertKorean.KoreaHashTable["143"], PopupText());
		Assert.False(Asked("Scene_Character_Android"));
		Game.Reply("{\"category\":\"Fnd\",\"res_id\":\"login_fail\",\"code\":\"no_reply\"}");
		Assert.True(Asked("Scene_Character_Android"));
	}

	// Job 3: guest login. The guest button sends "guest_check" with this phone's id; guest_check_ok's account logs in
	// and login_ok leads to Scene_main without the friend list; a guest_check_fail goes to Scene_Character.
	[Fact]
	public void GuestButtonChecksTheGuestAndLogsIn()
	{
		TitleScene();
		Game.Obj("UI Root (2D)/Camera/Anchor/Panel/Button_Guest").AddComponent<GuestLoginBtn>().SendMessage("OnClick");

		Assert.True(Game.RunUntil(() => Asked("Scene_main_Android")));
		Assert.True(SharedObject2.GetInstance().g_GuestLogin);
		Assert.DoesNotContain(SharedObject2.GetInstance().m_SendPacketList, p => p.m_ReqID == "friend_kakao");

		TitleScene();
		Game.Reply("{\"category\":\"Fnd\",\"res_id\":\"guest_check_fail\",\"code\":\"no_reply\"}");
		Assert.True(Asked("Scene_Character_Android"));
	}

	/// <summary>Scene() and Scene_Character's objects: "CreateCharacter", its two name popups, the ban list.</summary>
	static UILabel CharacterScene()
	{
		Scene().AddComponent<BanWordList>();
		Game.Obj("UI Root (2D)/Camera/Anchor/Panel");
		Game.Obj("UI Root (3D)/Camera/Anchor/Panel");
		Game.Obj("Panel_popup2");
		UILabel name = Game.Label("Panel_popup1/Label_id");
		Game.Obj("CreateCharacter").AddComponent<CreateCharacter>();
		EngineLoop.RunFrame();
		Click(CreateCharacterInvoke.Trigger.OnClickedCreateMaleBtn);
		return name;
	}

	static void Click(CreateCharacterInvoke.Trigger trigger)
	{
		CreateCharacterInvoke button = new GameObject("Button").AddComponent<CreateCharacterInvoke>();
		button.trigger = trigger;
		button.SendMessage("OnClick");
	}

	// Job 4: create character. The male popup's name goes out in "signup"; signup_ok keeps the new character and
	// starts the tutorial, basic_info_ok then takes the player to Scene_main.
	[Fact]
	public void ConfirmSignsUpTheCharacterAndGoesToTheLobby()
	{
		CharacterScene().text = "Angler";
		SharedObject2.GetInstance().g_GuestLogin = true;
		GameDataObject.GetInstance().m_sLastPlayID = null;

		Click(CreateCharacterInvoke.Trigger.OnClickedConfirmMaleBtn);

		Assert.Contains(SharedObject2.GetInstance().m_SendPacketList, p => p.m_ReqID == "signup" && p.m_PackData.Contains("\"Angler\""));
		Assert.True(Game.RunUntil(() => Asked("Scene_main_Android")));
		Assert.Equal("1", GameDataObject.GetInstance().m_sLastPlayID);
		Assert.True(SharedObject2.GetInstance().m_IsTutorial);
		Assert.Equal("1", SharedObject2.GetInstance().g_TutorialNum);
	}

	// Job 4's name rules: longer than 8 characters, the placeholder text (language 43) or a name holding a banned word
	// each get their popup, and no signup goes out.
	[Theory]
	[InlineData("Fisherman9", "142")]
	[InlineData("L43", "44")]
	[InlineData("xadminx", "119")]
	public void NameChecksRejectTheName(string name, string popup)
	{
		CharacterScene().text = name;

		Click(CreateCharacterInvoke.Trigger.OnClickedConfirmMaleBtn);

		Assert.Equal(CConvertKorean.KoreaHashTable[popup], PopupText());
		Assert.DoesNotContain(SharedObject2.GetInstance().m_SendPacketList, p => p.m_ReqID == "signup");
	}
}
