/*
 * Stand-in for the Unity engine (not available here): the player loop and the host's side of it.
 * A host registers a builder for each scene, loads one and runs frames of 1/60 s of game time:
 * Start, Update, rigidbody motion, due Invoke calls and coroutines, OnGUI, then deferred Destroy
 * and scene loads. Beside it the static services the scripts call: Time, Screen, Application,
 * Input, Debug and PlayerPrefs, with their enums. Nothing is rendered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly Dictionary<Object, float> destroys = new Dictionary<Object, float>();
		private static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
		private static bool building;
		internal static string pendingScene;

		/// <summary>The scene objects, active or not, in creation order.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;
		public static bool QuitRequested { get; set; }
		/// <summary>The file PlayerPrefs.Save writes, one KEY=VALUE a line.</summary>
		public static string PrefsPath { get; set; }

		public static void RegisterScene(string name, Action build) => builders[name] = build;

		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

		public static void SetPlatform(RuntimePlatform platform) => Application.platform = platform;

		/// <summary>Takes an object and its children out of the scene, to serve as a prefab.</summary>
		public static void MakePrefab(GameObject go)
		{
			go.isPrefab = true;
			objects.Remove(go);
			foreach (Transform child in go.transform)
				MakePrefab(child.gameObject);
		}

		/// <summary>Loads a scene at once, between frames.</summary>
		public static void LoadScene(string name)
		{
			Application.LoadLevel(name);
			LoadPendingScene();
		}

		/// <summary>Ends every object and clears time, input and prefs, as at a new start of the player.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects)
				foreach (Object o in go.components.Prepend<Object>(go))
					o.destroyed = true;
			objects.Clear();
			destroys.Clear();
			invokes.Clear();
			coroutines.Clear();
			pendingScene = null;
			QuitRequested = false;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			SetScreen(1024, 768);
			SetPlatform(RuntimePlatform.LinuxPlayer);
			AudioListener.volume = 1;
			Input.Reset();
			PlayerPrefs.Load();
		}

		public static void Frame()
		{
			Time.frameCount++;
			// Time.deltaTime is always timeScale / 60 here, so every frame counts as 1/60 s of
			// game time. Unity measures the real time of each frame.
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			Input.BeginFrame();
			foreach (MonoBehaviour b in Running().Where(b => !b.started).ToList())
			{
				b.started = true;
				Call(b, "Start", null, false);
			}
			foreach (MonoBehaviour b in Running().Where(b => b.started).ToList())
				if (Running(b))
					Call(b, "Update", null, false);
			// A rigidbody here only moves by its velocity, once per frame. Unity's physics runs at
			// a fixed rate and applies gravity, drag and collisions.
			foreach (Rigidbody r in Live().SelectMany(g => g.GetComponents(typeof(Rigidbody))).Cast<Rigidbody>().ToList())
				r.transform.position += r.velocity * Time.deltaTime;
			RunInvokes();
			RunCoroutines();
			GUI.BeginFrame();
			foreach (MonoBehaviour b in Running().ToList())
			{
				GUI.matrix = Matrix4x4.identity;
				GUI.skin = null;
				if (Running(b))
					Call(b, "OnGUI", null, false);
			}
			GUI.EndFrame();
			foreach (var d in destroys.Where(d => d.Value <= Time.time).ToList())
				DestroyNow(d.Key);
			LoadPendingScene();
			Input.EndFrame();
		}

		internal static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed && g.activeInHierarchy);

		private static bool Running(Behaviour b) => b.enabled && !b.destroyed && b.awoken && b.gameObject.activeInHierarchy;

		private static IEnumerable<MonoBehaviour> Running() => Live().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(Running);

		internal static void Register(GameObject go) => objects.Add(go);

		/// <summary>Runs Awake on the behaviours of an active object and its children that have not had it.</summary>
		internal static void Wake(GameObject go)
		{
			if (building || go.isPrefab || !go.activeInHierarchy)
				return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
			{
				b.awoken = true;
				Call(b, "Awake", null, false);
			}
			foreach (Transform child in go.transform)
				Wake(child.gameObject);
		}

		/// <summary>
		/// Calls a method by name, public or not, with the value when it takes a parameter; one
		/// that returns IEnumerator runs as a coroutine. An exception is printed, not thrown.
		/// </summary>
		internal static bool Call(MonoBehaviour target, string name, object value, bool withValue)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, name, withValue), out MethodInfo method))
			{
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethods(flags).FirstOrDefault(m => m.DeclaringType == t && m.Name == name
						&& m.GetParameters().Length <= (withValue ? 1 : 0));
				methods[(type, name, withValue)] = method;
			}
			if (method == null)
				return false;
			try
			{
				object[] args = method.GetParameters().Length == 1 ? new[] { value } : null;
				if (method.Invoke(target, args) is IEnumerator routine)
					StartCoroutine(target, routine);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, type.Name + "." + name);
			}
			return true;
		}

		private static void Report(Exception e, string where) => Console.WriteLine(e.GetType().Name + ": " + e.Message + " (in " + where + ")");

		internal static void AddInvoke(MonoBehaviour owner, string method, float at) => invokes.Add((owner, method, at));

		private static void RunInvokes()
		{
			foreach (var due in invokes.Where(i => i.at <= Time.time).ToList())
			{
				invokes.Remove(due);
				if (due.owner)
					Call(due.owner, due.method, null, false);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			if (Step(c))
				coroutines.Add(c);
			return c;
		}

		/// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
		private static bool Step(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Report(e, c.owner.GetType().Name + " coroutine");
				return false;
			}
			// Only WaitForSeconds delays a coroutine here. Any other yielded value, including a
			// Coroutine or an AsyncOperation, resumes it on the next frame, whereas Unity waits
			// for those to finish.
			c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : float.MinValue;
			c.resumeFrame = Time.frameCount + 1;
			return true;
		}

		private static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				// A coroutine here stops only when its owner is destroyed. Unity also stops it
				// when the owner's GameObject is deactivated.
				if (!c.owner)
					coroutines.Remove(c);
				else if (Time.frameCount >= c.resumeFrame && Time.time >= c.resumeAt && !Step(c))
					coroutines.Remove(c);
			}
		}

		internal static void ScheduleDestroy(Object obj, float at)
		{
			if (!destroys.TryGetValue(obj, out float old) || at < old)
				destroys[obj] = at;
		}

		private static void DestroyNow(Object obj)
		{
			destroys.Remove(obj);
			if (!obj)
				return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform)
					DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToList())
					DestroyNow(c);
				go.transform.parent?.children.Remove(go.transform);
				objects.Remove(go);
			}
			else if (obj is MonoBehaviour b && b.awoken)
				Call(b, "OnDestroy", null, false);
			obj.destroyed = true;
		}

		private static void LoadPendingScene()
		{
			string name = pendingScene;
			pendingScene = null;
			if (name == null)
				return;
			if (!builders.TryGetValue(name, out Action build))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.keptOnLoad).ToList())
				DestroyNow(go);
			invokes.RemoveAll(i => !i.owner);
			coroutines.RemoveAll(c => !c.owner);
			Console.WriteLine("Loaded scene " + name);
			int first = objects.Count;
			building = true;
			try
			{
				build();
			}
			finally
			{
				building = false;
			}
			foreach (GameObject go in objects.Skip(first).Where(g => g.transform.parent == null).ToList())
				Wake(go);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1024;
		public static int height { get; internal set; } = 768;
	}

	/// <summary>
	/// Holds only five of Unity's platforms, and the numeric values are not Unity's, so an int
	/// stored from one of them won't match Unity.
	/// </summary>
	public enum RuntimePlatform { WindowsPlayer, OSXPlayer, LinuxPlayer, Android, IPhonePlayer }

	/// <summary>
	/// Has none of Unity's isDone, progress or allowSceneActivation members. The scene behind it
	/// loads at the end of the frame, as with LoadLevel.
	/// </summary>
	public sealed class AsyncOperation : YieldInstruction
	{
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.LinuxPlayer;

		public static void LoadLevel(string name) => Host.pendingScene = name;

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}

		/// <summary>
		/// Only prints the URL, where Unity opens it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);

		/// <summary>
		/// Only prints and sets Host.QuitRequested, where Unity closes the player. The frame and
		/// later calls still run.
		/// </summary>
		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			Host.QuitRequested = true;
		}
	}

	/// <summary>
	/// Only Escape exists here, with Unity's value 27.
	/// </summary>
	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public TouchPhase phase;
	}

	/// <summary>Input fed by the host: what it sets before a frame is what the scripts read in it.</summary>
	public static class Input
	{
		private static readonly List<Touch> nextTouches = new List<Touch>();
		private static Touch[] frameTouches = new Touch[0];
		private static readonly HashSet<string> held = new HashSet<string>();
		private static readonly HashSet<string> released = new HashSet<string>();
		private static readonly HashSet<string> releasing = new HashSet<string>();
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		private static readonly HashSet<string> buttons = new HashSet<string>();

		public static Touch[] touches => (Touch[])frameTouches.Clone();
		public static int touchCount => frameTouches.Length;

		public static void AddTouch(TouchPhase phase, Vector2 position, Vector2 delta)
			=> nextTouches.Add(new Touch { fingerId = nextTouches.Count, phase = phase, position = position, deltaPosition = delta, deltaTime = 1 / 60f });

		public static void SetKey(string key, bool down)
		{
			key = key.ToLowerInvariant();
			if (down)
				held.Add(key);
			else if (held.Remove(key))
				releasing.Add(key);
		}

		public static void SetAxis(string name, float value) => axes[name] = value;

		public static void SetButton(string name, bool down)
		{
			if (down)
				buttons.Add(name);
			else
				buttons.Remove(name);
		}

		internal static void BeginFrame()
		{
			frameTouches = nextTouches.ToArray();
			nextTouches.Clear();
			released.UnionWith(releasing);
			releasing.Clear();
		}

		internal static void EndFrame() => released.Clear();

		internal static void Reset()
		{
			nextTouches.Clear();
			frameTouches = new Touch[0];
			held.Clear();
			released.Clear();
			releasing.Clear();
			axes.Clear();
			buttons.Clear();
		}

		public static bool GetKey(string name) => held.Contains(name.ToLowerInvariant());
		public static bool GetKeyUp(KeyCode key) => released.Contains(key.ToString().ToLowerInvariant());
		/// <summary>
		/// Returns exactly the value the host set, or 0. Unity's keyboard axes also apply
		/// sensitivity and gravity.
		/// </summary>
		public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : 0f;
		public static bool GetButton(string name) => buttons.Contains(name);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	/// <summary>Kept in memory; Save writes Host.PrefsPath, Load reads it.</summary>
	public static class PlayerPrefs
	{
		private static readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>(StringComparer.Ordinal);

		public static IEnumerable<KeyValuePair<string, string>> All => values;

		public static int GetInt(string key) => values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value.ToString();
		public static void SetString(string key, string value) => values[key] = value;

		public static void Save()
		{
			if (Host.PrefsPath != null)
				File.WriteAllLines(Host.PrefsPath, values.Select(v => v.Key + "=" + v.Value));
		}

		public static void Load()
		{
			values.Clear();
			if (Host.PrefsPath != null && File.Exists(Host.PrefsPath))
				foreach (string line in File.ReadAllLines(Host.PrefsPath).Where(l => l.Contains('=')))
					values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
		}
	}
}
