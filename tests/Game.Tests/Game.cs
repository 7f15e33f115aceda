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
		// As on the phone, ".../<app>/files": fh_version goes into the app's folder.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "fishing-tests-" + Guid.NewGuid().ToString("N"), "files");
		Directory.CreateDirectory(Application.persistentDataPath);
		Screen.width = 1080;
		Screen.height = 1920;
	}

	static bool booted;

	/// <summary>The first scene's object "Selector", as the host creates it.</summary>
	public static GameObject Selector()
	{
		new GameObject("UnityCom").AddComponent<AndroidComBase>();
		GameObject selector = new GameObject("Selector");
		ResolutionSelector rs = selector.AddComponent<ResolutionSelector>();
		rs.AssetBundlePath = eABPATH.local;
		rs.strLocalAbPath = Servers.CdnUrl;
		selector.AddComponent<ResManager>();
		return selector;
	}

	/// <summary>
	/// A clean engine after the start (the Doc bundle and the game server's address are there), with what a
	/// game scene holds: "SceneManager" with its table components, the packet analyzer and the "PacketSender"
	/// child, "UnityCom" and "LoopSoundManager". The tables are loaded as SceneManager.Awake and their Starts do.
	/// </summary>
	public static GameObject Scene()
	{
		Reset();
		if (!booted)
		{
			Selector();
			if (!RunUntil(() => EngineLoop.LoadedLevels.Count > 0)) throw new Exception("the start did not finish");
			XmlDatabase.GetInstance().InitXmlData();
			LoadingFishInfo.LoadingFishInfoFileM();
			LoadingFishInfo.LoadingFishInfoFileF();
			booted = true;
			Reset();
		}
		new GameObject("UnityCom").AddComponent<AndroidComBase>();
		new GameObject("LoopSoundManager").AddComponent<SoundScript>();
		GameObject sm = new GameObject("SceneManager");
		foreach (Type t in new Type[] { typeof(CharacterInfoEx), typeof(AssetBundleLoad), typeof(CTotalLoad), typeof(QuestInfos),
			typeof(MyItemdataSetting), typeof(CheckFishingState), typeof(SettingTable), typeof(LevBasicState), typeof(FishSizeTable),
			typeof(NewItemPenalData), typeof(DailyQuests), typeof(ToolTipSpeech), typeof(SkillTable), typeof(VibratorData),
			typeof(RageValueTable), typeof(RageTable), typeof(LoadProdItemData), typeof(HidenCollectionTable), typeof(GlobalTable),
			typeof(FishMoveMentTable), typeof(FishAddStrengthTable), typeof(FishAddLifeTable), typeof(TutorialTextInfo),
			typeof(TensionDownValue), typeof(ReelSpoolSoundTable), typeof(PerfectHold), typeof(LuckyCasting), typeof(LuckyCasting2),
			typeof(LocalCashPrice), typeof(LoadingTipTable), typeof(LoadBaitBuffScript), typeof(FishMovePatten), typeof(ExpTable),
			typeof(PacketAnalyzer_fishing) })
			sm.AddComponent(t);
		GameObject ps = new GameObject("PacketSender");
		ps.transform.parent = sm.transform;
		ps.AddComponent<PacketSender>();
		EngineLoop.RunFrame();
		return sm;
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
