using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	// Job 1: the start-up checks, the CDN config, the Doc bundle, then the logo scene.
	[Fact]
	public void SelectorRunsTheStartupChecksAndAsksForTheLogoScene()
	{
		Game.Reset();
		Game.Selector();

		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Count > 0));

		Assert.Equal("Scene_Logo_Android", EngineLoop.LoadedLevels[0]);
		Assert.Equal("127.0.0.1", GLOBAL.ServerInfo.TestServerIP);
		Assert.Equal(Game.Servers.GamePort, GLOBAL.ServerInfo.TestServerPort);
		Assert.NotNull(AssetBundleManager.getAssetBundle(GLOBAL.Get_ABUrl(eABRES.Doc), GLOBAL.Get_ABVer(eABRES.Doc)));
		Assert.True(GLOBAL.isWifiPopup); // no fh_version on a new phone
		Assert.Equal(720, SharedObject2.GetInstance().m_OriPhoneWidth); // Resolution_Trans maps 1080x1920 to 720x1280
	}
}

public class LauncherTests
{
	// Job 1, the logo scene: a new phone gets the Wi-Fi popup; its OK downloads every bundle, writes fh_version
	// and asks for SceneManager_Android.
	[Fact]
	public void WifiOkDownloadsTheBundlesThenStartsTheGame()
	{
		Game.Reset();
		Game.Selector();
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Count > 0));

		Launcher launcher = Game.Logo();
		EngineLoop.RunFrame();
		GameObject camera = GameObject.Find("Popup_WiFi_Confirm/Camera");
		Assert.True(camera.activeSelf);
		UILabel number = launcher.UpdateNumber.GetComponent<UILabel>(), name = launcher._luncherTip._name;

		launcher.SendMessage("OnWifiClick", camera);
		Assert.True(Game.RunUntil(() => EngineLoop.LoadedLevels.Count > 1));

		Assert.Equal("SceneManager_Android", EngineLoop.LoadedLevels[1]);
		Assert.Equal("6 / 6", number.text);
		Assert.NotEqual("", name.text); // a fish name from Language_Launcher
		Assert.Contains("\"name\":\"Doc\"", File.ReadAllText(GLOBAL.GetPathForDocumentsFile("fh_version")));
	}
}

public class SceneManagerTests
{
	// Job 1, SceneManager_Android (run by the fixture's start, as the program runs it once): the XML tables load,
	// User asks for the server's properties, and the title scene is asked for.
	[Fact]
	public void SceneManagerAsksForTheServerPropertiesAndTheTitle()
	{
		Game.Scene();
		Assert.Equal(new[] { "Scene_Logo_Android", "SceneManager_Android", "Scene_Title_Android" }, Game.BootLevels);
		Assert.Equal("N", SharedObject2.GetInstance().g_AppleReqYN);
		Assert.Equal("f033_05_08", XmlDatabase.GetInstance().GetFishInfo(0).m_sFileName);
		Assert.Equal(70f, XmlDatabase.GetInstance().GetXmlFishPattern(0).m_fNormalPercent); // "balance", read through AssetBundleLoad
	}
}
