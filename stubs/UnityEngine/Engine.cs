// A plain stand-in for the game engine, written for this project: the frame loop, scene loading, time,
// input, screen, saved values and logging, with the calls that the host program makes to drive them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side of the stand-in: scenes, frames and input.</summary>
	public static class Engine
	{
		internal class Invoke { public MonoBehaviour owner; public string method; public float at, rate; }

		public const float FixedStep = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invoke> invokes = new List<Invoke>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static float gameTime, levelTime;
		static float fixedTime;
		static int frame;
		static string pendingLoad;

		/// <summary>Where loads, URLs, sounds and log lines are written as they happen.</summary>
		public static Action<string> Output = Console.WriteLine;
		public static string SceneName { get; private set; }
		public static IEnumerable<GameObject> Objects => objects.Where(o => o.Live);
		public static IReadOnlyDictionary<string, object> Prefs => PlayerPrefs.values;
		/// <summary>The OnGUI buttons drawn in the last frame, with their screen rectangles (top-left origin).</summary>
		public static List<(string label, Rect rect)> Buttons { get; } = new List<(string, Rect)>();
		/// <summary>Set by the host for the next frame: the touches, a key going down, a GUI click (top-left origin).</summary>
		public static Touch[] Touches { get; set; } = new Touch[0];
		public static string KeyDown { get; set; }
		public static Vector2? GuiClick { get; set; }

		public static void Register(string scene, Action build) => builders[scene] = build;

		/// <summary>Clears the scene, the saved values, time and input.</summary>
		public static void Reset()
		{
			Clear();
			PlayerPrefs.values.Clear();
			Time.timeScale = 1;
			gameTime = fixedTime = 0;
			Touches = new Touch[0];
			KeyDown = null;
			GuiClick = null;
			Screen.orientation = ScreenOrientation.Portrait;
		}

		static void Clear()
		{
			foreach (var o in objects.ToArray()) o.Kill();
			invokes.Clear();
			coroutines.Clear();
			doomed.Clear();
			pendingLoad = null;
		}

		/// <summary>Loads a scene at once: the old objects go and the scene's builder makes the new ones.</summary>
		public static void Load(string scene)
		{
			Clear();
			levelTime = 0;
			SceneName = scene;
			Output("[load] " + scene);
			if (builders.TryGetValue(scene, out var build)) build();
			else Debug.LogError("no scene named " + scene);
		}

		internal static void LoadAtEndOfFrame(string scene) => pendingLoad = scene;

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - 1e-4f; t += FixedStep) Frame();
		}

		/// <summary>One frame of realTime seconds, scaled by Time.timeScale.</summary>
		public static void Frame(float realTime = FixedStep)
		{
			frame++;
			Time.deltaTime = realTime * Time.timeScale;
			gameTime += Time.deltaTime;
			levelTime += Time.deltaTime;
			Input.current = Touches;
			Input.key = KeyDown;

			foreach (var mb in Behaviours().Where(b => !b.started).ToList())
			{
				mb.started = true;
				Call(mb, "Start");
			}
			for (fixedTime += Time.deltaTime; fixedTime >= FixedStep - 1e-6f; fixedTime -= FixedStep)
			{
				foreach (var mb in Behaviours().ToList()) Call(mb, "FixedUpdate");
				foreach (var body in Objects.Select(o => o.GetComponent<Rigidbody>()).Where(b => b).ToList()) body.Step(FixedStep);
			}
			foreach (var mb in Behaviours().ToList()) Call(mb, "Update");
			foreach (var inv in invokes.ToList())
			{
				if (inv.owner.destroyed) invokes.Remove(inv);
				else if (inv.at <= gameTime + 1e-5f)
				{
					inv.at += inv.rate;
					Call(inv.owner, inv.method);
				}
			}
			foreach (var c in coroutines.ToList())
			{
				if (c.owner.destroyed || !c.owner.gameObject.Live) coroutines.Remove(c);
				else if (c.frame < frame && (c.nextFrame || c.resumeAt <= gameTime + 1e-5f)) Resume(c);
			}
			Buttons.Clear();
			GUI.matrix = Matrix4x4.identity;
			foreach (var mb in Behaviours().ToList()) Call(mb, "OnGUI");

			foreach (var d in doomed.Where(d => d.at <= gameTime + 1e-5f).ToList())
			{
				doomed.Remove(d);
				if (d.obj) d.obj.Kill();
			}
			Input.current = Touches = new Touch[0];
			Input.key = KeyDown = null;
			GuiClick = null;
			if (pendingLoad != null) Load(pendingLoad);
		}

		static IEnumerable<MonoBehaviour> Behaviours() =>
			Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled && !b.destroyed);

		/// <summary>Calls a host message, public or not; an IEnumerator result runs as a coroutine.</summary>
		static void Call(MonoBehaviour mb, string method)
		{
			if (!mb || !mb.gameObject) return;
			var m = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) Call(mb, m, null);
		}

		/// <summary>Calls the method on the component; an IEnumerator result runs as a coroutine, a throw is logged.</summary>
		internal static void Call(Component c, MethodInfo m, object[] args)
		{
			try
			{
				if (m.Invoke(c, args) is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
			}
			catch (TargetInvocationException ex)
			{
				Debug.LogError($"{c.name}: {c.GetType().Name}.{m.Name}: {ex.InnerException?.GetType().Name}: {ex.InnerException?.Message}");
			}
		}

		internal static void Resume(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception ex)
			{
				Debug.LogError($"{c.owner.name}: coroutine of {c.owner.GetType().Name}: {ex.GetType().Name}: {ex.Message}");
				more = false;
			}
			if (!more) { coroutines.Remove(c); return; }
			c.frame = frame;
			var wait = c.routine.Current as WaitForSeconds;
			c.nextFrame = wait == null || wait.seconds <= 0;
			if (wait != null) c.resumeAt = gameTime + wait.seconds;
			if (!coroutines.Contains(c)) coroutines.Add(c);
		}

		internal static void DestroyLater(Object obj, float t) => doomed.Add((obj, gameTime + t));

		/// <summary>The physics stand-in reports that a and b touch: OnCollisionEnter on both.</summary>
		public static void Collide(GameObject a, GameObject b)
		{
			a.Send("OnCollisionEnter", true, new Collision { gameObject = b }, false);
			b.Send("OnCollisionEnter", true, new Collision { gameObject = a }, false);
		}

		/// <summary>The mouse clicks the object: OnMouseDown on its components.</summary>
		public static void MouseDown(GameObject g) => g.Send("OnMouseDown", false, null);
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad => Engine.levelTime;
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.LoadAtEndOfFrame(name);
		public static void OpenURL(string url) => Engine.Output("[url] " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Output("[log] " + message);
		public static void LogError(object message) => Engine.Output("[error] " + message);
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	public static class Input
	{
		internal static Touch[] current = new Touch[0];
		internal static string key;
		public static Touch[] touches => (Touch[])current.Clone();
		public static int touchCount => current.Length;
		public static Touch GetTouch(int index) => current[index];
		public static Vector3 acceleration => Vector3.zero;
		public static bool GetKeyDown(string name) => key == name;
	}

	public enum ScreenOrientation { Portrait, LandscapeRight }

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 600;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
	}
}
