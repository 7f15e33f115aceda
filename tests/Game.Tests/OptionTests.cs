using System.IO;
using UnityEngine;
using Xunit;

public class OptionTests
{
	// Job 38: options, push settings, logout and withdraw. The server's push settings (push_config_info) show on the
	// options panel (ClickSettingBtn); turning push and vibration off saves them (push_config_save, Setting.txt).
	[Fact]
	public void OptionsSaveThePushSettingsAndLogoutAndWithdrawGoBackToTheTitle()
	{
		SceneParts.Scene();
		SharedObject2 so = SharedObject2.GetInstance();
		GameObject panel = Game.Obj("UI/Camera/Anchor/Panel_option");
		foreach (string slider in new string[] { "Slider_effect", "Slider_bgm", "Slider_vive", "Slider_push", "Slider_KakaoMesage" })
			Game.Obj("UI/Camera/Anchor/Panel_option/" + slider).AddComponent<UISlider>().sliderValue = 0.5f;
		Game.Label("UI/Camera/Anchor/Panel_option/Panel_info/Label_id");
		Game.Obj("UI/Camera/Anchor/Panel_option/Panel_btn/Btn_GuestSecede");
		Game.Obj("UI/Camera/Anchor/Panel_option/Panel_btn/Btn_logout");
		so.g_OptionKakaoMyServer = false;
		so.g_GuestLogin = false;
		so.m_VibFlage = true;

		Game.Sender.SendPushConfigInfo();
		Assert.True(Game.RunUntil(() => so.g_OptionKakaoMyServer && so.m_SendPacketList.Count == 0));
		panel.AddComponent<ClickSettingBtn>().m_OptionPanel = panel;
		panel.SendMessage("OnClick");

		Assert.Equal(1f, panel.transform.Find("Slider_push").GetComponent<UISlider>().sliderValue);
		Assert.Equal(0f, panel.transform.Find("Slider_KakaoMesage").GetComponent<UISlider>().sliderValue);
		Assert.True(panel.transform.Find("Panel_btn/Btn_logout").gameObject.activeSelf);

		panel.transform.Find("Slider_push").GetComponent<UISlider>().sliderValue = 0f;
		panel.transform.Find("Slider_push").gameObject.AddComponent<SettingSound>().OnSliderChange(0f);
		Assert.Equal("N", so.g_PushNotice);
		Assert.Contains("\"notice\":\"N\"", so.m_SendPacketList[0].m_PackData.Replace(" ", ""));
		GameObject vib = panel.transform.Find("Slider_vive").gameObject;
		vib.GetComponent<UISlider>().sliderValue = 0f;
		vib.AddComponent<SettingSound>().m_SliderVib = vib;
		vib.GetComponent<SettingSound>().OnSliderChange(0f);
		Assert.False(so.m_VibFlage);

		// Setting.txt goes next to the documents folder, in the order ReadSetting reads it: BGM, SFX, vibration.
		so.m_BgmSoundMute = true;
		so.m_EffectSoundMute = false;
		new GameObject("Btn_save").AddComponent<SaveOption>().SendMessage("OnClick");
		Assert.Equal(new string[] { "False", "True", "False" }, File.ReadAllLines(GLOBAL.GetPathForDocumentsFile("Setting.txt")));
		Assert.True(Game.RunUntil(() => so.m_SendPacketList.Count == 0));

		// Logout (LogOutBtn) asks first; its confirm (SecedeGame) signs out of the SDK and goes back to the title.
		GameObject ask = Game.Obj("Popup_Basic_2/Camera");
		UILabel askText = Game.Label("Popup_Basic_2/Camera/Anchor/popup_a-2/text");
		ask.SetActive(false);
		Game.SceneChange();
		EngineLoop.RunFrame();
		so.g_LogOut = false;
		LeGameSDKHelper.Instance.User.UserID = LeGameSDKHelper.TestAccountID;
		panel.transform.Find("Panel_btn/Btn_logout").gameObject.AddComponent<LogOutBtn>().SendMessage("OnClick");
		Assert.True(ask.activeSelf);
		Assert.Equal(CConvertKorean.KoreaHashTable["95"], askText.text);
		Game.Add<SecedeGame>("Popup_Basic_2/Camera/Anchor/popup_a-2/bt1").SendMessage("OnClick");
		Assert.Null(LeGameSDKHelper.Instance.User.UserID);
		Assert.True(so.g_LogOut);
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Contains("Scene_Title_Android")));

		// Withdraw (ClickUnregist) asks first; its confirm sends "secede", whose reply goes back to the title.
		SceneParts.Scene();
		Game.SceneChange();
		EngineLoop.RunFrame();
		so.g_LogOut = false;
		GameObject secede = Game.Obj("Popup_Secede/Camera");
		UILabel secedeText = Game.Label("Popup_Secede/Camera/Anchor/popup_Secede/text");
		secede.SetActive(false);
		new GameObject("Btn_secede").AddComponent<ClickUnregist>().SendMessage("OnClick");
		Assert.True(secede.activeSelf);
		Assert.Equal(CConvertKorean.KoreaHashTable["103"], secedeText.text);
		Game.Add<SecedeGame>("Popup_Secede/Camera/Anchor/popup_Secede/bt1").SendMessage("OnClick");
		Assert.Contains("\"char_id\":\"1\"", Game.Pending("secede").Replace(" ", ""));
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Contains("Scene_Title_Android")));
		Assert.True(so.g_LogOut);
		so.g_LogOut = false;
		so.m_VibFlage = true;
		so.m_BgmSoundMute = false;
	}

	// Job 39: customer Q&A. CustomerQnA asks for the customer scene, whose UXQnAManager (on "UI Root (2D)") loads the
	// question types (getType), sends a question (addComplaint) and lists the questions sent with their answers (getlist,
	// getMessage) from the customer-service pages, a listed question's click opens its answer; MovePlayStore opens the store.
	[Fact]
	public void CustomerSceneSendsAQuestionAndListsTheAnswers()
	{
		SceneParts.Scene();
		new GameObject("Btn_QnA").AddComponent<CustomerQnA>().OnSceneClick(null);
		EngineLoop.RunFrame();
		Assert.Equal("Scene_Customer_Android", EngineLoop.LoadedLevels[0]);

		GameObject root = new GameObject("UI Root (2D)");
		root.SetActive(false);
		UXQnAManager mgr = root.AddComponent<UXQnAManager>();
		mgr._uxQuestion = Game.Obj("UI Root (2D)/Question").AddComponent<UXQnAQuestion>();
		GameObject answer = Game.Obj("UI Root (2D)/Answer");
		answer.SetActive(false);
		mgr._uxAnswer = answer.AddComponent<UXQnAAnswer>();
		mgr._uxAnswer._gridList = Game.Add<UIGrid>("UI Root (2D)/Answer/Grid");
		UXQnAAnswerPopup popup = mgr._uxAnswer._uxAnswerPopup = Game.Add<UXQnAAnswerPopup>("UI Root (2D)/AnswerPopup");
		popup._lbQDesc = Game.Label("UI Root (2D)/AnswerPopup/Q");
		popup._lbADesc = Game.Label("UI Root (2D)/AnswerPopup/A");
		popup.gameObject.SetActive(false);
		mgr._tabQuestion = Game.Obj("UI Root (2D)/TabQ").AddComponent<UIImageButton>();
		mgr._tabQuestion.target = mgr._tabQuestion.gameObject.AddComponent<UISprite>();
		mgr._tabAnswer = Game.Obj("UI Root (2D)/TabA").AddComponent<UIImageButton>();
		mgr._tabAnswer.target = mgr._tabAnswer.gameObject.AddComponent<UISprite>();
		mgr._msgBox = Game.Obj("UI Root (2D)/MessageBox").AddComponent<UIQnAMessageBox>();
		mgr._msgBox._txtDesc = mgr._msgBox.gameObject.AddComponent<UILabel>();
		mgr._msgBox.gameObject.SetActive(false);
		UXQnAQuestion q = mgr._uxQuestion;
		q._listPopup = q.gameObject.AddComponent<UIPopupList>();
		q._listPopup.textLabel = Game.Label("UI Root (2D)/Question/Type");
		q._txtQuestion = Game.Label("UI Root (2D)/Question/Text");
		q._lbLineID = Game.Label("UI Root (2D)/Question/LineID");
		root.SetActive(true);

		Assert.True(Game.RunUntil(() => q._listPopup.items.Count > 0));
		Assert.Equal(new string[] { "Account", "Payment", "Bug", "Other" }, q._listPopup.items);
		Assert.Equal("Account", q._listPopup.textLabel.text);
		Assert.Equal("bg_tap_on", mgr._tabQuestion.target.spriteName);

		q._txtQuestion.text = "Lost my rod";
		q._lbLineID.text = "example@email.com";
		q.OnSendQuestionClick(null);
		Assert.True(Game.RunUntil(() => mgr._msgBox.gameObject.activeSelf));
		Assert.Equal("發送成功", mgr._msgBox._txtDesc.text);
		Assert.Equal("", q._txtQuestion.text);

		// The answer tab lists the questions sent (getlist) and each one's answer (getMessage).
		mgr.OnTabAnswerClick(null);
		Assert.True(Game.RunUntil(() => mgr._uxAnswer._gridList.gameObject.activeSelf));
		UXCustomerItem item = mgr._uxAnswer._gridList.transform.GetChild(0).GetComponent<UXCustomerItem>();
		Assert.Equal("Test question", item._lbQDesc.text);
		Assert.True(Game.RunUntil(() => !string.IsNullOrEmpty(item._lbAdesc.text)));
		Assert.Equal("Test answer\n2026-01-01 11:00:00\n", item._lbAdesc.text);

		// Clicking the answered question opens the answer popup with its question and answer.
		item.SendMessage("OnClick");
		Assert.True(popup.gameObject.activeSelf);
		Assert.Equal("Test question", popup._lbQDesc.text);
		Assert.Equal(item._lbAdesc.text, popup._lbADesc.text);

		new GameObject("Btn_store").AddComponent<MovePlayStore>().SendMessage("OnClick");
		Assert.StartsWith("https://play.google.com/store/apps/", Application.OpenedUrls[0]);
	}
}
