// Stand-in for the Unity engine: the player loop that the host and the tests drive (not a Unity API).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static string pendingLevel;
		internal static AsyncOperation pendingLoad;

		/// <summary>Seconds that Time.time advances each frame (Time.deltaTime at timeScale 1).</summary>
		public static float FrameStep = 0.02f;
		/// <summary>Every level loaded, in order.</summary>
		public static readonly List<string> LoadedLevels = new List<string>();

		public static void RunFrames(int n) { for (int i = 0; i < n; i++) RunFrame(); }

		/// <summary>Start for new scripts, FixedUpdate, Update, coroutines, LateUpdate, pending destroys, then a pending level load.</summary>
		public static void RunFrame()
		{
			Time.deltaTime = FrameStep * Time.timeScale;
			Time.time += Time.deltaTime;

			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour mb in live)
				if (!mb.started && Runs(mb)) { mb.started = true; mb.Call("Start"); }
			foreach (MonoBehaviour mb in live) if (mb.started && Runs(mb)) mb.Call("FixedUpdate");
			foreach (MonoBehaviour mb in live) if (mb.started && Runs(mb)) mb.Call("Update");

			foreach (Coroutine c in coroutines.ToArray()) c.Step();
			coroutines.RemoveAll(c => c.done);

			foreach (MonoBehaviour mb in live) if (mb.started && Runs(mb)) mb.Call("LateUpdate");

			foreach (Object o in destroyQueue.ToArray()) o.OnDestroyed();
			destroyQueue.Clear();

			if (pendingLevel != null) LoadPending();
		}

		static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabledFlag && mb.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> l = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				foreach (Component c in go.components) if (c is MonoBehaviour) l.Add((MonoBehaviour)c);
			return l;
		}

		// The scene's own objects are engine data the project does not hold: none are created.
		static void LoadPending()
		{
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keepOnLoad) go.OnDestroyed();
			Application.loadedLevelName = level;
			LoadedLevels.Add(level);
			pendingLoad.isDone = true;
			pendingLoad = null;
			foreach (MonoBehaviour mb in Live()) if (Runs(mb)) mb.Call("OnLevelWasLoaded", LoadedLevels.Count - 1);
		}

		internal static Type FindType(string name)
		{
			foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types; }
				foreach (Type t in types)
					if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t)) return t;
			}
			return null;
		}

		/// <summary>
		/// Destroys every object (but keep and its children, if given) with its coroutines, and forgets PlayerPrefs in
		/// memory, a touch, the levels loaded, Time.
		/// </summary>
		public static void Reset(GameObject keep = null)
		{
			foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null && go != keep) go.OnDestroyed();
			objects.RemoveAll(go => keep == null || go.transform.root.gameObject != keep);
			coroutines.RemoveAll(c => c.done);
			destroyQueue.Clear();
			pendingLevel = null;
			pendingLoad = null;
			LoadedLevels.Clear();
			Application.loadedLevelName = "";
			Application.Reset();
			PlayerPrefs.Clear();
			Input.Touch = null;
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1f;
		}
	}
}
