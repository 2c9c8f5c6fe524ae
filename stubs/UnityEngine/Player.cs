// A plain stand-in for the Unity engine, not the engine: Player is this stand-in's own driver, with which
// a host steps frames and gives input; Input, Time, scenes, Application, Debug and Resources read from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Player
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static string scene = "";

		public static Vector3 mousePosition;

		/// <summary>One frame over the live active objects: Start once on each enabled MonoBehaviour not yet
		/// started, then FixedUpdate, Update and OnGUI on the enabled ones; then time moves on 0.02.</summary>
		public static void Frame()
		{
			var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in behaviours.Where(b => !b.started && Runs(b)))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (var message in new[] { "FixedUpdate", "Update", "OnGUI" })
				foreach (var b in behaviours.Where(b => b.started && Runs(b)))
					b.Call(message);
			Time.time += 0.02f;
			down.Clear();
			up.Clear();
		}

		static bool Runs(MonoBehaviour b) => b.alive && b.enabled && b.gameObject.activeSelf;

		public static void Press(int button) => PressKey(KeyCode.Mouse0 + button);
		public static void Release(int button) => ReleaseKey(KeyCode.Mouse0 + button);

		public static void PressKey(KeyCode key)
		{
			held.Add(key);
			down.Add(key);
		}

		public static void ReleaseKey(KeyCode key)
		{
			held.Remove(key);
			up.Add(key);
		}

		/// <summary>Drops every object, input, the time and the scene.</summary>
		public static void Reset()
		{
			foreach (var o in objects) o.destroyed = true;
			objects.Clear();
			held.Clear();
			down.Clear();
			up.Clear();
			mousePosition = new Vector3(0, 0, 0);
			Time.time = 0;
			scene = "";
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition => Player.mousePosition;
		public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
		public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
		public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);
		public static bool GetKey(KeyCode key) => Player.held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => Player.down.Contains(key);
		public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));
		public static bool GetKeyUp(KeyCode key) => Player.up.Contains(key);
	}

	public static class Time
	{
		public static float time { get; internal set; }
	}

	public static class Application
	{
		public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public static class Resources
	{
		/// <summary>Resources/&lt;path&gt;.png beside the running assembly, or null when there is none.</summary>
		public static T Load<T>(string path) where T : Object, new() =>
			File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new T { name = path } : null;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>Destroys every live object not kept by DontDestroyOnLoad; the scene starts empty.</summary>
		public static void LoadScene(string sceneName)
		{
			foreach (var o in Player.objects.Where(o => !o.kept).ToList()) Object.Destroy(o);
			Player.scene = sceneName;
		}

		public static Scene GetActiveScene() => new Scene { name = Player.scene };
	}
}
