// Stand-in for the Unity engine (UnityEngine): objects, components, the hierarchy, messages and the
// life cycle (Awake, OnEnable, Start, Update, LateUpdate, OnGUI, OnDisable, OnDestroy), run by the
// frame loop in Engine. Only the members that the game's scripts and the host call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		string m_Name = string.Empty;
		internal bool m_Destroyed;

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj, float t = 0f)
		{
			if (IsNull(obj)) return;
			if (t > 0f) { Engine.DestroyLater(obj, Time.time + t); return; }
			// With no delay the object goes at once here. Unity holds the actual destruction until
			// the end of the current frame, so in this stub a destroyed object already reads as
			// null on the very next line.
			if (obj is GameObject) ((GameObject)obj).DestroyNow();
			else if (obj is Component) ((Component)obj).DestroyNow();
			else obj.m_Destroyed = true;
		}

		/// <summary>
		/// Does nothing in this stub; in Unity it keeps the object alive through the next scene
		/// load.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj) { }

		/// <summary>Clones a whole hierarchy; references inside it point at the clone's own objects.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject src = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = src.CloneShell(null, map);
			foreach (KeyValuePair<object, object> pair in map)
				if (pair.Key is Component) Component.CopyFields((Component)pair.Key, (Component)pair.Value, map);
			copy.name = src.name + "(Clone)";
			Engine.Refresh(copy);
			return original is Component ? (Object)map[original] : copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		internal bool m_ActiveCached;
		/// <summary>
		/// Any string is accepted here, while Unity throws when a tag not defined in the project is
		/// set.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform();
			transform.Attach(this);
			m_Components.Add(transform);
			Engine.s_Objects.Add(this);
		}

		public bool activeSelf { get { return m_ActiveSelf; } }
		public bool activeInHierarchy
		{
			get { return m_ActiveSelf && !m_Destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value) return;
			m_ActiveSelf = value;
			Engine.Refresh(this);
		}

		public T AddComponent<T>() where T : Component
		{
			T c = Activator.CreateInstance<T>();
			c.Attach(this);
			m_Components.Add(c);
			Engine.Refresh(this);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in m_Components) if (c is T && !c.m_Destroyed) return c as T;
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> list = new List<T>();
			foreach (Component c in m_Components) if (c is T && !c.m_Destroyed) list.Add(c as T);
			return list.ToArray();
		}

		public T GetComponentInChildren<T>() where T : class
		{
			if (!activeInHierarchy) return null;
			T found = GetComponent<T>();
			if (found != null) return found;
			foreach (Transform child in transform.Children())
			{
				found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>
		/// Matches the whole name only; Unity also reads a name containing '/' as a path down the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.s_Objects.ToArray())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		/// <summary>
		/// An undefined tag gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.s_Objects.ToArray())
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		/// <summary>Calls the method on every script of this object; an inactive object gets nothing.</summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!activeInHierarchy) return;
			if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		/// <summary>Calls the method on this object and its active children.</summary>
		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!activeInHierarchy) return;
			if (!Broadcast(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver! (" + name + ")");
		}

		bool Broadcast(string methodName, object value)
		{
			if (!activeInHierarchy) return false;
			bool any = Deliver(methodName, value);
			foreach (Transform child in transform.Children()) any |= child.gameObject.Broadcast(methodName, value);
			return any;
		}

		bool Deliver(string methodName, object value)
		{
			bool any = false;
			foreach (Component c in m_Components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.m_Destroyed) continue;
				MethodInfo m = Engine.FindMethod(c.GetType(), methodName);
				if (m == null) continue;
				any = true;
				ParameterInfo[] ps = m.GetParameters();
				object arg = value;
				if (ps.Length == 1 && arg == null && ps[0].ParameterType.IsValueType) arg = Activator.CreateInstance(ps[0].ParameterType);
				if (ps.Length == 1 && arg != null && !ps[0].ParameterType.IsInstanceOfType(arg))
				{
					try { arg = Convert.ChangeType(arg, ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture); }
					catch (Exception) { Debug.LogError(methodName + " takes a " + ps[0].ParameterType.Name + ", not " + value); continue; }
				}
				Engine.Invoke(c, m, ps.Length == 0 ? null : new object[] { arg });
			}
			return any;
		}

		internal GameObject CloneShell(Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.m_ActiveSelf = m_ActiveSelf;
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in m_Components)
			{
				if (c is Transform || c.m_Destroyed) continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType());
				cc.Attach(copy);
				copy.m_Components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.Children()) child.gameObject.CloneShell(copy.transform, map);
			if (parent != null) copy.transform.SetParentRaw(parent);
			return copy;
		}

		internal void DestroyNow()
		{
			if (m_Destroyed) return;
			foreach (Transform child in transform.Children()) child.gameObject.DestroyNow();
			m_ActiveSelf = false;
			Engine.Refresh(this);
			foreach (Component c in m_Components.ToArray()) c.DestroyNow();
			m_Destroyed = true;
			if (transform.parent != null) transform.parent.m_Children.Remove(transform);
			Engine.s_Objects.Remove(this);
		}
	}

	public class Component : Object
	{
		GameObject m_GameObject;
		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject.transform; } }
		public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }
		public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }

		internal void Attach(GameObject go) { m_GameObject = go; }

		public T GetComponent<T>() where T : class { return m_GameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() where T : class { return m_GameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() where T : class { return m_GameObject.GetComponentInChildren<T>(); }
		/// <summary>
		/// Always uses RequireReceiver here; Unity's Component.SendMessage also has overloads
		/// taking SendMessageOptions.
		/// </summary>
		public void SendMessage(string methodName, object value = null) { m_GameObject.SendMessage(methodName, value); }
		public void BroadcastMessage(string methodName, object value = null) { m_GameObject.BroadcastMessage(methodName, value); }

		internal virtual void DestroyNow()
		{
			if (m_Destroyed) return;
			MonoBehaviour mb = this as MonoBehaviour;
			if (mb != null)
			{
				if (mb.m_EnableCalled) { mb.m_EnableCalled = false; Engine.Call(mb, "OnDisable"); }
				if (mb.m_Awoken) Engine.Call(mb, "OnDestroy");
			}
			m_Destroyed = true;
			m_GameObject.m_Components.Remove(this);
		}

		/// <summary>Copies the fields a scene would hold, pointing references into the clone.</summary>
		internal static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			// Every field that is not readonly is copied, private ones included, whereas Unity's
			// Instantiate copies only serialized fields and leaves the rest at their defaults.
			// Arrays of non-Object elements and lists are shared with the original here rather
			// than copied.
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour)) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) continue;
					object v = f.GetValue(from);
					object mapped;
					if (v != null && map.TryGetValue(v, out mapped)) v = mapped;
					else if (v is Array && typeof(Object).IsAssignableFrom(v.GetType().GetElementType()))
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++)
						{
							object e = a.GetValue(i);
							if (e != null && map.TryGetValue(e, out mapped)) a.SetValue(mapped, i);
						}
						v = a;
					}
					f.SetValue(to, v);
				}
			}
		}
	}

	public class Transform : Component
	{
		Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return m_Parent; }
			// The local position stays as it was, so the world position moves. Unity's parent
			// setter instead keeps the world position and recomputes the local one.
			set { SetParentRaw(value); Engine.Refresh(gameObject); }
		}

		internal void SetParentRaw(Transform value)
		{
			if (m_Parent != null) m_Parent.m_Children.Remove(this);
			m_Parent = value;
			if (value != null) value.m_Children.Add(this);
		}

		internal Transform[] Children() { return m_Children.ToArray(); }

		/// <summary>World position: the parents' offsets added up (the scenes here are unrotated and unscaled).</summary>
		public Vector3 position
		{
			get { return m_Parent == null ? localPosition : m_Parent.position + localPosition; }
			set { localPosition = m_Parent == null ? value : value - m_Parent.position; }
		}

		/// <summary>
		/// Searches direct children by exact name only; Unity's Transform.Find also takes a path
		/// such as "a/b".
		/// </summary>
		public Transform Find(string name)
		{
			foreach (Transform child in m_Children) if (child.name == name) return child;
			return null;
		}
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;
		public bool enabled
		{
			get { return m_Enabled; }
			set { if (m_Enabled == value) return; m_Enabled = value; if (gameObject != null) Engine.Refresh(gameObject); }
		}
		public bool isActiveAndEnabled { get { return m_Enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken;
		internal bool m_Started;
		internal bool m_EnableCalled;
	}

	/// <summary>The engine's player loop, played by the host (and the tests): frames, timers, reloads.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
		public const float FrameTime = 1f / 30f;

		internal static void DestroyLater(Object obj, float when) { s_Destroys.Add(new KeyValuePair<Object, float>(obj, when)); }

		/// <summary>Brings every script of the object and its children in line with its active state.</summary>
		internal static void Refresh(GameObject go)
		{
			if (go.m_Destroyed && go.m_ActiveCached == false) return;
			bool active = go.activeInHierarchy;
			go.m_ActiveCached = active;
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_Destroyed) continue;
				if (active && go.activeInHierarchy)
				{
					if (!mb.m_Awoken) { mb.m_Awoken = true; Call(mb, "Awake"); }
					if (mb.enabled && !mb.m_EnableCalled && go.activeInHierarchy && !mb.m_Destroyed) { mb.m_EnableCalled = true; Call(mb, "OnEnable"); }
					if (!mb.enabled && mb.m_EnableCalled) { mb.m_EnableCalled = false; Call(mb, "OnDisable"); }
				}
				else if (mb.m_EnableCalled) { mb.m_EnableCalled = false; Call(mb, "OnDisable"); }
			}
			foreach (Transform child in go.transform.Children())
				if (child.gameObject.m_ActiveCached != child.gameObject.activeInHierarchy || child.gameObject.activeInHierarchy) Refresh(child.gameObject);
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (s_Methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethod) { found = m; if (m.GetParameters().Length == 0) break; }
			s_Methods[key] = found;
			return found;
		}

		internal static void Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m != null && m.GetParameters().Length == 0) Invoke(mb, m, null);
		}

		/// <summary>An exception in a script is logged and the loop goes on, as in the engine.</summary>
		internal static void Invoke(object target, MethodInfo m, object[] args)
		{
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			catch (ArgumentException e) { Debug.LogException(e); }
		}

		/// <summary>Activates a scene root built inactive (Awake and OnEnable run for each script).</summary>
		public static void Activate(GameObject root) { root.SetActive(true); }

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in s_Objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.m_Components)
						if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) list.Add((MonoBehaviour)c);
			return list;
		}

		/// <summary>One frame: Start for new scripts, Update, LateUpdate, OnGUI, then due destroys.</summary>
		public static void RunFrame()
		{
			Time.Advance(FrameTime);
			foreach (MonoBehaviour mb in Running())
				if (!mb.m_Started && mb.isActiveAndEnabled && !mb.m_Destroyed) { mb.m_Started = true; Call(mb, "Start"); }
			foreach (string step in new string[] { "Update", "LateUpdate", "OnGUI" })
				foreach (MonoBehaviour mb in Running())
					if (mb.m_Started && mb.isActiveAndEnabled && !mb.m_Destroyed) Call(mb, step);
			foreach (KeyValuePair<Object, float> d in s_Destroys.ToArray())
				if (d.Value <= Time.time) { s_Destroys.Remove(d); Object.Destroy(d.Key); }
			Input.EndFrame();
		}

		public static void Run(float seconds)
		{
			for (float t = 0f; t < seconds - 0.0001f; t += FrameTime) RunFrame();
		}

		public static IEnumerable<GameObject> Objects() { return s_Objects.ToArray(); }

		static readonly Dictionary<FieldInfo, object> s_Statics = new Dictionary<FieldInfo, object>();

		/// <summary>The static fields of the game and the stand-ins as they are before anything runs.</summary>
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void RecordStatics()
		{
			foreach (Type t in typeof(Engine).Assembly.GetTypes())
			{
				if (t.IsGenericTypeDefinition || t == typeof(Engine)) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsLiteral) s_Statics[f] = f.GetValue(null);
			}
		}

		/// <summary>
		/// A fresh start, as the engine's domain reload gives: every object gone, static fields of
		/// the game and the stand-ins back to their initial values (collections new and empty).
		/// </summary>
		public static void Reload()
		{
			s_Objects.Clear();
			s_Destroys.Clear();
			foreach (KeyValuePair<FieldInfo, object> pair in s_Statics)
			{
				object v = pair.Value;
				if (v != null && !(v is string) && !v.GetType().IsValueType && !(v is Delegate) && v.GetType().GetConstructor(Type.EmptyTypes) != null)
					v = Activator.CreateInstance(v.GetType());
				pair.Key.SetValue(null, v);
			}
		}
	}
}
