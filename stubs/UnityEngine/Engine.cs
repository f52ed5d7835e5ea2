// Stand-in for Unity's engine (UnityEngine): the frame loop, scene loading, Application, Time, Input,
// PlayerPrefs and Debug. Engine is the stand-in's own door for the host program, which plays Unity's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new();
		public static readonly List<string> log = new(), drawn = new();
		public static float step = 0.05f;
		public static bool quit;
		public static Vector2? click; // where the mouse was released this frame, from the top left
		internal static readonly List<Object> doomed = new();
		internal static readonly List<Coroutine> routines = new();
		static readonly List<(string name, Action build)> scenes = new();
		static int? loading;
		static bool building, quitting;
		static GameObject hover;

		public static void Print(string line)
		{
			log.Add(line);
			Console.WriteLine(line);
		}

		public static void Scene(int index, string name, Action build)
		{
			while (scenes.Count <= index) scenes.Add(default);
			scenes[index] = (name, build);
		}

		internal static int Index(string name) => scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));

		internal static void Load(int index)
		{
			if (index < 0 || index >= scenes.Count)
				Print("Level with index " + index + " couldn't be loaded because it has not been added to the build settings.");
			else loading = index;
		}

		// Starts a new run at a scene: everything from an earlier run is gone.
		public static void Start(string scene)
		{
			objects.Clear();
			routines.Clear();
			log.Clear();
			Time.timeScale = 1;
			quit = quitting = false;
			hover = null;
			click = null;
			Input.keysDown.Clear();
			Input.axes.Clear();
			Input.touches = new Touch[0];
			Input.mousePosition = new Vector3(-1, -1, 0);
			if (int.TryParse(scene, out var i)) Application.LoadLevel(i);
			else Application.LoadLevel(scene);
			EndFrame();
		}

		public static void Frame()
		{
			// deltaTime is always step times timeScale, not measured time as in Unity, so runs
			// repeat exactly.
			Time.deltaTime = step * Time.timeScale;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (var b in Live().Where(b => !b.started).ToList())
			{
				b.started = true;
				Call(b, "Start");
			}
			var under = objects.LastOrDefault(g => g.activeInHierarchy && g.GetComponent<GUITexture>() is { enabled: true } t && t.HitTest(Input.mousePosition));
			if (under != hover)
			{
				if (hover) Notify(hover, "OnMouseExit");
				if (under) Notify(under, "OnMouseEnter");
				hover = under;
			}
			if (click != null && hover) Notify(hover, "OnMouseUp");
			Each("Update");
			foreach (var c in routines.ToList())
				if (!c.Tick()) routines.Remove(c);
			drawn.Clear();
			Event.current = new Event { type = EventType.Repaint };
			Each("OnGUI");
			click = null;
			Input.keysDown.Clear();
			Input.touches = new Touch[0];
			EndFrame();
		}

		// Each enabled behaviour still active when its turn comes.
		static void Each(string method)
		{
			foreach (var b in Live().ToList())
				if (b.enabled && b.gameObject.activeInHierarchy) Call(b, method);
		}

		public static void Quit()
		{
			foreach (var b in Live().ToList()) Call(b, "OnApplicationQuit");
			quit = true;
		}

		internal static void RequestQuit() => quitting = true;

		static void EndFrame()
		{
			foreach (var o in doomed)
			{
				var g = (o as Component)?.gameObject ?? (GameObject)o;
				objects.Where(d => d.transform.IsChildOf(g.transform)).ToList().ForEach(Kill);
			}
			doomed.Clear();
			if (quitting && !quit) Quit();
			if (loading is int i)
			{
				loading = null;
				objects.Where(g => !Root(g).kept).ToList().ForEach(Kill);
				Application.loadedLevel = i;
				Application.loadedLevelName = scenes[i].name;
				Time.timeSinceLevelLoad = 0;
				Print("loads scene " + scenes[i].name);
				building = true;
				scenes[i].build();
				building = false;
				Wake();
			}
		}

		static void Kill(GameObject g)
		{
			g.destroyed = true;
			g.components.ForEach(c => c.destroyed = true);
			objects.Remove(g);
		}

		static GameObject Root(GameObject g) => g.transform.parent == null ? g : Root(g.transform.parent.gameObject);

		static IEnumerable<Behaviour> Live() => objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Behaviour>();

		// Awake, as Unity calls it: once, when a component's object is (or becomes) active, after a scene is built.
		internal static void Wake()
		{
			if (building) return;
			foreach (var c in Live().Where(c => !c.awoken).ToList())
			{
				c.awoken = true;
				Call(c, "Awake");
			}
		}

		static void Notify(GameObject g, string method) => g.components.ForEach(c => Call(c, method));

		static readonly Dictionary<(Type, string), MethodInfo> methods = new();

		// Calls a script's method by name, public or not, with the value if it takes one; an exception is printed as Unity does.
		internal static bool Call(Component c, string method, object value = null)
		{
			var key = (c.GetType(), method);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			try
			{
				var ps = m.GetParameters();
				m.Invoke(c, ps.Length == 0 ? null : new[] { Convert.ChangeType(value, ps[0].ParameterType) });
			}
			catch (Exception e)
			{
				e = (e as TargetInvocationException)?.InnerException ?? e;
				Print(e.GetType().Name + ": " + e.Message + " (" + c.GetType().Name + "." + method + ")");
			}
			return true;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, WindowsPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// Always LinuxPlayer, whatever the machine; Unity reports the platform it runs on.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		/// <summary>
		/// Nothing reads this here; frames come only when the host calls Frame.
		/// </summary>
		public static int targetFrameRate;

		public static void LoadLevel(int index) => Engine.Load(index);

		public static void LoadLevel(string name)
		{
			int index = Engine.Index(name);
			if (index < 0)
				Engine.Print("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else Engine.Load(index);
		}

		public static void Quit() => Engine.RequestQuit();

		/// <summary>
		/// Prints the address instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) => Engine.Print("opens " + url);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024x768; Unity gives the real window size.
		/// </summary>
		public static int width => 1024;
		public static int height => 768;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print(message?.ToString());
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large, InversedLarge, Small, InversedSmall }

	// The activity indicator shows nothing here.
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	// Kept in a file between runs, as Unity keeps them; a test points path at a file of its own.
	public static class PlayerPrefs
	{
		public static string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "ZombieShooter", "PlayerPrefs.txt");
		static Dictionary<string, int> values;
		static string readFrom;

		public static Dictionary<string, int> All
		{
			get
			{
				if (readFrom != path)
				{
					readFrom = path;
					values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();
				}
				return values;
			}
		}

		public static int GetInt(string key) => All.TryGetValue(key, out var v) ? v : 0;

		public static void SetInt(string key, int value)
		{
			All[key] = value;
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)));
			// Writes the file on every SetInt; Unity writes only on PlayerPrefs.Save or at quit.
			File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value));
		}
	}

	/// <summary>
	/// Only four keys, so any other name given to the host's key command fails to parse.
	/// </summary>
	public enum KeyCode { None, Escape, Space, Return }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	// What the host sets for the frame; positions from the bottom left, as in Unity.
	public static class Input
	{
		public static readonly HashSet<KeyCode> keysDown = new();
		public static readonly Dictionary<string, float> axes = new();
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static int touchCount => touches.Length;
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0;
	}
}
