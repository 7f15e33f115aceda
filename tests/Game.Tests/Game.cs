using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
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

	/// <summary>
	/// A clean engine (but the persistent "SceneManager", once started) with the phone's settings and a fresh documents
	/// folder, and no request or reply left from another test.
	/// </summary>
	public static void Reset()
	{
		EngineLoop.Reset(persistent);
		SharedObject2.GetInstance().m_SendPacketList.Clear();
		NetworkManager.GetInstance().m_SocketList.Clear();
		NetworkManager.GetInstance().m_PacketList.Clear();
		Application.platform = RuntimePlatform.Android;
		// As on the phone, ".../<app>/files": fh_version goes into the app's folder.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "fishing-tests-" + Guid.NewGuid().ToString("N"), "files");
		Directory.CreateDirectory(Application.persistentDataPath);
		Screen.width = 1080;
		Screen.height = 1920;
	}

	static GameObject persistent;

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

	/// <summary>What Scene_Logo_Android holds: "UnityCom", the Wi-Fi popup with its camera, the Launcher with its progress and tip (and the tip's fish).</summary>
	public static Launcher Logo()
	{
		new GameObject("UnityCom").AddComponent<AndroidComBase>();
		Child(new GameObject("Popup_WiFi_Confirm"), "Camera").SetActive(false);
		Launcher launcher = new GameObject("Launcher").AddComponent<Launcher>();
		launcher.ProgressBar = new GameObject("ProgressBar").AddComponent<UISlider>();
		launcher.UpdateNumber = new GameObject("UpdateNumber");
		launcher.UpdateNumber.AddComponent<UILabel>();
		LuncherTip tip = new GameObject("Tip").AddComponent<LuncherTip>();
		tip._tip = Label("Tip/tip"); tip._fileInfo = Label("Tip/fileInfo"); tip._name = Label("Tip/name"); tip._desc = Label("Tip/desc");
		tip.drag = Add<DragLuncherFish>("Tip/Fish");
		launcher._luncherTip = tip;
		return launcher;
	}

	/// <summary>The scenes asked for while the program started: the first scene, the logo scene's SceneManager_Android, then the title.</summary>
	public static readonly List<string> BootLevels = new List<string>();

	/// <summary>
	/// A new scene after the program's start has run once (the first scene; the logo scene, whose Wi-Fi OK downloads
	/// every bundle; then SceneManager_Android: the game server's address and the tables are there), with what every
	/// later scene finds: the persistent "SceneManager" with SceneManager, User, its table components, the packet
	/// analyzer and the children "PacketSender", "UnityCom", "LoopSoundManager", "EffectSound", "ComeBackObj",
	/// "LoadingCircle" and "NewItemName" (NewItemPenalData's item name label).
	/// </summary>
	public static GameObject Scene()
	{
		if (!persistent)
		{
			Reset();
			Selector();
			if (!RunUntil(() => EngineLoop.LoadedLevels.Count > 0)) throw new Exception("the start did not finish");
			Launcher launcher = Logo();
			EngineLoop.RunFrame();
			launcher.SendMessage("OnWifiClick", GameObject.Find("Popup_WiFi_Confirm/Camera"));
			if (!RunUntil(() => EngineLoop.LoadedLevels.Count > 1)) throw new Exception("the logo scene did not finish");
			BootLevels.AddRange(EngineLoop.LoadedLevels);
			Reset();
			// SceneManager_Android: SceneManager.Awake loads the XML tables, User asks for the server's properties.
			SharedObject2.GetInstance().g_AppleReqYN = "";
			GameObject boot = SceneManagerObject();
			boot.AddComponent<User>();
			boot.AddComponent<SceneManager>();
			if (!RunUntil(() => SharedObject2.GetInstance().g_AppleReqYN != "")) throw new Exception("SceneManager_Android did not finish");
			BootLevels.AddRange(EngineLoop.LoadedLevels);
			persistent = boot;
		}
		Reset();
		EngineLoop.RunFrame();
		return persistent;
	}

	static GameObject SceneManagerObject()
	{
		GameObject sm = new GameObject("SceneManager");
		UnityEngine.Object.DontDestroyOnLoad(sm);
		foreach (Type t in new Type[] { typeof(CharacterInfoEx), typeof(AssetBundleLoad), typeof(CTotalLoad), typeof(QuestInfos),
			typeof(MyItemdataSetting), typeof(CheckFishingState), typeof(SettingTable), typeof(LevBasicState), typeof(FishSizeTable),
			typeof(NewItemPenalData), typeof(DailyQuests), typeof(ToolTipSpeech), typeof(SkillTable), typeof(VibratorData),
			typeof(RageValueTable), typeof(RageTable), typeof(LoadProdItemData), typeof(HidenCollectionTable), typeof(GlobalTable),
			typeof(FishMoveMentTable), typeof(FishAddStrengthTable), typeof(FishAddLifeTable), typeof(TutorialTextInfo),
			typeof(TensionDownValue), typeof(ReelSpoolSoundTable), typeof(PerfectHold), typeof(LuckyCasting), typeof(LuckyCasting2),
			typeof(LocalCashPrice), typeof(LoadingTipTable), typeof(LoadBaitBuffScript), typeof(FishMovePatten), typeof(ExpTable),
			typeof(BackBtnPress), typeof(CConvertKorean), typeof(ChangeBtnImg), typeof(ShowLevupShop), typeof(ReadPackageItemIcon), typeof(CUseLoad), typeof(CFishingLoad), typeof(CCostumeLoad), typeof(CSkillLoad), typeof(PacketAnalyzer_fishing) })
			sm.AddComponent(t);
		Fill(sm.GetComponent<NewItemPenalData>(), typeof(UILabel));
		Child(sm, "PacketSender").AddComponent<PacketSender>();
		Child(sm, "UnityCom").AddComponent<AndroidComBase>();
		Child(sm, "LoopSoundManager").AddComponent<SoundScript>();
		Child(sm, "EffectSound").AddComponent<AudioSource>();
		Child(sm, "ComeBackObj").AddComponent<ComeBack>();
		Child(Child(sm, "LoadingCircle"), "Camera").SetActive(false);
		sm.GetComponent<NewItemPenalData>().m_NewItemNamePenal = Child(sm, "NewItemName").AddComponent<UILabel>().gameObject;
		return sm;
	}

	/// <summary>A new object under parent.</summary>
	public static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>Finds or makes the object at a path such as "UI Root (2D)/Camera/Anchor".</summary>
	public static GameObject Obj(string path)
	{
		string[] parts = path.Split('/');
		GameObject go = GameObject.Find(parts[0]) ?? new GameObject(parts[0]);
		for (int i = 1; i < parts.Length; i++)
		{
			Transform t = go.transform.Find(parts[i]);
			go = t != null ? t.gameObject : Child(go, parts[i]);
		}
		return go;
	}

	/// <summary>The T of the object at path (Obj), found or added.</summary>
	public static T Add<T>(string path) where T : Component
	{
		GameObject go = Obj(path);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	public static UILabel Label(string path) { return Add<UILabel>(path); }

	/// <summary>What a scene change (SceneManager.MoveLoadingScene) looks up: "Touch_Block" and "WaitLoading" (FakeLoading, a tip), each with its camera.</summary>
	public static void SceneChange()
	{
		Obj("Touch_Block/Camera");
		Add<Touch_Block_Check>("Touch_Block");
		FakeLoading fake = Add<FakeLoading>("WaitLoading");
		Obj("WaitLoading/Camera");
		fake.Tips = Obj("WaitLoading/Tips");
		Obj("WaitLoading/Tips/Loading_Tip_1");
		fake.RandomCount = 2;
	}

	/// <summary>
	/// Gives every empty GameObject field of c (also in its struct fields) its child named after the field, made if missing
	/// (holding a part, if given); an empty GameObject[] gets six, the field's name and 0..5.
	/// </summary>
	public static T Fill<T>(T c, Type part = null) where T : Component
	{
		Fill(c, c.transform, part);
		return c;
	}

	static object Fill(object o, Transform parent, Type part)
	{
		foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.FieldType == typeof(GameObject) && f.GetValue(o) as GameObject == null)
				f.SetValue(o, Part(parent, f.Name, part));
			else if (f.FieldType == typeof(GameObject[]) && f.GetValue(o) == null)
			{
				GameObject[] all = new GameObject[6];
				for (int i = 0; i < all.Length; i++) all[i] = Part(parent, f.Name + i, part);
				f.SetValue(o, all);
			}
			else if (f.FieldType.IsValueType && f.FieldType.Namespace == null && !f.FieldType.IsPrimitive && !f.FieldType.IsEnum)
				f.SetValue(o, Fill(f.GetValue(o), parent, part));
		return o;
	}

	static GameObject Part(Transform parent, string name, Type part)
	{
		Transform t = parent.Find(name);
		GameObject go = t != null ? t.gameObject : Child(parent.gameObject, name);
		if (part != null) go.AddComponent(part);
		return go;
	}

	/// <summary>The sound manager's sources (the sounds are art that is not here).</summary>
	public static void Sounds()
	{
		Fill(GameObject.Find("LoopSoundManager").GetComponent<SoundScript>(), typeof(AudioSource));
	}

	public static PacketSender Sender { get { return GameObject.Find("SceneManager/PacketSender").GetComponent<PacketSender>(); } }

	/// <summary>Hands a reply to the packet analyzer as the socket would and runs the frame that dispatches it.</summary>
	public static void Reply(string json)
	{
		NetworkManager.GetInstance().m_PacketList.Add(json);
		EngineLoop.RunFrame();
	}

	/// <summary>The game server stand-in's reply to reqId (stubs/Servers/replies).</summary>
	public static string ReplyFile(string reqId) { return File.ReadAllText(Path.Combine(Root, "stubs", "Servers", "replies", reqId + ".json")); }

	/// <summary>The request still waiting for its reply under req_id, or null.</summary>
	public static string Pending(string reqId)
	{
		return SharedObject2.GetInstance().m_SendPacketList.Find(p => p.m_ReqID == reqId).m_PackData;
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
