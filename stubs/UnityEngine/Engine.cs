// A plain stand-in for the Unity engine: the frame loop, coroutines, scene loading and the engine's statics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the engine: the loaded scene, and the frames it runs.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static double now;

		class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public double due;
		}

		/// <summary>
		/// One frame: Awake and Start for new scripts of active objects, then FixedUpdate, Update and due
		/// coroutines; then a pending scene load; then one-frame input is cleared and the clock moves on.
		/// </summary>
		public static void Frame()
		{
			var fresh = Scripts().Where(s => !s.started).ToList();
			foreach (var script in fresh.Where(s => !s.awoken && s.gameObject.active))
			{
				script.awoken = true;
				Call(script, "Awake");
			}
			foreach (var script in fresh.Where(s => s.gameObject.active))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (var script in Scripts().Where(s => s.gameObject.active))
				Call(script, "FixedUpdate");
			foreach (var script in Scripts().Where(s => s.gameObject.active))
				Call(script, "Update");
			foreach (var routine in routines.ToList())
				if (routines.Contains(routine) && routine.owner.gameObject.active && now + 1e-4 >= routine.due)
					Step(routine);
			if (Application.pending >= 0)
				Load();
			Input.EndFrame();
			now += Time.deltaTime;
		}

		/// <summary>
		/// Runs frames for that many seconds of the clock.
		/// </summary>
		public static void Run(float seconds)
		{
			int frames = (int) Math.Round(seconds / Time.deltaTime);
			for (int i = 0; i < frames; i++)
				Frame();
		}

		static List<MonoBehaviour> Scripts()
		{
			return scene.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Load()
		{
			int level = Application.pending;
			Application.pending = -1;
			scene.Clear();
			routines.Clear();
			Application.loadedLevel = level;
			Application.sceneBuilder(level);
		}

		/// <summary>
		/// Calls the script's method of that name that takes these arguments, where it has one.
		/// </summary>
		internal static object Call(MonoBehaviour script, string methodName, params object[] args)
		{
			var key = (script.GetType(), methodName, args.Length);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
				methods[key] = method = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			try
			{
				return method == null ? null : method.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal static void StartRoutine(MonoBehaviour owner, string name, IEnumerator body)
		{
			var routine = new Routine { owner = owner, name = name, body = body };
			routines.Add(routine);
			Step(routine);
		}

		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			routines.RemoveAll(r => r.owner == owner && r.name == name);
		}

		/// <summary>
		/// Runs a coroutine to its next yield; a WaitForSeconds puts it off for that long, anything else
		/// to the next frame.
		/// </summary>
		static void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			var wait = routine.body.Current as WaitForSeconds;
			routine.due = now + (wait != null ? wait.seconds : Time.deltaTime);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		internal static int pending = -1;

		/// <summary>
		/// For the host: builds scene n into the emptied scene.
		/// </summary>
		public static Action<int> sceneBuilder;

		/// <summary>
		/// The load happens at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			pending = index;
		}

		/// <summary>
		/// Nothing streams here: every level is fully loaded.
		/// </summary>
		public static float GetStreamProgressForLevel(int index)
		{
			return 1;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
		public static float smoothDeltaTime { get { return 0.02f; } }
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public struct Touch
	{
		public int fingerId;
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public static class Input
	{
		public static bool multiTouchEnabled { get; set; }
		public static Vector3 mousePosition { get; private set; }
		static bool mouseDown;
		static readonly List<Touch> touches = new List<Touch>();
		static readonly HashSet<string> buttons = new HashSet<string>();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		/// <summary>
		/// Whether the host holds the button down.
		/// </summary>
		public static bool GetButton(string buttonName)
		{
			return buttons.Contains(buttonName);
		}

		/// <summary>
		/// For the host: the named button goes down and stays down, or lets go.
		/// </summary>
		public static void SetButton(string buttonName, bool down)
		{
			if (down)
				buttons.Add(buttonName);
			else
				buttons.Remove(buttonName);
		}

		/// <summary>
		/// For the host: a left click at that point, for the next frame.
		/// </summary>
		public static void Click(Vector2 position)
		{
			mousePosition = new Vector3(position.x, position.y, 0);
			mouseDown = true;
		}

		/// <summary>
		/// For the host: the finger lands, moves or lifts; it stays still after the next frame, and an ended
		/// one is gone.
		/// </summary>
		public static void SetTouch(int fingerId, TouchPhase phase, Vector2 position)
		{
			touches.RemoveAll(t => t.fingerId == fingerId);
			touches.Add(new Touch { fingerId = fingerId, phase = phase, position = position });
		}

		internal static void EndFrame()
		{
			mouseDown = false;
			touches.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < touches.Count; i++)
				touches[i] = new Touch { fingerId = touches[i].fingerId, phase = TouchPhase.Stationary, position = touches[i].position };
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Saved ints, kept in a key=value file that the host names (in memory only where it names none).
	/// </summary>
	public class PlayerPrefs
	{
		public static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		/// <summary>
		/// For the host: forgets what is held and reads the file, where there is one.
		/// </summary>
		public static void Use(string path)
		{
			file = path;
			values.Clear();
			if (path != null && File.Exists(path))
				foreach (var line in File.ReadAllLines(path).Where(l => l.Contains('=')))
					values[line.Substring(0, line.IndexOf('='))] = int.Parse(line.Substring(line.IndexOf('=') + 1));
		}

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			if (file != null)
				File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
