// Stand-in for the Unity engine: MonoBehaviour, its messages and coroutines, and Time.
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

		// The method of that name with at most one parameter, private ones and base classes' too.
		static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && (m == null || mi.GetParameters().Length > 0)) m = mi;
			methods[key] = m;
			return m;
		}

		// Calls a message by name; a coroutine method is started. False when there is no such method.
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

		// Runs to the first yield at once, then once a frame.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			EngineLoop.coroutines.Add(c);
			c.Step();
			return c;
		}
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = FindMethod(GetType(), methodName);
			return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value }));
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		object waitOn;
		float resumeAt;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}

		bool Waiting()
		{
			if (waitOn is WaitForSeconds) return Time.time < resumeAt;
			if (waitOn is WWW) return !((WWW)waitOn).WaitDone();
			if (waitOn is AsyncOperation) return !((AsyncOperation)waitOn).isDone;
			if (waitOn is Coroutine) return !((Coroutine)waitOn).done;
			return false;
		}

		// Runs the routine up to its next yield, once what it waits for is over; a yielded IEnumerator runs nested.
		internal void Step()
		{
			if (done) return;
			if (owner == null || owner.gameObject != null && !owner.gameObject.activeInHierarchy) { done = true; return; }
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
		public static float timeScale = 1f;
	}
}
