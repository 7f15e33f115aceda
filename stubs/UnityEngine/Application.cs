// Stand-in for the Unity engine: Application, Screen, Input, Debug, SystemInfo, PlayerPrefs; the host sets the phone's values.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public static class Application
	{
		static readonly string temp = Path.Combine(Path.GetTempPath(), "unity-standin");

		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string persistentDataPath = Path.Combine(temp, "persistent");
		public static string dataPath = Path.Combine(temp, "data");

		public static string loadedLevelName { get; internal set; }
		/// <summary>Urls given to OpenURL, in order.</summary>
		public static readonly List<string> OpenedUrls = new List<string>();
		/// <summary>Set once Quit is called.</summary>
		public static bool QuitRequested { get; private set; }

		// The load happens at the end of the frame (EngineLoop).
		public static AsyncOperation LoadLevelAsync(string name)
		{
			Debug.Log("[Engine] LoadLevel " + name);
			EngineLoop.pendingLevel = name;
			return EngineLoop.pendingLoad = new AsyncOperation();
		}

		/// <summary>
		/// Only records the url, unlike Unity, which opens it in the device's browser or the app
		/// that handles it.
		/// </summary>
		public static void OpenURL(string url) { OpenedUrls.Add(url); }
		/// <summary>
		/// Only sets the flag and the program keeps running, unlike a Unity player, which closes.
		/// </summary>
		public static void Quit() { QuitRequested = true; }

		internal static void Reset() { OpenedUrls.Clear(); QuitRequested = false; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool isDone;
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }
	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
		public static int sleepTimeout = -2;
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class SystemInfo
	{
		public static string deviceModel = "Stand-in Phone";
		public static string operatingSystem = "Android OS";
	}

	public enum KeyCode { Escape = 27 }

	// No touch, key or mouse input reaches this device.
	public static class Input
	{
		/// <summary>The stand-in's own entry, not a Unity API: where a test holds a finger on the screen, or null.</summary>
		public static Vector3? Touch;
		public static Vector3 mousePosition { get { return Touch ?? Vector3.zero; } }
		public static DeviceOrientation deviceOrientation = DeviceOrientation.Portrait;
		public static bool GetKeyDown(KeyCode key) { return false; }
		public static bool GetMouseButton(int button) { return button == 0 && Touch != null; }
		/// <summary>
		/// Always false, even on the frame a test clears Touch, unlike Unity, which gives true on
		/// the frame the button is released.
		/// </summary>
		public static bool GetMouseButtonUp(int button) { return false; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		internal static void LogException(Exception e) { Console.Error.WriteLine("Exception: " + e); }
	}

	public static class Caching
	{
		/// <summary>
		/// Empties the WWW cache and always gives true, whereas Unity gives false when the cache is
		/// in use.
		/// </summary>
		public static bool CleanCache() { WWW.cache.Clear(); return true; }
	}

	// Kept in memory; Save writes them to a file in persistentDataPath, read back on first use.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static bool loaded;
		static string File { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (!loaded && System.IO.File.Exists(File))
					foreach (string line in System.IO.File.ReadAllLines(File))
					{
						string[] p = line.Split('\t');
						string v = Uri.UnescapeDataString(p[2]);
						values[Uri.UnescapeDataString(p[1])] = p[0] == "i" ? int.Parse(v) : (object)v;
					}
				loaded = true;
				return values;
			}
		}

		internal static void Clear() { values.Clear(); loaded = true; }

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static int GetInt(string key) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : 0; }

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in Values)
				lines.Add((kv.Value is int ? "i" : "s") + "\t" + Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value.ToString()));
			System.IO.File.WriteAllLines(File, lines);
		}
	}
}
