// Stand-in for the Unity engine loop itself: the scene's objects, component lookup (with blank
// engine components made on ask for objects of the unwritten scenes), messages by name, the frame
// loop (Start, Update, Invoke, coroutines, trigger contacts) stepped in frames of 1/60 s of game
// time, deferred Destroy, scene loading through the player's scene builder, and the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly List<Contact> contacts = new List<Contact>();
		static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static bool building;
		static float stayClock;

		internal static int loadedLevel;
		internal static int? pendingLevel;
		internal static bool quitRequested;
		internal static GameObject selected;

		/// <summary>The player's builder for scene N (the missing scenes and build settings).</summary>
		public static Action<int> SceneBuilder;
		/// <summary>Where log lines go (the player prints them; tests read them).</summary>
		public static Action<string> Output = Console.WriteLine;
		/// <summary>Debug.Log lines, shown only when GAME_VERBOSE is set.</summary>
		public static bool Verbose = Environment.GetEnvironmentVariable("GAME_VERBOSE") != null;
		/// <summary>Exceptions thrown in the scripts' callbacks, as "Script.Callback: message".</summary>
		public static readonly List<string> Errors = new List<string>();

		public const float FrameTime = 1f / 60f;
		public static int LoadedLevel => loadedLevel;
		public static bool IsActive(GameObject go) => go.activeInHierarchy;
		public static Vector3 Rotation(Transform t) => t.localEulerAngles;

		/// <summary>Dialogs and panels whose moves a person would see: logged when set or when a tween ends.</summary>
		internal static readonly HashSet<GameObject> watched = new HashSet<GameObject>();
		internal static bool tweening;
		public static void Watch(GameObject go) => watched.Add(go);
		/// <summary>How many scenes have been loaded so far.</summary>
		public static int Loads { get; private set; }
		public static bool QuitRequested => quitRequested;

		class Invocation { public MonoBehaviour owner; public string method; public float due, repeat; }
		class Contact { public Collider a, b; }

		// ---- log ----

		public static void Log(string message) =>
			Output?.Invoke(string.Format(CultureInfo.InvariantCulture, "[{0:0.00}] {1}", Time.time, message));

		internal static void Debug(string message) { if (Verbose) Log("debug " + message); }

		/// <summary>Logs an exception of a script's callback, as Unity does, and keeps it in Errors.</summary>
		public static void Error(object script, string callback, Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			var line = script.GetType().Name + "." + callback + ": " + e.GetType().Name + ": " + e.Message;
			Errors.Add(line);
			Log("error " + line);
		}

		// ---- objects ----

		internal static void Register(GameObject go) => Objects.Add(go);

		/// <summary>Makes an object of the unwritten scene: blank, active, under parent.</summary>
		public static GameObject MakeBlank(string name, Transform parent = null)
		{
			var go = new GameObject(name, true, parent != null && parent.gameObject.asset);
			if (parent != null) { go.transform.parent_ = parent; parent.children.Add(go.transform); }
			return go;
		}

		/// <summary>A prefab template, outside the scene, for Resources.Load.</summary>
		public static GameObject MakeAsset(string name) => new GameObject(name, true, true);

		public static void RegisterPrefab(string path, Func<GameObject> build) => prefabs[path] = build;

		internal static Object LoadPrefab(string path)
		{
			if (!prefabs.TryGetValue(path, out var build)) return null;
			return build();
		}

		internal static GameObject FindOrMake(string name)
		{
			var all = Objects.Where(o => o.Alive && o.name == name).ToList();
			var active = all.FirstOrDefault(o => o.activeInHierarchy);
			// When every object of the name is inactive the result is null, as in Unity. When none
			// exists at all, a blank one is made and returned, whereas Unity's lookup by name
			// gives null.
			if (active != null || all.Count > 0) return active;
			return MakeBlank(name);
		}

		/// <summary>
		/// The player's own lookup, which makes nothing: "NAME#N" is the N-th object of that name
		/// in the order they were made; "NAME" the newest active one, as drawn on top.
		/// </summary>
		public static GameObject Lookup(string name)
		{
			int hash = name.LastIndexOf('#');
			if (hash > 0 && int.TryParse(name.Substring(hash + 1), out var n))
				return Objects.Where(o => o.Alive && o.name == name.Substring(0, hash)).Skip(n - 1).FirstOrDefault();
			var all = Objects.Where(o => o.Alive && o.name == name).ToList();
			return all.LastOrDefault(o => o.activeInHierarchy) ?? all.LastOrDefault();
		}

		public static IEnumerable<T> FindAll<T>() => Objects.ToList().SelectMany(o => o.components.OfType<T>()).ToList();

		internal static IEnumerable<MonoBehaviour> Behaviours() => FindAll<MonoBehaviour>();

		// ---- components ----

		public static Component AddComponent(GameObject go, Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(go, req.type, false) == null) AddComponent(go, req.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = go;
			if (c is MonoBehaviour) Serialize(c);
			go.components.Add(c);
			if (c is MonoBehaviour mb && !go.asset && !building && go.activeInHierarchy) Wake(mb);
			return c;
		}

		/// <summary>As Unity's serializer does: inspector lists, arrays and strings are never null.</summary>
		static void Serialize(Component c)
		{
			for (var t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField)) || f.GetValue(c) != null) continue;
					var ft = f.FieldType;
					if (ft == typeof(string)) f.SetValue(c, "");
					else if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
				}
		}

		static void Wake(MonoBehaviour mb)
		{
			mb.awoken = true;
			Call(mb, "Awake");
			if (mb.Alive && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
		}

		internal static Component GetComponent(GameObject go, Type type, bool makeOnAsk = true)
		{
			if (go.destroyed) return null;
			foreach (var c in go.components)
				if (type.IsInstanceOfType(c) && !c.destroyed && !destroyQueue.Contains(c)) return c;
			foreach (var c in go.components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			// Asking a blank object for an engine component it lacks adds one, a BoxCollider when
			// Collider is asked for; Unity's GetComponent adds nothing and returns null.
			if (!makeOnAsk || !go.blank || type.Assembly != typeof(Engine).Assembly || typeof(MonoBehaviour).IsAssignableFrom(type) || type.IsInterface)
				return null;
			return AddComponent(go, type == typeof(Collider) ? typeof(BoxCollider) : type);
		}

		/// <summary>The host's lookups: components the object already has, made on no ask.</summary>
		public static Component Existing(GameObject go, Type type) => GetComponent(go, type, false);
		public static T Existing<T>(GameObject go) where T : class => GetComponent(go, typeof(T), false) as T;
		public static T[] Components<T>(GameObject go) => go.components.Where(c => c.Alive).OfType<T>().ToArray();
		public static T[] ComponentsInParents<T>(GameObject go)
		{
			for (var t = go.transform; t != null; t = t.parent)
			{
				var found = Components<T>(t.gameObject);
				if (found.Length > 0) return found;
			}
			return new T[0];
		}

		public static GameObject[] Children(GameObject go) => go.transform.children.Where(c => c.Alive).Select(c => c.gameObject).ToArray();
		public static bool Playing(ParticleSystem ps) => ps.playing && ps.enableEmission;
		public static IEnumerable<KeyValuePair<string, int>> Prefs() => PlayerPrefs.All;
		public static void Press(UI.Button button) => button.onClick.Invoke();
		public static EventSystems.PointerEventData Pointer(Vector3 position) => new EventSystems.PointerEventData { position = position };
		public static void MovePointer(EventSystems.PointerEventData ev, Vector3 position) => ev.position = position;

		/// <summary>Puts a script on an object as one would in the editor.</summary>
		public static T Add<T>(GameObject go) where T : Component => (T)AddComponent(go, typeof(T));

		// ---- activation ----

		internal static HashSet<MonoBehaviour> ActiveBehaviours(GameObject go) =>
			new HashSet<MonoBehaviour>(go.GetComponentsInChildren<MonoBehaviour>());

		internal static void ActivationChanged(GameObject go, HashSet<MonoBehaviour> before)
		{
			if (go.asset || building) return;
			var after = ActiveBehaviours(go);
			foreach (var mb in before.Where(b => !after.Contains(b)).ToList())
			{
				coroutines.RemoveAll(c => c.owner == mb);
				if (mb.awoken && mb.enabled && mb.Alive) Call(mb, "OnDisable");
			}
			foreach (var mb in after.Where(b => !before.Contains(b)).ToList())
			{
				if (!mb.Alive) continue;
				if (!mb.awoken) Wake(mb);
				else if (mb.enabled) Call(mb, "OnEnable");
			}
		}

		// ---- scene building ----

		static void BeginBuild() => building = true;

		static void EndBuild()
		{
			building = false;
			foreach (var mb in Behaviours())
				if (!mb.awoken && mb.Alive && mb.gameObject.activeInHierarchy) Wake(mb);
		}

		// ---- messages ----

		static MethodInfo FindMethod(Type type, string name, int args)
		{
			if (methods.TryGetValue((type, name, args), out var found)) return found;
			for (var t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
			return methods[(type, name, args)] = found;
		}

		/// <summary>Calls a script's method by name, as Unity's messages do; an exception is logged.</summary>
		public static object Call(object target, string name, params object[] args)
		{
			var m = FindMethod(target.GetType(), name, args.Length);
			if (m == null) return null;
			return Invoke(target, m, args);
		}

		public static object Invoke(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (Exception e)
			{
				Error(target, m.Name, e);
				return null;
			}
		}

		internal static void SendMessage(GameObject go, string name, object value, bool hasValue, bool requireReceiver)
		{
			if (string.IsNullOrEmpty(name) || go == null) return;
			bool received = false;
			foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
			{
				var m = (hasValue ? FindMethod(mb.GetType(), name, 1) : null) ?? FindMethod(mb.GetType(), name, 0);
				if (m == null) continue;
				received = true;
				if (Invoke(mb, m, m.GetParameters().Length == 1 ? new[] { value } : new object[0]) is IEnumerator routine)
					StartCoroutine(mb, routine);
			}
			// A missing receiver is only a debug line, shown when verbose, whereas Unity logs an
			// error for a SendMessage that requires a receiver.
			if (!received && requireReceiver) Debug("SendMessage " + name + " has no receiver");
		}

		/// <summary>iTween's oncomplete: by name, no receiver required.</summary>
		public static void SendMessageQuiet(GameObject go, string name) => SendMessage(go, name, null, false, false);

		// ---- coroutines and Invoke ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner };
			if (routine == null) { co.done = true; return co; }
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			while (co.stack.Count > 0)
			{
				bool more;
				try { more = co.stack.Peek().MoveNext(); }
				catch (Exception e) { Error(co.owner, "coroutine", e); co.stack.Clear(); break; }
				if (!more) { co.stack.Pop(); continue; }
				var y = co.stack.Peek().Current;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				// Any yielded value other than a nested enumerator, WaitForSeconds or a Coroutine,
				// null included, resumes at the next Step. WaitForEndOfFrame and
				// WaitForFixedUpdate get none of the special timing Unity gives them.
				if (y is WaitForSeconds w) co.waitUntil = Time.time + w.seconds;
				else if (y is Coroutine other) co.waitFor = other;
				return;
			}
			co.done = true;
			coroutines.Remove(co);
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (var co in coroutines.Where(c => c.owner == owner).ToList()) { co.done = true; coroutines.Remove(co); }
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat) =>
			invocations.Add(new Invocation { owner = owner, method = method, due = Time.time + time, repeat = repeat });

		internal static void CancelInvoke(MonoBehaviour owner, string method) =>
			invocations.RemoveAll(i => i.owner == owner && i.method == method);

		// ---- Instantiate and Destroy ----

		internal static Object Instantiate(Object original)
		{
			var src = original as GameObject ?? (original as Component)?.gameObject;
			var map = new Dictionary<object, object>();
			var copy = CopyTree(src, null, map);
			foreach (var pair in map.ToList())
				if (pair.Key is Component sc) CopyFields(sc, (Component)pair.Value, map);
			if (!building)
				foreach (var mb in ActiveBehaviours(copy)) if (!mb.awoken) Wake(mb);
			return original is GameObject ? copy : (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			var go = new GameObject(parent == null ? src.name + "(Clone)" : src.name, src.blank, false)
			{ tag = src.tag, activeSelf_ = src.activeSelf_ };
			map[src] = go;
			map[src.transform] = go.transform;
			if (parent != null) { go.transform.parent_ = parent; parent.children.Add(go.transform); }
			foreach (var c in src.components.Skip(1))
			{
				var nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc.gameObject = go;
				go.components.Add(nc);
				map[c] = nc;
			}
			foreach (var ch in src.transform.children) CopyTree(ch.gameObject, go.transform, map);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Every field is copied, private and unserialized ones too, whereas Unity's
					// Instantiate copies only serialized fields. Each UnityEvent becomes a new
					// empty one, dropping listeners that Unity would copy.
					if (f.Name == "children" || f.Name == "parent_" || f.IsInitOnly && typeof(Transform).IsAssignableFrom(t)) continue;
					var v = f.GetValue(from);
					if (v is Events.UnityEvent) v = Activator.CreateInstance(v.GetType());
					else if (v != null && map.TryGetValue(v, out var mapped)) v = mapped;
					f.SetValue(to, v);
				}
		}

		internal static void Destroy(Object obj)
		{
			if (obj is null || obj.destroyed) return;
			if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj);
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (var ch in go.transform.children.ToList()) DestroyNow(ch.gameObject);
				foreach (var c in go.components.ToList()) DestroyNow(c);
				go.destroyed = true;
				Objects.Remove(go);
				go.transform.parent_?.children.Remove(go.transform);
				if (selected == go) selected = null;
				return;
			}
			var comp = (Component)obj;
			// No OnDestroy is sent here, unlike Unity, which calls it on each awoken script it
			// destroys.
			if (comp is MonoBehaviour mb)
			{
				if (mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
				coroutines.RemoveAll(c => c.owner == mb);
				invocations.RemoveAll(i => i.owner == mb);
			}
			if (comp is Collider col) contacts.RemoveAll(k => k.a == col || k.b == col);
			comp.destroyed = true;
			if (!(comp is Transform)) comp.gameObject.components.Remove(comp);
		}

		// ---- contacts (a drop is a contact) ----

		/// <summary>The dropped object and each of its descendants touch the target.</summary>
		public static void BeginContact(GameObject dropped, GameObject target)
		{
			foreach (var d in dropped.GetComponentsInChildren<Transform>().Select(t => t.gameObject))
			{
				if (d == target || !target.Alive || !d.Alive) continue;
				var a = target.GetComponent<Collider>();
				var b = d.GetComponent<Collider>();
				// No Rigidbody or trigger flag is needed here; Unity sends trigger messages only
				// when a collider is a trigger and one side has a Rigidbody.
				if (a == null || b == null || !a.enabled || !b.enabled) continue;
				contacts.Add(new Contact { a = a, b = b });
				Trigger(a, b, "OnTriggerEnter");
			}
			stayClock = 0;
		}

		public static void EndContacts()
		{
			foreach (var k in contacts.ToList()) Trigger(k.a, k.b, "OnTriggerExit");
			contacts.Clear();
		}

		static void Trigger(Collider a, Collider b, string message)
		{
			foreach (var mb in a.gameObject.components.OfType<MonoBehaviour>().ToList()) if (mb.Alive && b.Alive) Call(mb, message, b);
			foreach (var mb in b.gameObject.components.OfType<MonoBehaviour>().ToList()) if (mb.Alive && a.Alive) Call(mb, message, a);
		}

		// ---- the frame ----

		/// <summary>Sets which object the player pressed last (EventSystem selection).</summary>
		public static void Select(GameObject go) => selected = go;

		public static void SetKeyDown(KeyCode? key) => Input.keyDown = key;
		public static void SetMouse(Vector3 position) => Input.mouse = position;

		public static void Step()
		{
			Time.time += Time.deltaTime;
			foreach (var mb in Behaviours().ToList())
				if (mb.Alive && mb.awoken && !mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
				{
					mb.started = true;
					Call(mb, "Start");
				}
			foreach (var mb in Behaviours().ToList())
				if (mb.Alive && mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
					Call(mb, "Update");
			foreach (var inv in invocations.Where(i => i.due <= Time.time + 1e-4f).ToList())
			{
				if (!invocations.Contains(inv)) continue;
				if (inv.repeat > 0) inv.due += inv.repeat; else invocations.Remove(inv);
				if (inv.owner.Alive) Call(inv.owner, inv.method);
			}
			foreach (var co in coroutines.ToList())
			{
				if (co.done || !co.owner.Alive) { coroutines.Remove(co); continue; }
				if (co.waitFor != null) { if (!co.waitFor.done) continue; co.waitFor = null; }
				if (co.waitUntil > Time.time + 1e-4f) continue;
				co.waitUntil = 0;
				Advance(co);
			}
			// OnTriggerStay comes after Update and coroutines, once per 0.02 s of game time,
			// whereas Unity runs its physics callbacks before Update.
			stayClock += Time.deltaTime;
			while (stayClock >= 0.02f && contacts.Count > 0)
			{
				stayClock -= 0.02f;
				foreach (var k in contacts.ToList()) Trigger(k.a, k.b, "OnTriggerStay");
			}
			Input.keyDown = null;
			EndOfFrame();
		}

		static void EndOfFrame()
		{
			while (destroyQueue.Count > 0)
			{
				var list = destroyQueue.ToList();
				destroyQueue.Clear();
				foreach (var o in list) DestroyNow(o);
			}
			if (pendingLevel is int level)
			{
				pendingLevel = null;
				LoadNow(level);
			}
		}

		/// <summary>Unloads every object not kept by DontDestroyOnLoad and builds scene N.</summary>
		public static void LoadNow(int level)
		{
			foreach (var go in Objects.Where(o => o.transform.parent_ == null && !o.keep).ToList()) DestroyNow(go);
			contacts.Clear();
			selected = null;
			loadedLevel = level;
			Loads++;
			Log("scene " + level + " loaded");
			BeginBuild();
			try { SceneBuilder?.Invoke(level); }
			finally { EndBuild(); }
		}

		/// <summary>Ends the application: OnApplicationQuit reaches every script first.</summary>
		public static void SendApplicationMessage(string message, params object[] args)
		{
			foreach (var mb in Behaviours().ToList()) if (mb.Alive) Call(mb, message, args);
		}

		/// <summary>A fresh start, as a new process would have.</summary>
		public static void Reset()
		{
			Objects.Clear(); destroyQueue.Clear(); coroutines.Clear(); invocations.Clear(); contacts.Clear();
			prefabs.Clear(); Errors.Clear(); watched.Clear();
			Time.time = 0; Time.timeScale = 1; stayClock = 0;
			loadedLevel = 0; pendingLevel = null; quitRequested = false; selected = null; building = false;
			Input.keyDown = null;
			PlayerPrefs.Reload();
			Random.Reset();
			ResetServices?.Invoke();
		}

		internal static event Action ResetServices;
	}
}
