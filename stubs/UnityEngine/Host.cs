// Stand-in for the Unity engine (a host, not the engine): the frame loop that the example and the tests
// drive, with Awake/Start/Update, coroutines, delayed Destroy, additive scene loads and input.
// Scenes are not written: a scene the host did not register loads as a blank placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static Action<float> stepTweens;

		static List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
		static List<string> sceneNames = new List<string>();
		static Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
		static List<string> pendingScenes = new List<string>();
		static int pendingLevel = -1;
		static int suspended;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static HashSet<KeyCode> keysNext = new HashSet<KeyCode>();
		static Vector3? clickNext;

		/// <summary>Exceptions thrown by the game's callbacks; the engine logs them and goes on, as Unity does.</summary>
		public static List<Exception> Errors = new List<Exception>();

		/// <summary>How many times the game called Application.Quit.</summary>
		public static int QuitCalls;

		// ---- what the host calls ----

		/// <summary>Runs one frame: input, Start where due, Update, coroutines, tweens, destroys, scene loads.</summary>
		public static void Frame(float deltaTime)
		{
			Time.frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;

			Input.keysDown = keysNext;
			keysNext = new HashSet<KeyCode>();
			if (clickNext.HasValue)
			{
				Input.mousePosition = clickNext.Value;
				Input.mouseDown = true;
				clickNext = null;
				sendMouseDown();
			}

			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.awoken && !mb.started && !mb.destroyed && mb.isActiveAndEnabled)
				{
					mb.started = true;
					invoke(mb, "Start");
				}

			// Only Update runs each frame; unlike Unity, FixedUpdate and LateUpdate are never
			// called here.
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && !mb.destroyed && mb.isActiveAndEnabled)
					invoke(mb, "Update");

			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) stop(co);
				else if (co.lastFrame != Time.frameCount) step(co);
			}

			if (stepTweens != null) run(() => stepTweens(deltaTime));

			foreach (KeyValuePair<Object, float> pd in pendingDestroy.ToArray())
				if (pd.Value <= Time.time)
				{
					pendingDestroy.Remove(pd);
					destroyNow(pd.Key);
				}

			loadPendingScenes();

			Input.keysDown = new HashSet<KeyCode>();
			Input.mouseDown = false;
		}

		public static void Frames(int count, float deltaTime)
		{
			for (int i = 0; i < count; i++) Frame(deltaTime);
		}

		/// <summary>The key reads as pressed (GetKeyDown) during the next frame.</summary>
		public static void PressKey(KeyCode key) { keysNext.Add(key); }

		/// <summary>The mouse goes down at this screen point in the next frame; the collider there gets OnMouseDown.</summary>
		public static void Click(Vector2 screenPoint) { clickNext = screenPoint; }

		public static void SetScreenSize(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>Makes a scene loadable by name; its builder creates the scene's objects. Returns its index.</summary>
		public static int RegisterScene(string name, Action build)
		{
			if (!sceneNames.Contains(name)) sceneNames.Add(name);
			sceneBuilders[name] = build;
			return sceneNames.IndexOf(name);
		}

		/// <summary>Creates objects as a scene load does: Awake waits until the whole build is done.</summary>
		public static List<GameObject> Build(Action build)
		{
			int first = objects.Count;
			suspended++;
			try { build(); }
			finally { suspended--; }
			List<GameObject> made = objects.GetRange(first, objects.Count - first);
			foreach (GameObject go in made.ToArray())
				if (go.transform.parent == null || !made.Contains(go.transform.parent.gameObject)) refreshActive(go);
			return made;
		}

		// ---- engine internals ----

		internal static void report(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Errors.Add(e);
			Console.Error.WriteLine("[engine] " + e);
		}

		static void run(Action a)
		{
			try { a(); }
			catch (Exception e) { report(e); }
		}

		internal static Component attach(GameObject go, Type type)
		{
			if (typeof(Transform).IsAssignableFrom(type) && type.IsInstanceOfType(go.transform)) return go.transform;
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = go;
			go.components.Add(c);
			if (c is MonoBehaviour mb) behaviours.Add(mb);
			return c;
		}

		/// <summary>Awakes what became active under go and stops coroutines of what became inactive.</summary>
		internal static void refreshActive(GameObject go)
		{
			if (suspended > 0 || go.destroyed) return;
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			gather(go, list);
			foreach (MonoBehaviour mb in list)
			{
				if (mb.destroyed) continue;
				if (mb.gameObject.activeInHierarchy)
				{
					if (!mb.awoken)
					{
						mb.awoken = true;
						// Only Awake runs when an object becomes active; OnEnable and OnDisable,
						// which Unity also calls, are never invoked here.
						invoke(mb, "Awake");
					}
				}
				else stopCoroutines(mb);
			}
		}

		static void gather(GameObject go, List<MonoBehaviour> list)
		{
			foreach (Component c in go.components)
				if (c is MonoBehaviour mb) list.Add(mb);
			foreach (Transform t in go.transform.children)
				gather(t.gameObject, list);
		}

		internal static object invoke(MonoBehaviour mb, string name)
		{
			MethodInfo m = find(mb.GetType(), name);
			if (m == null) return null;
			try
			{
				object r = m.Invoke(mb, null);
				if (r is IEnumerator e) return startCoroutine(mb, e);
				return r;
			}
			catch (Exception e) { report(e); return null; }
		}

		static MethodInfo find(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			methods[key] = m;
			return m;
		}

		internal static Coroutine startCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.routine = routine;
			// On a destroyed or inactive owner the coroutine is silently returned already done;
			// Unity logs an error instead.
			if (owner.destroyed || !owner.gameObject.activeInHierarchy)
			{
				co.done = true;
				return co;
			}
			coroutines.Add(co);
			step(co);
			return co;
		}

		static void step(Coroutine co)
		{
			if (co.done || (co.waitingOn != null && !co.waitingOn.done) || Time.time < co.resumeAt) return;
			co.waitingOn = null;
			co.lastFrame = Time.frameCount;
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { report(e); more = false; }
			if (!more)
			{
				stop(co);
				foreach (Coroutine w in co.waiters.ToArray()) step(w);
				return;
			}
			object cur = co.routine.Current;
			if (cur is WaitForSeconds ws) co.resumeAt = Time.time + ws.seconds;
			else if (cur is Coroutine c) co.waitingOn = c;
			else if (cur is IEnumerator e) co.waitingOn = startCoroutine(co.owner, e);
			if (co.waitingOn != null) co.waitingOn.waiters.Add(co);
		}

		static void stop(Coroutine co)
		{
			co.done = true;
			coroutines.Remove(co);
		}

		internal static void stopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in coroutines.ToArray())
				if (co.owner == (object)owner) stop(co);
		}

		internal static void destroyLater(Object obj, float delay)
		{
			if (!ReferenceEquals(obj, null) && !obj.destroyed)
				pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		internal static void destroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray())
					destroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray())
					if (!(c is Transform)) destroyNow(c);
				if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
				go.transform.parentT = null;
				go.transform.destroyed = true;
				go.destroyed = true;
				objects.Remove(go);
				return;
			}
			Component comp = (Component)obj;
			if (comp is Transform)
			{
				destroyNow(comp.gameObject);
				return;
			}
			MonoBehaviour mb = comp as MonoBehaviour;
			if (mb != null)
			{
				stopCoroutines(mb);
				if (mb.awoken) invoke(mb, "OnDestroy");
				behaviours.Remove(mb);
			}
			comp.gameObject.components.Remove(comp);
			comp.destroyed = true;
		}

		static void sendMouseDown()
		{
			List<Camera> cams = new List<Camera>();
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
					if (c is Camera cam && cam.isActiveAndEnabled) cams.Add(cam);
			cams.Sort((a, b) => b.depth.CompareTo(a.depth));
			foreach (Camera cam in cams)
			{
				Vector3 p = cam.ScreenToWorldPoint(Input.mousePosition);
				Collider2D hit = Physics2D.colliderAt(new Vector2(p.x, p.y), cam.cullingMask);
				if (hit != null)
				{
					// Only OnMouseDown is sent, and only to the first collider hit, trying cameras
					// in order of depth; Unity also sends OnMouseUp, OnMouseOver and the like.
					hit.gameObject.SendMessage("OnMouseDown");
					return;
				}
			}
		}

		internal static void loadScene(string name)
		{
			pendingScenes.Add(name);
		}

		internal static void loadLevel(int index)
		{
			pendingLevel = index;
		}

		internal static bool loading { get { return pendingScenes.Count > 0 || pendingLevel >= 0; } }

		static void loadPendingScenes()
		{
			if (pendingLevel >= 0)
			{
				int index = pendingLevel;
				pendingLevel = -1;
				foreach (GameObject go in objects.ToArray())
					if (go.sceneIndex >= 0 && go.sceneIndex == Application.loadedLevel && go.transform.parent == null) destroyNow(go);
				Application.loadedLevel = index;
				buildScene(sceneNames[index]);
			}
			string[] names = pendingScenes.ToArray();
			pendingScenes.Clear();
			foreach (string name in names) buildScene(name);
		}

		static void buildScene(string name)
		{
			Action build;
			if (!sceneBuilders.TryGetValue(name, out build))
				build = () => new GameObject("placeholder").transform.SetParent(new GameObject(name).transform, false);
			List<GameObject> made = null;
			run(() => made = Build(build));
			if (made != null)
				foreach (GameObject go in made) go.sceneIndex = sceneNames.IndexOf(name);
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal Coroutine waitingOn;
		internal List<Coroutine> waiters = new List<Coroutine>();
		internal float resumeAt;
		internal int lastFrame = -1;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1024;
		public static int height { get; internal set; } = 768;
	}

	/// <summary>
	/// Only Escape is defined; Unity's KeyCode names every key.
	/// </summary>
	public enum KeyCode { None = 0, Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static bool mouseDown;

		/// <summary>
		/// Touch always reads as absent here, with no touches and touchSupported false, whatever
		/// the device.
		/// </summary>
		public static bool touchSupported { get { return false; } }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }
		public static Vector3 mousePosition { get; internal set; }

		/// <summary>
		/// Only the left button, 0, can read as down here; Unity also reports the other buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public static class Application
	{
		/// <summary>
		/// The value is kept but ignored: frames run only when the host calls Frame, while in Unity
		/// this caps the frame rate.
		/// </summary>
		public static int targetFrameRate { get; set; }
		public static int loadedLevel { get; internal set; } = -1;
		public static bool isLoadingLevel { get { return Host.loading; } }

		/// <summary>
		/// Only counts the call; Unity closes the player.
		/// </summary>
		public static void Quit() { Host.QuitCalls++; }

		/// <summary>The scene appears at the end of the frame.</summary>
		public static void LoadLevelAdditive(string name) { Host.loadScene(name); }

		/// <summary>Replaces the objects of the scene loaded last this way by a new load of scene index.</summary>
		public static void LoadLevel(int index) { Host.loadLevel(index); }
	}
}
