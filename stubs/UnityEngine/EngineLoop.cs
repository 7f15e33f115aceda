// Stand-in for the Unity engine: the player loop that the host and the tests drive (not a Unity API).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal class Invocation { public MonoBehaviour owner; public string method; public float at, rate; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static string pendingLevel;
		internal static AsyncOperation pendingLoad;
		internal static float realTime;

		/// <summary>Seconds that Time advances each frame.</summary>
		public static float FrameStep = 0.02f;
		/// <summary>Every level the code asked for, in order.</summary>
		public static readonly List<string> LoadedLevels = new List<string>();

		public static void RunFrames(int n) { for (int i = 0; i < n; i++) RunFrame(); }

		public static bool RunUntil(Func<bool> done, int maxFrames)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (done()) return true;
				RunFrame();
			}
			return done();
		}

		public static void RunFrame()
		{
			Time.deltaTime = FrameStep * Time.timeScale;
			Time.time += Time.deltaTime;
			realTime += FrameStep;
			Time.frameCount++;

			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour mb in live)
				if (!mb.started && Runs(mb)) { mb.started = true; mb.Call("Start"); }
			foreach (MonoBehaviour mb in live) if (mb.started && Runs(mb)) mb.Call("FixedUpdate");
			foreach (MonoBehaviour mb in live) if (mb.started && Runs(mb)) mb.Call("Update");

			foreach (Coroutine c in coroutines.ToArray()) c.Step();
			coroutines.RemoveAll(c => c.done);

			foreach (Invocation inv in invokes.ToArray())
			{
				if (inv.owner == null) { invokes.Remove(inv); continue; }
				if (Time.time < inv.at || !Runs(inv.owner)) continue;
				if (inv.rate > 0) inv.at += inv.rate; else invokes.Remove(inv);
				inv.owner.Call(inv.method);
			}

			foreach (MonoBehaviour mb in live) if (mb.started && Runs(mb)) mb.Call("LateUpdate");

			foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
				if (d.Value <= Time.time) { destroyQueue.Remove(d); Object.DestroyImmediate(d.Key); }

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

		static void LoadPending()
		{
			string level = pendingLevel;
			bool additive = pendingLoad != null && pendingLoad.additive;
			pendingLevel = null;
			if (!additive)
				foreach (GameObject go in objects.ToArray())
					if (go.transform.parent == null && !go.keepOnLoad) Object.DestroyImmediate(go);
			Application.loadedLevelName = level;
			Application.loadedLevel = LoadedLevels.Count;
			LoadedLevels.Add(level);
			if (pendingLoad != null) pendingLoad.isDone = true;
			pendingLoad = null;
			foreach (MonoBehaviour mb in Live()) if (Runs(mb)) mb.Call("OnLevelWasLoaded", Application.loadedLevel);
		}

		internal static void Forget(MonoBehaviour mb)
		{
			coroutines.ForEach(c => { if (c.owner == mb) c.done = true; });
			invokes.RemoveAll(i => i.owner == mb);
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

		/// <summary>Destroys every object and forgets coroutines, timers, PlayerPrefs and the levels asked for.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) Object.DestroyImmediate(go);
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			pendingLevel = null;
			pendingLoad = null;
			LoadedLevels.Clear();
			Application.loadedLevelName = "";
			Application.loadedLevel = 0;
			Application.Reset();
			PlayerPrefs.Clear();
			Input.SetTouches(null);
			Time.time = 0; Time.deltaTime = 0; Time.frameCount = 0; Time.timeScale = 1f; realTime = 0;
		}
	}
}
