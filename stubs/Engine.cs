// Stand-in for the Unity player loop (UnityEngine): the scene's objects, Awake/Start/FixedUpdate/contacts/
// Update/Invoke/coroutines/LateUpdate/OnGUI each frame in scaled time, levels the host registers, copies of
// prefabs, destruction at the end of the frame, and the input the host feeds in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 1f / 60;
		public static bool quit;
		public static List<string> log = new List<string>();
		public static List<GameObject> objects = new List<GameObject>();
		internal static HashSet<Object> destroyed = new HashSet<Object>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Vector2? click;
		internal static int? pendingLevel;
		static HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<int, Action> levels = new Dictionary<int, Action>();
		static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static float fixedTime;
		static int frame;

		internal class Invocation { public MonoBehaviour target; public string method; public float due, repeat; }
		internal class Coroutine { public MonoBehaviour owner; public IEnumerator routine; public float wakeAt; public int frame; }

		public static void Register(int index, Action build) { levels[index] = build; }

		// Back to a fresh start: no scene, time and input cleared, prefs in memory and empty, stand-ins reset.
		public static void Reset()
		{
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			Time.time = 0;
			AudioListener.volume = 1;
			AudioSource.lastClipAtPoint = null;
			Input.acceleration = Vector3.zero;
			Random.seed = 0;
			quit = false;
			log.Clear();
			keys.Clear();
			click = null;
			AdsManager.shared = null;
			Heyzap.HZInterstitialAd.fetched = Heyzap.HZInterstitialAd.shown = 0;
			SocialNetworks.shared = AppTrackerAndroid.cached = null;
		}

		public static void Load(int index)
		{
			objects.Clear(); invokes.Clear(); coroutines.Clear(); awoken.Clear(); started.Clear(); touching.Clear(); destroyed.Clear();
			pendingLevel = null;
			Time.timeSinceLevelLoad = 0;
			Application.loadedLevel = index;
			levels[index]();
			Wake(false);
		}

		// Keeps an object and its children out of the scene, for Instantiate to copy.
		public static GameObject Prefab(GameObject go)
		{
			foreach (GameObject o in Tree(go)) objects.Remove(o);
			return go;
		}

		public static void Press(KeyCode key) { keys.Add(key); }
		public static void Click(float x, float y) { click = new Vector2(x, y); }

		public static void Send(string objectName, string method)
		{
			GameObject target = GameObject.Find(objectName);
			if (target == null) Report("No active object named " + objectName);
			else target.SendMessage(method);
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60) && !quit; i++) Frame();
		}

		/// <summary>
		/// Each frame lasts exactly 1/60 s scaled by Time.timeScale, where Unity measures the real
		/// time each frame takes.
		/// </summary>
		public static void Frame()
		{
			frame++;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Wake(true);
			for (fixedTime += Time.deltaTime; fixedTime >= 0.02f; fixedTime -= 0.02f) Broadcast("FixedUpdate");
			Contacts();
			Broadcast("Update");
			foreach (Invocation i in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
			{
				if (i.repeat > 0) i.due += i.repeat;
				else invokes.Remove(i);
				if (!Call(i.target, i.method)) Report("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
			}
			// Unity stops a script's coroutines when its object is deactivated; here they stay in
			// the list and resume once the object is active again.
			foreach (Coroutine c in coroutines.ToList())
				if (c.frame < frame && c.wakeAt <= Time.time && c.owner.gameObject.activeInHierarchy) Resume(c);
			Broadcast("LateUpdate");
			// Unity may call OnGUI several times a frame, once for each GUI event; here it runs
			// once, with this frame's click.
			Broadcast("OnGUI");
			click = null;
			keys.Clear();
			foreach (Object o in destroyed)
			{
				if (o is GameObject)
				{
					GameObject g = (GameObject)o;
					foreach (GameObject d in Tree(g)) objects.Remove(d);
					g.transform.parent = null;
				}
				else if (o is Component) ((Component)o).gameObject.components.Remove((Component)o);
			}
			if (destroyed.Count > 0)
			{
				HashSet<GameObject> alive = new HashSet<GameObject>(objects);
				invokes.RemoveAll(i => !alive.Contains(i.target.gameObject));
				coroutines.RemoveAll(c => !alive.Contains(c.owner.gameObject));
				destroyed.Clear();
			}
			if (pendingLevel.HasValue) Load(pendingLevel.Value);
		}

		internal static void Resume(Coroutine c)
		{
			bool more = false;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Report("Exception: " + e.Message); }
			coroutines.Remove(c);
			if (!more) return;
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.wakeAt = Time.time + (wait == null ? 0 : wait.seconds);
			c.frame = frame;
			coroutines.Add(c);
		}

		// Awake once for each script on an active object; with starts, Start before its first Update, in the
		// scene's order and again until no Start has switched on another object.
		static void Wake(bool starts)
		{
			for (bool more = true; more; )
			{
				more = false;
				for (int i = 0; i < objects.Count; i++)
					foreach (MonoBehaviour b in objects[i].components.OfType<MonoBehaviour>().ToList())
						if (b.gameObject.activeInHierarchy)
						{
							if (awoken.Add(b)) Call(b, "Awake");
							if (starts && b.enabled && started.Add(b)) { Call(b, "Start"); more = true; }
						}
			}
		}

		static List<MonoBehaviour> Behaviours() { return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList(); }

		static void Broadcast(string method)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.enabled && b.gameObject.activeInHierarchy && started.Contains(b)) Call(b, method);
		}

		internal static List<Collider> Colliders() { return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList(); }

		// Two boxes that start to overlap: OnTriggerEnter(other collider) if either is a trigger, else OnCollisionEnter.
		static void Contacts()
		{
			List<Collider> all = Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
					if (amin.x > bmax.x || bmin.x > amax.x || amin.y > bmax.y || bmin.y > amax.y || amin.z > bmax.z || bmin.z > amax.z) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger) { Tell(a.gameObject, "OnTriggerEnter", b); Tell(b.gameObject, "OnTriggerEnter", a); }
					else
					{
						Tell(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
						Tell(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			touching = now;
		}

		static void Tell(GameObject go, string method, object arg)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Call(b, method, arg);
		}

		// Calls a method by name whatever its access, as Unity does; false when the script has none.
		internal static bool Call(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m;
			(Type, string, int) key = (b.GetType(), name, args.Length);
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				methods[key] = m;
			}
			if (m == null) return false;
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e)
			{
				Report(b.GetType().Name + "." + name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + e.InnerException.StackTrace.Split('\n')[0]);
			}
			return true;
		}

		// A copy of an object with its children and components; fields that point inside the original point into the copy.
		internal static GameObject Copy(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(original, null, map);
			foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform)))
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Object value = f.GetValue(c) as Object, copy;
						if (value != null && map.TryGetValue(value, out copy)) f.SetValue(c, copy);
					}
			Wake(false);
			return root;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name) { tag = src.tag, activeSelf = src.activeSelf };
			go.components.Clear();
			map[src] = go;
			MethodInfo clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (Component c in src.components)
			{
				Component copy = (Component)clone.Invoke(c, null);
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			go.transform = (Transform)map[src.transform];
			go.transform.children = new List<Transform>();
			go.transform.parentTransform = null;
			go.transform.parent = parent;
			foreach (Transform child in src.transform.children) CopyTree(child.gameObject, go.transform, map);
			return go;
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			return new[] { go }.Concat(go.transform.children.SelectMany(c => Tree(c.gameObject))).ToList();
		}

		internal static void Report(string line)
		{
			log.Add(line);
			Console.WriteLine(line);
		}
	}
}
