// Stand-in for the part of the Unity engine that runs a game (not rebuilt here): the scene list,
// scene loading, the frame loop (Awake, Start, Update, coroutines, triggers, OnGUI, Destroy at the
// end of the frame), Instantiate, and the input the host feeds in. The host program drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The scenes by build index.</summary>
		public static readonly string[] Scenes = {
			"IntroScene", "scene1", "MenuScene", "LevelSelectionScene", "MissionScene", "LoadingLevelScene",
			"LevelEndScene", "Achievements", "HelpScene", "CreditScene", "DummyScene1", "DummyScene2"
		};

		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> waiting = new List<Component>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static List<string> drawing = new List<string>();
		static bool building;
		internal static string sceneName = "";
		internal static string pendingScene;

		static int frame;
		/// <summary>What OnGUI drew in the last frame.</summary>
		public static List<string> drawn = new List<string>();

		public static void AddScene(string name, Action build) { builders[name] = build; }

		internal static string SceneName(int index) { return index >= 0 && index < Scenes.Length ? Scenes[index] : "#" + index; }

		/// <summary>Active scene objects, prefabs left out.</summary>
		public static List<GameObject> SceneObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject g in objects) {
				if (!g.destroyed && !g.isAsset) {
					list.Add(g);
				}
			}
			return list;
		}

		/// <summary>Makes a built tree a prefab: an asset outside the scene, never found, updated or unloaded.</summary>
		public static GameObject Prefab(GameObject root)
		{
			root.isAssetRoot = true;
			Unlist(root.transform);
			return root;
		}

		static void Unlist(Transform t)
		{
			objects.Remove(t.gameObject);
			foreach (Transform child in t.children) {
				Unlist(child);
			}
		}

		internal static void Register(GameObject g) { objects.Add(g); }

		internal static void Added(Component c)
		{
			if (building) {
				waiting.Add(c);
			} else {
				Wake(c);
			}
		}

		static void Wake(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && !b.awoken && !b.destroyed && !b.gameObject.isAsset) {
				b.awoken = true;
				Send(b, "Awake");
			}
		}

		internal static void Keep(Object target)
		{
			GameObject g = target as GameObject ?? ((Component)target).gameObject;
			g.transform.root.gameObject.kept = true;
		}

		internal static GameObject Find(string path)
		{
			string[] names = path.Trim('/').Split('/');
			foreach (GameObject g in SceneObjects()) {
				Transform t = g.transform;
				int i = names.Length - 1;
				while (i >= 0 && t != null && t.name == names[i]) {
					t = t.parent;
					i--;
				}
				if (i < 0) {
					return g;
				}
			}
			return null;
		}

		/// <summary>Loads a scene now: everything not kept goes, the scene is built, Awake runs.</summary>
		public static void LoadScene(string name)
		{
			Action build;
			if (!builders.TryGetValue(name, out build)) {
				Debug.LogError("Level '" + name + "' couldn't be loaded");
				return;
			}
			foreach (GameObject g in SceneObjects()) {
				if (g.transform.parent == null && !g.kept) {
					DestroyNow(g);
				}
			}
			sceneName = name;
			building = true;
			try {
				build();
			} finally {
				building = false;
			}
			List<Component> woken = new List<Component>(waiting);
			waiting.Clear();
			foreach (Component c in woken) {
				Wake(c);
			}
		}

		// ---- input, as the host feeds it ----

		public static void Mouse(Vector3 screen, bool down)
		{
			Input.mouse = screen;
			Input.pressed = down && !Input.held;
			Input.released = !down && Input.held;
			Input.held = down;
		}

		public static void Axis(string name, float value) { Input.axes[name] = value; }

		public static void Key(KeyCode key, bool down)
		{
			if (down) {
				Input.keys.Add(key);
			} else {
				Input.keys.Remove(key);
			}
		}

		public static void Touches(params Touch[] touches) { Input.touchList = touches; }

		// ---- the frame ----

		/// <summary>One frame of 0.02 s: Start, triggers, Update, coroutines, OnGUI, then Destroy and a pending load.</summary>
		public static void Frame()
		{
			if (frame > 0) {
				Time.now += Time.deltaTime;
			}
			frame++;
			foreach (MonoBehaviour b in Behaviours()) {
				if (!b.started && b.enabled && !b.destroyed) {
					b.started = true;
					Send(b, "Start");
				}
			}
			Triggers();
			// Unity also sends FixedUpdate and LateUpdate each frame, but this stub sends only
			// Start, trigger messages, Update and OnGUI, so a script's FixedUpdate or LateUpdate
			// never runs here.
			foreach (MonoBehaviour b in Behaviours()) {
				if (b.started && b.enabled && !b.destroyed) {
					Send(b, "Update");
				}
			}
			foreach (Coroutine r in new List<Coroutine>(routines)) {
				if (r.owner.destroyed) {
					routines.Remove(r);
				} else if (frame >= r.resumeFrame && Time.now + 1e-6 >= r.resumeTime) {
					Advance(r);
				}
			}
			drawing = new List<string>();
			foreach (MonoBehaviour b in Behaviours()) {
				if (b.started && b.enabled && !b.destroyed) {
					// OnGUI runs once a frame here, whereas Unity may call it several times a
					// frame, once per GUI event such as layout and repaint.
					Send(b, "OnGUI");
				}
			}
			drawn = drawing;
			EndOfFrame();
			Input.pressed = false;
			Input.released = false;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in SceneObjects()) {
				foreach (Component c in g.components) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && b.awoken) {
						list.Add(b);
					}
				}
			}
			return list;
		}

		internal static void Drawn(string line) { drawing.Add(line); }

		static void EndOfFrame()
		{
			List<Object> now = new List<Object>(doomed);
			doomed.Clear();
			foreach (Object o in now) {
				GameObject g = o as GameObject;
				if (g != null) {
					DestroyNow(g);
				} else if (!o.destroyed) {
					Component c = (Component)o;
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			if (pendingScene != null) {
				string name = pendingScene;
				pendingScene = null;
				LoadScene(name);
			}
		}

		internal static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null) && !obj.destroyed) {
				GameObject g = obj as GameObject ?? (obj is Component ? ((Component)obj).gameObject : null);
				if (g != null && g.isAsset) {
					Debug.LogError("Destroying assets is not permitted: " + obj.name);
				} else {
					doomed.Add(obj);
				}
			}
		}

		/// <summary>
		/// Unlike Unity, no OnDisable or OnDestroy is sent here; the object and its components are
		/// only marked destroyed and dropped from the scene list.
		/// </summary>
		static void DestroyNow(GameObject g)
		{
			foreach (Transform child in new List<Transform>(g.transform.children)) {
				DestroyNow(child.gameObject);
			}
			g.destroyed = true;
			foreach (Component c in g.components) {
				c.destroyed = true;
			}
			objects.Remove(g);
			if (g.transform.parent != null) {
				g.transform.parent.children.Remove(g.transform);
			}
		}

		// ---- messages and coroutines ----

		/// <summary>Calls a message method by name, private ones and base classes' included; an exception is logged, as Unity does.</summary>
		static void Send(MonoBehaviour target, string message, params object[] args)
		{
			Dictionary<string, MethodInfo> methods;
			Type type = target.GetType();
			if (!messages.TryGetValue(type, out methods)) {
				methods = new Dictionary<string, MethodInfo>();
				for (Type t = type; t != typeof(MonoBehaviour); t = t.BaseType) {
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (!methods.ContainsKey(m.Name) && m.GetParameters().Length <= 1) {
							methods[m.Name] = m;
						}
					}
				}
				messages[type] = methods;
			}
			MethodInfo method;
			if (methods.TryGetValue(message, out method) && method.GetParameters().Length == args.Length) {
				try {
					object result = method.Invoke(target, args);
					if (result is IEnumerator) {
						target.StartCoroutine((IEnumerator)result);
					}
				} catch (TargetInvocationException e) {
					Debug.LogError(e.InnerException);
				}
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine r = new Coroutine();
			r.owner = owner;
			r.routine = routine;
			routines.Add(r);
			Advance(r);
			return r;
		}

		static void Advance(Coroutine r)
		{
			bool more;
			try {
				more = r.routine.MoveNext();
			} catch (Exception e) {
				Debug.LogError(e);
				more = false;
			}
			if (!more) {
				routines.Remove(r);
				return;
			}
			// Only WaitForSeconds delays by time here; any other yielded value, a nested coroutine
			// included, resumes on the next frame, whereas Unity waits for a yielded coroutine to
			// finish.
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			r.resumeFrame = frame + 1;
			r.resumeTime = wait == null ? 0 : Time.now + wait.seconds;
		}

		// ---- triggers ----

		static void Triggers()
		{
			List<Collider> colliders = new List<Collider>();
			List<Vector3> centres = new List<Vector3>();
			foreach (GameObject g in SceneObjects()) {
				Collider c = g.collider;
				if (c != null && c.enabled) {
					colliders.Add(c);
					centres.Add(g.transform.position + c.center);
				}
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider, string)> calls = new List<(Collider, Collider, string)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					// Unity sends trigger messages only when one of the two objects has a
					// Rigidbody, and it tests the real collider shape; this stub needs only
					// isTrigger on either collider and tests boxes in x and y, ignoring z,
					// rotation and scale.
					if ((a.isTrigger || b.isTrigger) && Math.Abs(centres[i].x - centres[j].x) * 2 <= a.size.x + b.size.x
						&& Math.Abs(centres[i].y - centres[j].y) * 2 <= a.size.y + b.size.y) {
						(Collider, Collider) pair = touching.Contains((b, a)) ? (b, a) : (a, b);
						now.Add(pair);
						calls.Add((pair.Item1, pair.Item2, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter"));
					}
				}
			}
			foreach ((Collider, Collider) pair in touching) {
				if (!now.Contains(pair) && !pair.Item1.destroyed && !pair.Item2.destroyed) {
					calls.Add((pair.Item1, pair.Item2, "OnTriggerExit"));
				}
			}
			touching = now;
			foreach ((Collider a, Collider b, string message) in calls) {
				Tell(a.gameObject, message, b);
				Tell(b.gameObject, message, a);
			}
		}

		static void Tell(GameObject g, string message, Collider other)
		{
			foreach (Component c in new List<Component>(g.components)) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && b.awoken && !b.destroyed && !g.destroyed) {
					Send(b, message, other);
				}
			}
		}

		// ---- Instantiate ----

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<(Component, Component)> pairs = new List<(Component, Component)>();
			GameObject clone = CloneTree(source.transform, null, map, pairs).gameObject;
			clone.name = source.name + "(Clone)";
			if (position.HasValue) {
				clone.transform.position = position.Value;
				clone.transform.rotation = rotation.Value;
			}
			foreach ((Component from, Component to) in pairs) {
				CopyFields(from, to, map);
			}
			foreach ((Component from, Component to) in pairs) {
				Added(to);
			}
			return original is GameObject ? clone : (Object)map[original];
		}

		static Transform CloneTree(Transform from, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
		{
			GameObject g = new GameObject(from.name);
			g.tag = from.gameObject.tag;
			Transform t = g.transform;
			map[from.gameObject] = g;
			map[from] = t;
			t.parentTransform = parent;
			if (parent != null) {
				parent.children.Add(t);
			}
			t.localPosition = from.localPosition;
			t.localRotation = from.localRotation;
			t.localScale = from.localScale;
			foreach (Component c in from.gameObject.components) {
				if (!(c is Transform)) {
					Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
					copy.go = g;
					g.components.Add(copy);
					map[c] = copy;
					pairs.Add((c, copy));
				}
			}
			foreach (Transform child in from.children) {
				CloneTree(child, t, map, pairs);
			}
			return t;
		}

		/// <summary>Copies what Unity serializes: an engine component's state, a script's public and [SerializeField] fields.</summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType) {
				bool engine = t.Assembly == typeof(Engine).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !(engine || f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || !Serialized(f.FieldType)) {
						continue;
					}
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static bool Serialized(Type t)
		{
			if (t.IsArray) {
				return Serialized(t.GetElementType());
			}
			// Unity also serializes List<T> fields and the game's own [Serializable] classes and
			// structs; here those are not copied, so on a clone they keep the values set by its
			// constructor.
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || (t.IsValueType && t.Assembly == typeof(Engine).Assembly);
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (o != null && map.ContainsKey(o)) {
				return map[o];
			}
			Array array = value as Array;
			if (array != null) {
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) {
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				}
				return copy;
			}
			return value;
		}
	}
}
