// Stand-in for the Unity engine: the frame loop that runs the scripts, scene loading, Time,
// Application, Screen and Debug. The host builds each scene's objects and advances the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	/// <summary>The host's side of the engine.</summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		/// <summary>The scenes in build order; a scene's index is its place here.</summary>
		public static List<string> scenes = new List<string> ();
		/// <summary>Builds the objects of the scene with the given name.</summary>
		public static Action<string> buildScene;

		static List<MonoBehaviour> building;
		static List<Routine> routines = new List<Routine> ();
		static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static string pendingLevel;
		static float fixedClock;
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int readyFrame;
			public float readyTime;
		}

		public static IList<GameObject> sceneObjects { get { return objects.AsReadOnly (); } }

		/// <summary>Clears every object, coroutine, clock and input, as at a new start.</summary>
		public static void Reset ()
		{
			objects.Clear ();
			routines.Clear ();
			destroys.Clear ();
			pendingLevel = null;
			fixedClock = 0;
			Time.time = Time.levelLoadTime = 0;
			Time.timeScale = 1;
			Time.fixedDeltaTime = 0.02f;
			Input.Reset ();
		}

		/// <summary>
		/// Loads a scene: the objects go but those kept by DontDestroyOnLoad, the host builds the new
		/// ones, they wake, and the kept ones get OnLevelWasLoaded with the scene's index.
		/// </summary>
		public static void Load (string name)
		{
			List<GameObject> kept = new List<GameObject> ();
			foreach (GameObject g in objects.ToArray ()) {
				if (g.kept) kept.Add (g);
				else Kill (g);
			}
			Application.loadedLevelName = name;
			Time.levelLoadTime = Time.time;
			building = new List<MonoBehaviour> ();
			if (buildScene != null) buildScene (name);
			List<MonoBehaviour> built = building;
			building = null;
			foreach (MonoBehaviour b in built) Added (b);
			foreach (GameObject g in kept) Send (g, "OnLevelWasLoaded", scenes.IndexOf (name));
		}

		/// <summary>Runs one frame that lasts the given seconds of real time.</summary>
		public static void Frame (float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.NextFrame ();

			foreach (MonoBehaviour b in Running ()) {
				if (b.started || !Runs (b)) continue;
				b.started = true;
				IEnumerator routine = Call (b, "Start") as IEnumerator;
				if (routine != null) StartCoroutine (b, routine);
			}

			float frameDelta = Time.deltaTime;
			fixedClock += frameDelta;
			while (fixedClock >= Time.fixedDeltaTime) {
				fixedClock -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Each ("FixedUpdate");
				Physics.Step (Time.fixedDeltaTime);
			}
			Time.deltaTime = frameDelta;

			Each ("Update");
			foreach (Routine r in routines.ToArray ()) {
				if (!r.owner || !r.owner.gameObject.active) routines.Remove (r);
				else if (frame >= r.readyFrame && Time.time >= r.readyTime && !Advance (r)) routines.Remove (r);
			}
			Each ("LateUpdate");

			foreach (KeyValuePair<Object, float> d in destroys.ToArray ()) {
				if (d.Value > Time.time) continue;
				destroys.Remove (d);
				Kill (d.Key);
			}
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				Load (level);
			}
		}

		/// <summary>Runs frames of 0.02 s until the given seconds have passed.</summary>
		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / 0.02f); i > 0; i--) Frame (0.02f);
		}

		internal static void LoadLevel (string name) { pendingLevel = name; }

		internal static void Destroy (Object obj, float t)
		{
			if (obj) destroys.Add (new KeyValuePair<Object, float> (obj, Time.time + t));
		}

		static void Kill (Object obj)
		{
			if (!obj) return;
			obj.destroyed = true;
			GameObject g = obj as GameObject;
			if (g != null) {
				foreach (Component c in g.components) c.destroyed = true;
				objects.Remove (g);
			} else {
				((Component)obj).gameObject.components.Remove ((Component)obj);
			}
		}

		/// <summary>A script added or switched on: Awake the first time, then OnEnable.</summary>
		internal static void Added (Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			if (building != null) {
				if (!building.Contains (b)) building.Add (b);
				return;
			}
			if (!b.gameObject.active || !b) return;
			if (!b.awoken) {
				b.awoken = true;
				Call (b, "Awake");
			}
			if (b.enabled) Call (b, "OnEnable");
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Advance (r)) routines.Add (r);
			return new Coroutine ();
		}

		/// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
		static bool Advance (Routine r)
		{
			if (!r.body.MoveNext ()) return false;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.readyFrame = frame + 1;
			r.readyTime = wait != null ? Time.time + wait.seconds : 0;
			return true;
		}

		static bool Runs (MonoBehaviour b) { return b && b.enabled && b.awoken && b.gameObject.active; }

		static List<MonoBehaviour> Running ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject g in objects.ToArray ())
				foreach (Component c in g.components)
					if (c is MonoBehaviour b && Runs (b)) list.Add (b);
			return list;
		}

		static void Each (string method)
		{
			foreach (MonoBehaviour b in Running ()) if (Runs (b)) Call (b, method);
		}

		/// <summary>Calls the method of that name on each running script of the object.</summary>
		internal static void Send (GameObject g, string method, object argument)
		{
			foreach (Component c in g.components.ToArray ())
				if (c is MonoBehaviour b && Runs (b)) Call (b, method, argument);
		}

		/// <summary>Calls a script's method by name, public or private, as the engine does.</summary>
		static object Call (MonoBehaviour b, string method, params object[] arguments)
		{
			Type type = b.GetType ();
			string key = type.FullName + "." + method;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m)) {
				for (Type t = type; m == null && t != typeof (MonoBehaviour); t = t.BaseType)
					m = t.GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				methods[key] = m;
			}
			if (m == null) return null;
			try {
				return m.Invoke (b, m.GetParameters ().Length == 0 ? null : arguments);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		internal static float levelLoadTime;
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads the named scene at the end of this frame.</summary>
		public static void LoadLevel (string name) { Engine.LoadLevel (name); }
	}

	/// <summary>The screen's size in pixels, set by the host.</summary>
	public static class Screen
	{
		public static int width = 1024;
		public static int height = 640;
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		/// <summary>Where the log goes; nowhere unless the host sets it.</summary>
		public static TextWriter log = TextWriter.Null;

		public static void Log (object message) { log.WriteLine (message); }
		public static void DrawLine (Vector3 start, Vector3 end, Color color, float duration) { }
	}
}
