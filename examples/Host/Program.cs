// The host's part of the start, as Unity does it: the stand-in servers on 127.0.0.1, the engine stand-in
// set up as an Android phone, the first scene's object "Selector", then frames until a scene is asked for.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		string root = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(root, "Game.sln")))
			root = Path.GetDirectoryName(root);
		Servers.StandIns servers = Servers.StandIns.Start(root);

		GLOBAL.strStatusURL = servers.StatusUrl;
		GLOBAL.strTestStatusURL = servers.StatusUrl;
		GLOBAL.strCustomerServiceURL = servers.CustomerServiceUrl;
		Application.platform = RuntimePlatform.Android;
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "fishing-host", "files");
		Directory.CreateDirectory(Application.persistentDataPath);
		Screen.width = 1080;
		Screen.height = 1920;
		Resources.Root = Path.Combine(root, "data", "Resources");

		new GameObject("UnityCom").AddComponent<AndroidComBase>();
		GameObject selector = new GameObject("Selector");
		ResolutionSelector rs = selector.AddComponent<ResolutionSelector>();
		rs.AssetBundlePath = eABPATH.local;
		rs.strLocalAbPath = servers.CdnUrl;
		selector.AddComponent<ResManager>();

		Stopwatch sw = Stopwatch.StartNew();
		while (EngineLoop.LoadedLevels.Count == 0 && sw.Elapsed < TimeSpan.FromSeconds(30))
		{
			EngineLoop.RunFrame();
			Thread.Sleep(2);
		}
		Console.WriteLine("GLOBAL.ServerInfo: " + (GLOBAL.ServerInfo == null ? "none" : GLOBAL.ServerInfo.TestServerIP + ":" + GLOBAL.ServerInfo.TestServerPort));
		Console.WriteLine("Scene asked for: " + (EngineLoop.LoadedLevels.Count > 0 ? EngineLoop.LoadedLevels[0] : "none"));
		servers.Stop();
		return EngineLoop.LoadedLevels.Count > 0 ? 0 : 1;
	}
}
