// Stand-in for the engine's player loop, for the host program (example/) and the tests: scenes,
// prefabs, messages by name, invokes, coroutines, physics steps and destroys. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Call
		{
			public MonoBehaviour owner; public string method; public float due, repeat;
			public Call(MonoBehaviour owner, string method, float due, float repeat) { this.owner = owner; this.method = method; this.due = due; this.repeat = repeat; }
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Call> invokes = new List<Call>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<string> sceneNames = new List<string>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, Func<GameObject>> prefabMakers = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
		internal static bool building, inFrame, unloading;
		internal static string pendingLevel;
		internal static AsyncOperation loading;

		/// <summary>Lines written through Debug.Log, in order.</summary>
		public static readonly List<string> log = new List<string>();
		/// <summary>Runs after each frame's updates: the network stand-in hooks in here.</summary>
		public static event Action AfterFrame;
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		/// <summary>Registers the builder of a scene; its index is the order of registration.</summary>
		public static void RegisterScene(string name, Action builder)
		{
			builders[name] = builder;
			if (!sceneNames.Contains(name)) sceneNames.Add(name);
		}

		/// <summary>Registers a prefab by name, made on first use and kept out of the scene.</summary>
		public static void RegisterPrefab(string name, Func<GameObject> maker) { prefabMakers[name] = maker; }

		public static GameObject Prefab(string name)
		{
			GameObject p;
			if (prefabs.TryGetValue(name, out p) && p) return p;
			if (!prefabMakers.ContainsKey(name)) return null;
			bool was = building;
			building = true;
			try { p = prefabMakers[name](); }
			finally { building = was; }
			p.prefab = true;
			p.name = name;
			return prefabs[name] = p;
		}

		/// <summary>Forgets every object, scene, prefab, store entry and timer: a fresh start.</summary>
		public static void Reset()
		{
			objects.Clear(); invokes.Clear(); coroutines.Clear(); doomed.Clear(); builders.Clear(); sceneNames.Clear();
			prefabs.Clear(); prefabMakers.Clear(); log.Clear(); AfterFrame = null;
			building = inFrame = false; pendingLevel = null; loading = null;
			loadedLevelName = null; loadedLevel = 0;
			Time.time = 0f; Time.timeScale = 1f; Time.deltaTime = 0.02f;
			PlayerPrefs.DeleteAll();
			Input.Reset();
			Physics.Reset();
			AudioListener.volume = 1f;
			QualitySettings.SetQualityLevel(3);
		}

		internal static void Load(string name)
		{
			if (!builders.ContainsKey(name)) { Debug.LogError("Level '" + name + "' couldn't be loaded"); return; }
			unloading = true;
			foreach (GameObject g in objects.ToList())
				if (g.inScene && g.transform.parent == null) Kill(g);
			unloading = false;
			invokes.RemoveAll(c => c.owner.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			loadedLevelName = name;
			loadedLevel = sceneNames.IndexOf(name);
			Build(builders[name]);
			foreach (MonoBehaviour m in Scripts().ToList()) Send(m, "OnLevelWasLoaded", loadedLevel);
		}

		internal static string SceneName(int index) { return index >= 0 && index < sceneNames.Count ? sceneNames[index] : "#" + index; }

		/// <summary>Runs a builder: its objects wake together when it ends, as a scene's do.</summary>
		public static void Build(Action builder)
		{
			int first = objects.Count;
			bool was = building;
			building = true;
			try { builder(); }
			finally { building = was; }
			if (!building) Wake(objects.Skip(first));
		}

		/// <summary>Wakes the scripts of those objects that are active in the scene.</summary>
		internal static void Wake(IEnumerable<GameObject> gameObjects)
		{
			foreach (GameObject g in gameObjects.ToList())
				if (g.inScene && g.activeInHierarchy)
					foreach (MonoBehaviour m in g.GetComponents()) Wake(m);
		}

		internal static IEnumerable<GameObject> Tree(GameObject g)
		{
			yield return g;
			foreach (Transform c in g.transform.children.ToList())
				foreach (GameObject d in Tree(c.gameObject)) yield return d;
		}

		internal static List<MonoBehaviour> Scripts() { return Object.FindObjectsOfType<MonoBehaviour>(); }

		/// <summary>Awake and Main once, then OnEnable when enabled: the object has become active.</summary>
		internal static void Wake(MonoBehaviour m)
		{
			if (building || m.destroyed || !m.gameObject.inScene) return;
			if (!m.awake)
			{
				m.awake = true;
				Send(m, "Awake");
				Send(m, "Main");
			}
			if (m.isEnabled && m.gameObject.activeInHierarchy) Send(m, "OnEnable");
		}

		internal static void Sleep(MonoBehaviour m)
		{
			coroutines.RemoveAll(c => c.owner == (object)m);
			if (m.awake && m.isEnabled) Send(m, "OnDisable");
		}

		static MethodInfo Method(Type t, string name)
		{
			var key = Tuple.Create(t, name);
			MethodInfo mi;
			if (methods.TryGetValue(key, out mi)) return mi;
			for (Type s = t; s != null && mi == null && s != typeof(MonoBehaviour); s = s.BaseType)
				mi = s.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
			return methods[key] = mi;
		}

		/// <summary>Sends a message by name; a method returning IEnumerator runs as a coroutine.</summary>
		public static bool Send(MonoBehaviour m, string name, params object[] args)
		{
			MethodInfo mi = Method(m.GetType(), name);
			if (mi == null) return false;
			int n = mi.GetParameters().Length;
			if (n > args.Length) return false;
			try
			{
				object r = mi.Invoke(m, args.Take(n).ToArray());
				if (r is IEnumerator) Start(m, (IEnumerator)r);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return true;
		}

		/// <summary>Sends a message to every enabled script on active objects.</summary>
		public static void Broadcast(string name, params object[] args)
		{
			foreach (MonoBehaviour m in Scripts())
				if (!m.destroyed && m.isActiveAndEnabled) Send(m, name, args);
		}

		/// <summary>Sends a message to the enabled scripts of one object, as its physics would.</summary>
		public static void SendTo(GameObject g, string name, params object[] args)
		{
			foreach (MonoBehaviour m in g.GetComponents())
				if (!m.destroyed && m.isActiveAndEnabled) Send(m, name, args);
		}

		internal static Coroutine Start(MonoBehaviour m, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = m };
			c.routines.Push(routine);
			Step(c);
			if (!c.done) coroutines.Add(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			while (c.routines.Count > 0)
			{
				IEnumerator r = c.routines.Peek();
				bool more;
				try { more = r.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); c.done = true; return; }
				if (!more) { c.routines.Pop(); continue; }
				object y = r.Current;
				if (y is WaitForSeconds) c.waitUntil = Time.time + ((WaitForSeconds)y).seconds;
				else if (y is Coroutine) c.waitFor = (Coroutine)y;
				else if (y is IEnumerator) { c.routines.Push((IEnumerator)y); continue; }
				return;
			}
			c.done = true;
		}

		/// <summary>Runs frames of 0.02 s game time each, scaled by Time.timeScale.</summary>
		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Frame();
		}

		/// <summary>Runs frames until the given game time has passed.</summary>
		public static void Seconds(float seconds)
		{
			Frames(Mathf.RoundToInt(seconds / 0.02f));
		}

		public static void Frame()
		{
			inFrame = true;
			// Every frame lasts exactly 0.02 s scaled by Time.timeScale, unlike Unity, whose
			// deltaTime follows real frame time. At timeScale 0.5 each frame adds 0.01 to
			// Time.time, so Seconds(1) runs 50 frames yet only 0.5 s of game time passes.
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour m in Scripts())
				if (!m.destroyed && m.isActiveAndEnabled && !m.started) { m.started = true; Send(m, "Start"); }
			foreach (MonoBehaviour m in Scripts())
				if (!m.destroyed && m.isActiveAndEnabled && m.started) Send(m, "FixedUpdate");
			foreach (Rigidbody b in Object.FindObjectsOfType<Rigidbody>()) b.Step(Time.deltaTime);
			foreach (NavMeshAgent a in Object.FindObjectsOfType<NavMeshAgent>()) a.Step(Time.deltaTime);
			foreach (Call c in invokes.Where(c => c.due <= Time.time).ToList())
			{
				if (c.repeat > 0f) c.due += c.repeat; else invokes.Remove(c);
				if (!c.owner.destroyed) Send(c.owner, c.method);
			}
			invokes.RemoveAll(c => c.owner.destroyed);
			// Coroutines resume here after FixedUpdate, physics and invokes, and before Update. In
			// Unity, coroutines waiting on null or WaitForSeconds resume after every Update and
			// before LateUpdate.
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; continue; }
				if (c.waitFor != null && !c.waitFor.done) continue;
				if (c.waitUntil > Time.time) continue;
				c.waitFor = null;
				Step(c);
			}
			coroutines.RemoveAll(c => c.done);
			foreach (MonoBehaviour m in Scripts())
				if (!m.destroyed && m.isActiveAndEnabled && m.started) Send(m, "Update");
			foreach (MonoBehaviour m in Scripts())
				if (!m.destroyed && m.isActiveAndEnabled && m.started) Send(m, "LateUpdate");
			if (AfterFrame != null) AfterFrame();
			foreach (var d in doomed.Where(d => d.Value <= Time.time).ToList())
			{
				doomed.Remove(d);
				Kill(d.Key);
			}
			inFrame = false;
			if (loading != null) loading.Advance();
			if (pendingLevel != null) { string n = pendingLevel; pendingLevel = null; Load(n); }
		}

		internal static void Destroy(Object o, float t)
		{
			// Objects under a prefab are queued like scene objects and are later removed. Unity
			// refuses to destroy assets and logs an error instead.
			if (o is null || o.destroyed) return;
			doomed.Add(new KeyValuePair<Object, float>(o, Time.time + t));
		}

		static void Kill(Object o)
		{
			if (o.destroyed) return;
			Component comp = o as Component;
			if (comp != null)
			{
				MonoBehaviour m = comp as MonoBehaviour;
				if (m != null && comp.gameObject.inScene && comp.gameObject.activeInHierarchy) { Sleep(m); if (m.awake) Send(m, "OnDestroy"); }
				comp.gameObject.components.Remove(comp);
				comp.destroyed = true;
				return;
			}
			GameObject g = (GameObject)o;
			List<GameObject> tree = Tree(g).ToList();
			foreach (GameObject d in tree)
				if (d.inScene && d.activeInHierarchy)
					foreach (MonoBehaviour m in d.GetComponents()) Sleep(m);
			foreach (GameObject d in tree)
				if (d.inScene)
					foreach (MonoBehaviour m in d.GetComponents())
						if (m.awake) Send(m, "OnDestroy");
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			foreach (GameObject d in tree)
			{
				d.destroyed = true;
				foreach (Component c in d.components) c.destroyed = true;
				objects.Remove(d);
			}
		}

		/// <summary>Copies an object with its children and components, as Instantiate does.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			bool was = building;
			building = true;
			GameObject copy;
			try { copy = Copy(src, null, map); }
			finally { building = was; }
			copy.name = src.name + "(Clone)";
			copy.prefab = false;
			foreach (var pair in map)
				if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			if (!building) Wake(Tree(copy));
			return original is GameObject ? copy : map[original];
		}

		static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name) { tag = src.tag, layer = src.layer, active = src.active, prefab = src.prefab };
			map[src] = g;
			map[src.transform] = g.transform;
			if (parent != null) g.transform.SetParent(parent, false);
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				g.Attach(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children) Copy(child.gameObject, g.transform, map);
			return g;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour) ((Behaviour)to).isEnabled = ((Behaviour)from).isEnabled;
			bool script = from is MonoBehaviour;
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
			{
				if (script && t.Assembly == typeof(Engine).Assembly) break;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// For scripts only public fields are copied, and only those whose types pass
					// Serialized. Private fields marked SerializeField, and fields holding plain
					// Serializable classes, keep what the new instance's constructor set. Unity's
					// Instantiate copies both kinds.
					if (script && (!f.IsPublic || f.IsNotSerialized || !Serialized(f.FieldType))) continue;
					if (from is Transform && (f.Name == "parentT" || f.Name == "children")) continue;
					f.SetValue(to, Map(f.GetValue(from), map));
				}
			}
		}

		static bool Serialized(Type t)
		{
			if (t.IsArray) return Serialized(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serialized(t.GetGenericArguments()[0]);
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t);
		}

		static object Map(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (!(o is null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			System.Array a = v as System.Array;
			if (a != null)
			{
				System.Array n = System.Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(Map(a.GetValue(i), map), i);
				return n;
			}
			IList l = v as IList;
			if (l != null && v.GetType().IsGenericType)
			{
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l) n.Add(Map(e, map));
				return n;
			}
			return v;
		}
	}
}
