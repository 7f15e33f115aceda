using UnityEngine;
using Xunit;

public class LobbyTests
{
	static GameObject Obj(string path) { return LoginTests.Obj(path); }

	static GameObject Label(string path)
	{
		GameObject go = Obj(path);
		go.AddComponent<UILabel>();
		return go;
	}

	/// <summary>
	/// LoginTests.Scene() and what Scene_main holds: "UI" with MainMenu, its clouds, hot-time labels, buttons and
	/// badges, "MainScene", "NotiCount", "Tutorial", and the sound manager's sources; the back key's level (13 once
	/// Scene_main is loaded); a player past the tutorial.
	/// </summary>
	static MainMenu MainScene(int level)
	{
		LoginTests.Scene().GetComponent<BackBtnPress>().curlevel = level;
		SharedObject2.GetInstance().m_IsTutorial = false;
		SharedObject2.GetInstance().g_TutorialNum = null;
		SharedObject2.GetInstance().g_CurTutorialIndex = "0";
		SoundScript sound = GameObject.Find("LoopSoundManager").GetComponent<SoundScript>();
		foreach (System.Reflection.FieldInfo f in typeof(SoundScript).GetFields())
		{
			GameObject source = Obj("LoopSoundManager/" + f.Name);
			source.AddComponent<AudioSource>();
			f.SetValue(sound, source);
		}
		Obj("MainScene");
		Obj("Tutorial/Camera/Anchor/guide_gamestart");
		NotiCount noti = Obj("NotiCount").AddComponent<NotiCount>();
		noti.unreadcount = Label("NotiCount/Mail/Label").transform.parent.gameObject;
		noti.friendReqcount = Label("NotiCount/Friend/Label").transform.parent.gameObject;
		noti.AquaFishfull = Obj("NotiCount/AquaFishFull");
		noti.AquaGoldFull = Obj("NotiCount/AquaGoldFull");
		Label("UI/Camera/Anchor/Panel_mainbutton/Button_Index/PanelCount/Label");
		Obj("UI/Camera/Anchor/Panel_mainbutton/ButtonSuperRaid");
		foreach (string b in new[] { "Button_ON", "Button_OFF", "Button_Bite" })
			Obj("UI/Camera/Anchor/Panel_AutoBite/" + b);
		Obj("UI/Camera/Anchor/Panel_HotTimeEvent/Panel_HotTimeBg");
		foreach (string l in new[] { "", "2", "3" })
			Label("UI/Camera/Anchor/Panel_HotTimeEvent/HotTime_1st/Label_HotTimeTitle" + l);
		for (int i = 1; i <= 6; i++)
			Obj("UI/Cloude/cloude0" + i);
		MainMenu menu = Obj("UI").AddComponent<MainMenu>();
		menu.m_Cloude = Obj("UI/Cloude");
		return menu;
	}

	static UILabel HotTimeLabel(string n)
	{
		return Obj("UI/Camera/Anchor/Panel_HotTimeEvent/HotTime_1st/Label_HotTimeTitle" + n).GetComponent<UILabel>();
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
		Assert.True(Obj("UI/Camera/Anchor/Panel_AutoBite/Button_OFF").activeSelf);
	}
}
