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
