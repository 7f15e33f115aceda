// Stand-in for the Unity engine: MonoBehaviour, its messages, coroutines and Invoke timers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && (m == null || mi.GetParameters().Length > 0)) m = mi;
			methods[key] = m;
			return m;
		}

		// Calls a message by name, private ones too; a coroutine method is started. False when there is none.
		internal bool Call(string name, object arg = null)
		{
			MethodInfo m = FindMethod(GetType(), name);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object r;
			try { r = m.Invoke(this, ps.Length == 0 ? null : new object[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) }); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return true; }
			catch (ArgumentException e) { Debug.LogError(GetType().Name + "." + name + ": " + e.Message); return true; }
			if (r is IEnumerator) StartCoroutine((IEnumerator)r);
			return true;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine, null);
			EngineLoop.coroutines.Add(c);
			c.Step();
			return c;
		}
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = FindMethod(GetType(), methodName);
			IEnumerator e = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
			Coroutine c = StartCoroutine(e);
			c.methodName = methodName;
			return c;
		}
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in EngineLoop.coroutines) if (c.owner == this && c.methodName == methodName) c.done = true;
		}
		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in EngineLoop.coroutines) if (c.owner == this && c.Runs(routine)) c.done = true;
		}
		public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
		public void StopAllCoroutines()
		{
			foreach (Coroutine c in EngineLoop.coroutines) if (c.owner == this) c.done = true;
		}

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			EngineLoop.invokes.Add(new EngineLoop.Invocation { owner = this, method = methodName, at = Time.time + time, rate = repeatRate });
		}
		public void CancelInvoke() { EngineLoop.invokes.RemoveAll(i => i.owner == this); }
		public void CancelInvoke(string methodName) { EngineLoop.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }
		public bool IsInvoking() { return EngineLoop.invokes.Exists(i => i.owner == this); }
		public bool IsInvoking(string methodName) { return EngineLoop.invokes.Exists(i => i.owner == this && i.method == methodName); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal string methodName;
		internal bool done;
		object waitOn;
		float resumeAt;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner;
			stack.Push(routine);
			this.methodName = methodName;
		}

		internal bool Runs(IEnumerator routine) { return stack.Contains(routine); }

		bool Waiting()
		{
			if (waitOn is WaitForSeconds) return Time.time < resumeAt;
			if (waitOn is WWW) return !((WWW)waitOn).WaitDone();
			if (waitOn is AsyncOperation) return !((AsyncOperation)waitOn).isDone;
			if (waitOn is Coroutine) return !((Coroutine)waitOn).done;
			return false;
		}

		// Runs the routine up to its next yield, when what it waits for is over.
		internal void Step()
		{
			if (done) return;
			if (owner == null || !owner.gameObject.activeInHierarchy) { done = true; return; }
			if (Waiting()) return;
			waitOn = null;
			while (stack.Count > 0)
			{
				IEnumerator e = stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { Debug.LogException(ex); done = true; return; }
				if (!more) { stack.Pop(); continue; }
				object cur = e.Current;
				if (cur is IEnumerator) { stack.Push((IEnumerator)cur); continue; }
				waitOn = cur;
				if (cur is WaitForSeconds) resumeAt = Time.time + ((WaitForSeconds)cur).seconds;
				return;
			}
			done = true;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get { return EngineLoop.FrameStep; } }
		public static float realtimeSinceStartup { get { return EngineLoop.realTime; } }
		public static float timeScale = 1f;
		public static int frameCount { get; internal set; }
	}
}
