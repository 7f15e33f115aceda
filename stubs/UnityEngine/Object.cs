// Stand-in for the Unity engine: Object, GameObject, Component and the scene graph.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Objects kept in the EngineLoop.objects scene list, with scripts' Awake, OnEnable, OnDisable
	/// and OnDestroy called by reflection as objects are activated, added or destroyed.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objName = "";

		public virtual string name { get { return objName; } set { objName = value; } }

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && destroyed); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) { if (obj != null) EngineLoop.destroyQueue.Add(obj); }
		public static void DestroyObject(Object obj) { Destroy(obj); }
		internal virtual void OnDestroyed() { destroyed = true; }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in EngineLoop.objects)
			{
				if (!go.activeInHierarchy) continue;
				Component c = go.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}

		public static Object Instantiate(Object original)
		{
			if (original == null) throw new ArgumentException("The thing you want to instantiate is null.");
			GameObject srcGo = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (srcGo == null)
			{
				// This shallow copy leaves the clone sharing any arrays, lists and other
				// referenced objects with the original, unlike Unity, which serializes the asset's
				// fields and copies them.
				Object copy = (Object)original.MemberwiseClone();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			// Clone the tree, then copy each component's fields, pointing references inside the tree at the clones.
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject clone = srcGo.CloneTree(null, map);
			clone.name = srcGo.name + "(Clone)";
			foreach (KeyValuePair<object, object> kv in new List<KeyValuePair<object, object>>(map))
				if (kv.Key is Component && !(kv.Key is Transform)) CopyFields((Component)kv.Key, (Component)kv.Value, map);
			clone.WakeTree();
			return (Object)map[original];
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Instantiate(original);
			Transform t = o is GameObject ? ((GameObject)o).transform : o is Component ? ((Component)o).transform : null;
			// Position and rotation are set here, after WakeTree has already run Awake and
			// OnEnable on the clone, so those see the original's placement, unlike Unity, which
			// places the clone before Awake.
			if (t != null) { t.position = position; t.rotation = rotation; }
			return o;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(from), mapped;
					if (v != null && map.TryGetValue(v, out mapped)) v = mapped;
					f.SetValue(to, v);
				}
			if (from is Behaviour) ((Behaviour)to).enabledFlag = ((Behaviour)from).enabledFlag;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeFlag = true;
		internal bool keepOnLoad;
		readonly Transform trans;

		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			trans = new Transform();
			trans.go = this;
			components.Add(trans);
			EngineLoop.objects.Add(this);
		}

		public Transform transform { get { return trans; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeFlag; } }
		public bool activeInHierarchy { get { return activeFlag && (trans.parent == null || trans.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (activeFlag == value) return;
			if (!value) DisableTree();
			activeFlag = value;
			if (value) WakeTree();
		}
		public void SetActiveRecursively(bool value)
		{
			foreach (Transform c in trans.children.ToArray()) c.gameObject.SetActiveRecursively(value);
			SetActive(value);
		}

		// Awake (once) and OnEnable for the scripts of an object that just became active.
		internal void WakeTree()
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed) continue;
				if (!mb.awoken) { mb.awoken = true; mb.Call("Awake"); }
				if (mb.enabledFlag && !mb.isEnabledNow && !mb.destroyed) { mb.isEnabledNow = true; mb.Call("OnEnable"); }
			}
			foreach (Transform c in trans.children.ToArray()) c.gameObject.WakeTree();
		}
		void DisableTree()
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.isEnabledNow) { mb.isEnabledNow = false; mb.Call("OnDisable"); }
			}
			foreach (Transform c in trans.children.ToArray()) c.gameObject.DisableTree();
		}

		internal GameObject CloneTree(Transform parent, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(name);
			g.activeFlag = activeFlag; g.tag = tag; g.layer = layer;
			map[this] = g; map[trans] = g.trans;
			g.trans.localPosition = trans.localPosition; g.trans.localRotation = trans.localRotation; g.trans.localScale = trans.localScale;
			if (parent != null) g.trans.SetParentRaw(parent);
			foreach (Component c in components)
				if (!(c is Transform)) map[c] = g.Attach(c.GetType());
			foreach (Transform ch in trans.children) ch.gameObject.CloneTree(g.trans, map);
			return g;
		}

		internal override void OnDestroyed()
		{
			if (destroyed) return;
			DisableTree();
			foreach (Transform c in trans.children.ToArray()) c.gameObject.OnDestroyed();
			foreach (Component c in components.ToArray()) c.OnDestroyed();
			if (trans.parent != null) trans.parent.children.Remove(trans);
			EngineLoop.objects.Remove(this);
			destroyed = true;
		}

		// A new component of the type on this object, with no Awake (an asset's or a clone's, woken later).
		internal Component Attach(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			return c;
		}

		// Awake and OnEnable run at once when the object is active.
		public Component AddComponent(Type type)
		{
			Component c = Attach(type);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && activeInHierarchy)
			{
				mb.awoken = true; mb.Call("Awake");
				if (mb.enabledFlag && !mb.destroyed) { mb.isEnabledNow = true; mb.Call("OnEnable"); }
			}
			return c;
		}
		public Component AddComponent(string className)
		{
			Type t = EngineLoop.FindType(className);
			if (t != null) return AddComponent(t);
			Debug.LogError("AddComponent: no script class named " + className);
			return null;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (c.GetType().Name == type && !c.destroyed) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> l = new List<T>();
			CollectInChildren(l);
			return l.ToArray();
		}
		void CollectInChildren<T>(List<T> l) where T : Component
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components) if (c is T && !c.destroyed) l.Add((T)c);
			foreach (Transform ch in trans.children) ch.gameObject.CollectInChildren(l);
		}

		// Calls the method on every script of the object by reflection, private ones too.
		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) received |= ((MonoBehaviour)c).Call(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// A name, or a path "A/B/C" of names down the hierarchy; only active objects are found.
		public static GameObject Find(string name)
		{
			bool fromRoot = name.StartsWith("/");
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject go in EngineLoop.objects)
			{
				if (go.name != parts[parts.Length - 1] || !go.activeInHierarchy) continue;
				Transform t = go.trans;
				int i = parts.Length - 2;
				for (; i >= 0; i--)
				{
					t = t.parent;
					if (t == null || t.name != parts[i]) break;
				}
				if (i < 0 && (!fromRoot || t.parent == null)) return go;
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		/// <summary>
		/// A tag no object carries gives null in this stub, even if the tag is not defined, unlike
		/// Unity, which throws for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return EngineLoop.objects.Find(g => g.tag == tag && g.activeInHierarchy); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class ScriptableObject : Object { }

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go != null ? go.transform : null; } }
		public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }

		internal override void OnDestroyed()
		{
			if (destroyed) return;
			MonoBehaviour mb = this as MonoBehaviour;
			if (mb != null)
			{
				if (mb.isEnabledNow) { mb.isEnabledNow = false; mb.Call("OnDisable"); }
				if (mb.awoken) mb.Call("OnDestroy");
				EngineLoop.coroutines.ForEach(c => { if (c.owner == mb) c.done = true; });
			}
			go.components.Remove(this);
			destroyed = true;
		}

		public Component GetComponent(string type) { return go.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return go.GetComponentsInChildren<T>(); }

		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }

		public Camera camera { get { return go.camera; } }
		public Animation animation { get { return go.animation; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
	}

	public class Behaviour : Component
	{
		internal bool enabledFlag = true;
		internal bool isEnabledNow;

		public bool enabled
		{
			get { return enabledFlag; }
			set
			{
				if (enabledFlag == value) return;
				enabledFlag = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb == null || !go.activeInHierarchy) return;
				if (value) { isEnabledNow = true; mb.Call("OnEnable"); }
				else if (isEnabledNow) { isEnabledNow = false; mb.Call("OnDisable"); }
			}
		}
	}
}
