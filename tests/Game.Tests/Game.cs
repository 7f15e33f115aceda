using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What every test shares: the stand-in servers, the engine stand-in set up as the host sets it, frames.</summary>
public static class Game
{
	public static readonly string Root = FindRoot();
	public static readonly Servers.StandIns Servers = StartServers();

	static string FindRoot()
	{
		string root = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(root, "Game.sln")))
			root = Path.GetDirectoryName(root);
		return root;
	}

	static Servers.StandIns StartServers()
	{
		Servers.StandIns s = global::Servers.StandIns.Start(Root);
		GLOBAL.strStatusURL = s.StatusUrl;
		GLOBAL.strTestStatusURL = s.StatusUrl;
		GLOBAL.strCustomerServiceURL = s.CustomerServiceUrl;
		Resources.Root = Path.Combine(Root, "data", "Resources");
		return s;
	}

	/// <summary>A clean engine with the phone's settings and a fresh documents folder.</summary>
	public static void Reset()
	{
		EngineLoop.Reset();
		Application.platform = RuntimePlatform.Android;
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "fishing-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Application.persistentDataPath);
		Screen.width = 1080;
		Screen.height = 1920;
	}

	/// <summary>Runs frames until done() holds, giving the servers real time to answer.</summary>
	public static bool RunUntil(Func<bool> done, double seconds = 20)
	{
		Stopwatch sw = Stopwatch.StartNew();
		while (!done())
		{
			if (sw.Elapsed.TotalSeconds > seconds) return false;
			EngineLoop.RunFrame();
			Thread.Sleep(1);
		}
		return true;
	}
}
